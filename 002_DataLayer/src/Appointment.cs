/*
 * Data holder for an appointment: a subject, nullable start and end, a description, an int label,
 * a location, a status, reminder text and an Employee reference.
 */
namespace DataLayer
{
    using System;
    
    public class Appointment
    {
        public int Appointment_ID { get; set; }
        public string Appointment_Subject { get; set; }
        public Nullable<System.DateTime> Appointment_Start { get; set; }
        public Nullable<System.DateTime> Appointment_End { get; set; }
        public string Appointment_Description { get; set; }
        public Nullable<int> Appointment_Label { get; set; }
        public string Appointment_Location { get; set; }
        public Nullable<bool> Appointment_Status { get; set; }
        /// <summary>
        /// Reminder data is kept as free text, not as a date.
        /// </summary>
        public string Appointment_ReminderInfo { get; set; }
        public Nullable<long> Fk_Emp_ID { get; set; }
    
        public virtual Employee Employee { get; set; }
    }
}
