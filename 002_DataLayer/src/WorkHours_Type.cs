using System.Collections.Generic;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for WorkHours_Type in the schema.
	/// </summary>
	public partial class WorkHours_Type
    {
        /// <summary>
        /// Lookup of work-hour categories, referenced by contracts.
        /// </summary>
        public WorkHours_Type()
        {
            this.Contracts = new HashSet<Contract>();
        }
    
		public int WorkHour_Type_ID
		{
			get;
			set;
		}
		public string WorkHour_Type_Name
		{
			get;
			set;
		}

		
		public virtual ICollection<Contract> Contracts
		{
			get;
			set;
		}

    }
}
