/*
 * Carries an employee's ID, name, code, position key, gender, birth date and image path. It also
 * holds the related Nationality entity object from the data layer.
 */
using DataLayer;
using System;

namespace BusinessControllers.CustomizedObjects
{
    public class EmployeePostion
    {
        public long Emp_ID { get; set; }
        public string Emp_Name { get; set; }
        public string Emp_Code { get; set; }
        public long FK_PostionID { get; set; }
        public string Emp_Gender { get; set; }
        public virtual Nationality Nationality { get; set; }
        public DateTime? Emp_DOB { get; set; }
        public string ImagePath { get; set; }
    }
}
