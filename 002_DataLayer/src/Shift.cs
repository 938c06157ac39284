/*
 * Describes a work shift: name, branch, status, a work-days string and up to four time slots, all
 * stored as nullable TimeSpan values. Each slot has a start and end time, an allowed-late and an
 * allowed-leave value, and start and end ranges. The shift also links to the attendances, absences
 * and employee assignments recorded against it. FK_Parent_Shift, the Shift1 set and the single
 * Shift2 let shifts relate to one another.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects.DataClasses;

    
    public partial class Shift
    {

        public Shift()
        {

            this.Attendances = new HashSet<Attendance>();

            this.Absenses = new HashSet<Absense>();

            this.Shift_Employee = new HashSet<Shift_Employee>();

            // Each of the four sets starts empty, so a new Shift can take attendances, absences,
            // assignments or related shifts without a null check.
            this.Shift1 = new HashSet<Shift>();

        }


        public long Shift_ID { get; set; }

        public string Shift_Name { get; set; }

        /// <summary>
        /// The first slot's values carry no suffix; slots two to four repeat the same eight values
        /// with the suffixes 2, 3 and 4.
        /// </summary>
        public Nullable<System.TimeSpan> Shift_StartTime { get; set; }

        public Nullable<System.TimeSpan> Shift_EndTime { get; set; }

        public Nullable<long> FK_Branch_ID { get; set; }

        public Nullable<bool> Shift_Status { get; set; }

        public string Shift_WorkDays { get; set; }

        public Nullable<long> FK_Parent_Shift { get; set; }

        public Nullable<System.TimeSpan> Shift_Allowed_Late { get; set; }

        public Nullable<System.TimeSpan> Shift_Allowed_Leave { get; set; }

        /// <summary>
        /// Each range bound is stored on its own. Nothing in this class checks that From comes
        /// before To, or that a range encloses its start or end time.
        /// </summary>
        public Nullable<System.TimeSpan> Shift_RangeStartFrom { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeStartTo { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeEndFrom { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeEndTo { get; set; }

        /// <summary>
        /// Any value in a slot may be null, so code reading a slot has to test each value before
        /// using it.
        /// </summary>
        public Nullable<System.TimeSpan> Shift_StartTime2 { get; set; }

        public Nullable<System.TimeSpan> Shift_EndTime2 { get; set; }

        public Nullable<System.TimeSpan> Shift_Allowed_Late2 { get; set; }

        public Nullable<System.TimeSpan> Shift_Allowed_Leave2 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeStartFrom2 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeStartTo2 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeEndFrom2 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeEndTo2 { get; set; }

        public Nullable<System.TimeSpan> Shift_StartTime3 { get; set; }

        public Nullable<System.TimeSpan> Shift_EndTime3 { get; set; }

        public Nullable<System.TimeSpan> Shift_Allowed_Late3 { get; set; }

        public Nullable<System.TimeSpan> Shift_Allowed_Leave3 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeStartFrom3 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeStartTo3 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeEndFrom3 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeEndTo3 { get; set; }

        public Nullable<System.TimeSpan> Shift_StartTime4 { get; set; }

        public Nullable<System.TimeSpan> Shift_EndTime4 { get; set; }

        public Nullable<System.TimeSpan> Shift_Allowed_Late4 { get; set; }

        public Nullable<System.TimeSpan> Shift_Allowed_Leave4 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeStartFrom4 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeStartTo4 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeEndFrom4 { get; set; }

        public Nullable<System.TimeSpan> Shift_RangeEndTo4 { get; set; }

        public virtual ICollection<Attendance> Attendances { get; set; }

        public virtual ICollection<Absense> Absenses { get; set; }

        public virtual ICollection<Shift_Employee> Shift_Employee { get; set; }

        public virtual ICollection<Shift> Shift1 { get; set; }

        public virtual Shift Shift2 { get; set; }

    }

}
