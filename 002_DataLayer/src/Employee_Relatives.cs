/*
 * Stores one relative of an employee: name, relation type, passport, ID and Iqama numbers with
 * expiry dates, birth date, religion, nationality, gender and status. Coverage is held as a
 * nullable flag plus a nullable amount for insurance and for flying tickets, and one amount for
 * other payments.
 */
using System;

namespace DataLayer
{
    public class Employee_Relatives
    {
        public long Emp_Rel_ID { get; set; }
        public string Emp_Rel_Name { get; set; }
        public Nullable<int> FK_Rel_Type_ID { get; set; }
        public string Emp_Rel_Passport_No { get; set; }
        public string Emp_Rel_ID_No { get; set; }
        public Nullable<System.DateTime> Emp_Rel_Passport_Expire { get; set; }
        public Nullable<System.DateTime> Emp_Rel_Iqama_Expire { get; set; }
        public string Emp_Rel_Iqama_ID { get; set; }
        public Nullable<long> FK_Emp_ID { get; set; }
        public Nullable<System.DateTime> Emp_Rel_DOB { get; set; }
        public string Emp_Rel_Relegion { get; set; }
        public Nullable<int> Fk_Nationality_ID { get; set; }
        /// <summary>
        /// A flag and its amount are separate fields, so an amount may be set while the flag is
        /// false or null; a reader must check both.
        /// </summary>
        public Nullable<bool> Insurrance_IsCoverd { get; set; }
        public Nullable<decimal> Insurrance_Value { get; set; }
        public Nullable<bool> FlyingTickets_IsCoverd { get; set; }
        public Nullable<decimal> FlyingTickets_Value { get; set; }
        public Nullable<decimal> OtherPayments_Value { get; set; }
        public Nullable<bool> Status { get; set; }
        public string Emp_InsurranceClass { get; set; }
        public string Emp_RiskInsurranceNo { get; set; }

        public string Rel_Gender { get; set; }
        public virtual Relative_Types Relative_Types { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
