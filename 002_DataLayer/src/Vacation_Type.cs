/*
 * Describes one vacation type with a name and the nullable Vac_Type_Status and Is_Deductible
 * flags. The constructor starts Vacations as an empty HashSet, so a new type can take Vacation
 * entries without a null check.
 */
using System;
using System.Collections.Generic;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for Vacation_Type in the schema.
	/// </summary>
	public partial class Vacation_Type
    {
        public Vacation_Type()
        {
            this.Vacations = new HashSet<Vacation>();
        }
    
		public int Vac_Type_ID
		{
			get;
			set;
		}
		public string Vac_Type_Name
		{
			get;
			set;
		}
		public Nullable<bool> Vac_Type_Status
		{
			get;
			set;
		}
		public Nullable<bool> Is_Deductible
		{
			get;
			set;
		}

		
		public virtual ICollection<Vacation> Vacations
		{
			get;
			set;
		}

    }
}
