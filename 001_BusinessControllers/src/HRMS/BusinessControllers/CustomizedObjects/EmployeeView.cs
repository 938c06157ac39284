/*
 * Holds a reduced employee projection: ID, name, code, gender, a nullable birth date and the
 * related Nationality entity.
 */
using DataLayer;
using System;

namespace HRMS.BusinessControllers.CustomizedObjects
{
    public class EmployeeView
    {
        public long Emp_ID { get; set; }
        public string Emp_Name { get; set; }
        public string Emp_Code { get; set; }
        public string Emp_Gender { get; set; }
        public virtual Nationality Nationality { get; set; }
        public DateTime? Emp_DOB { get; set; }
    }
}
