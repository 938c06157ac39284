/*
 * Describes one vacation step with a name and nullable status and final flags. The constructor
 * fills Vacations and Vacation_Track with empty HashSets, so both collections are non-null on a
 * new instance, though their setters can still replace them with null.
 */
using System;
using System.Collections.Generic;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for Vacation_Steps in the schema.
	/// </summary>
	public partial class Vacation_Steps
    {
        public Vacation_Steps()
        {
            this.Vacations = new HashSet<Vacation>();
            this.Vacation_Track = new HashSet<Vacation_Track>();
        }
    
		public long Vac_Step_ID
		{
			get;
			set;
		}
		public string Vac_Step_Name
		{
			get;
			set;
		}
		public Nullable<bool> Vac_Step_Status
		{
			get;
			set;
		}
		public Nullable<bool> Vac_Step_IsFinal
		{
			get;
			set;
		}

		
		public virtual ICollection<Vacation> Vacations
		{
			get;
			set;
		}

		public virtual ICollection<Vacation_Track> Vacation_Track
		{
			get;
			set;
		}

    }
}
