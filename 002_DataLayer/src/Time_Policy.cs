/*
 * Defines one time policy band from HoursFrom to HoursTo, with an Action code, a Price, an Is_Over
 * flag and a Status flag, each of them nullable.
 */
namespace DataLayer
{
    using System;
    using System.Data.Objects.DataClasses;

    
    public partial class Time_Policy
    {

        public int Policy_ID { get; set; }

        public Nullable<decimal> HoursFrom { get; set; }

        public Nullable<decimal> HoursTo { get; set; }

        public Nullable<short> Action { get; set; }

        public Nullable<decimal> Price { get; set; }

        public Nullable<bool> Is_Over { get; set; }

        public Nullable<bool> Status { get; set; }

    }

}
