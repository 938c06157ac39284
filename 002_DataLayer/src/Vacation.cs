/*
 * Describes one vacation record and its links. Scalar key fields such as FK_Vac_Type_ID,
 * FK_Emp_ID, FK_Vac_Step_ID and Fk_Contract_ID sit beside virtual reference properties for the
 * related Vacation_Type, Employee, Contract and Vacation_Steps objects. The constructor creates
 * empty HashSet collections for the three many-sided links, so callers can Add to them at once
 * without a null check.
 */
using System;
using System.Collections.Generic;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for Vacation in the schema.
	/// </summary>
	public partial class Vacation
    {
        /// <summary>
        /// The three collections start empty rather than null, though their public setters can
        /// later replace them with null. A HashSet compares items by Equals and GetHashCode, so
        /// adding the same WorkDirectly instance twice keeps one copy.
        /// </summary>
        public Vacation()
        {
            this.Vacation_Track = new HashSet<Vacation_Track>();
            this.WorkDirectlies = new HashSet<WorkDirectly>();
            Employee_Evacuation = new HashSet<Employee_Evacuation>();
        }
    
		public long Vac_ID
		{
			get;
			set;
		}
		public Nullable<int> FK_Vac_Type_ID
		{
			get;
			set;
		}
		public Nullable<long> FK_Emp_ID
		{
			get;
			set;
		}
		public Nullable<DateTime> Vac_Date_Start
		{
			get;
			set;
		}
		public Nullable<DateTime> Vac_Date_End
		{
			get;
			set;
		}
		public Nullable<int> Vac_Duration
		{
			get;
			set;
		}
		public Nullable<bool> Vac_Status
		{
			get;
			set;
		}
		public Nullable<long> FK_Vac_Step_ID
		{
			get;
			set;
		}
		public Nullable<DateTime> Vac_CreateDate
		{
			get;
			set;
		}
		public Nullable<bool> IsTicketEntitiement
		{
			get;
			set;
		}
		public Nullable<int> NoOfTickets
		{
			get;
			set;
		}
		public Nullable<bool> IsFamilyContract
		{
			get;
			set;
		}
		public Nullable<int> NoOfFamilyTickets
		{
			get;
			set;
		}
		public Nullable<bool> IsRe_entryVisa
		{
			get;
			set;
		}
		public Nullable<long> Fk_Contract_ID
		{
			get;
			set;
		}
		public Nullable<System.DateTime> Actual_Date
		{
			get;
			set;
		}
		public Nullable<System.DateTime> Period_From
		{
			get;
			set;
		}
		public Nullable<System.DateTime> Period_To
		{
			get;
			set;
		}
		/// <summary>
		/// Is_Settelment is a plain bool, unlike the other flags here, so a new Vacation reads
		/// false until it is set.
		/// </summary>
		public bool Is_Settelment
		{
			get;
			set;
		}

		
		public virtual Vacation_Type Vacation_Type
		{
			get;
			set;
		}

		public virtual Contract Contract
		{
			get;
			set;
		}

		public virtual Employee Employee
		{
			get;
			set;
		}

		public virtual ICollection<Vacation_Track> Vacation_Track
		{
			get;
			set;
		}

		public virtual Vacation Vacation1
		{
			get;
			set;
		}

		public virtual Vacation Vacation2
		{
			get;
			set;
		}

		public virtual Vacation_Steps Vacation_Steps
		{
			get;
			set;
		}

		public virtual ICollection<WorkDirectly> WorkDirectlies
		{
			get;
			set;
		}

		public virtual ICollection<Employee_Evacuation> Employee_Evacuation
		{
			get;
			set;
		}

    }
}
