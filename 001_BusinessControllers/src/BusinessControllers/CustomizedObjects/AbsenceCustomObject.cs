/*
 * Carries one absence row flattened with employee code, name and shift, plus vacation and holiday
 * flags that may be null.
 */
using System;

namespace BusinessControllers.CustomizedObjects
{
    public class AbsenceCustomObject
    {
        public long? FK_Emp_ID { get; set; }
        public string Emp_Code { get; set; }
        public string Emp_Name { get; set; }
        public DateTime? Abs_Date { get; set; }
        public bool? Vac_Status { get; set; }
        public bool? Holday_Status { get; set; }
        public string Shift_Name { get; set; }
        public long Abs_ID { get; set; }
    }
}
