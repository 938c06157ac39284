using System.Collections.Generic;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for Warning_Type in the schema.
	/// </summary>
	public partial class Warning_Type
    {
        /// <summary>
        /// Lookup of warning categories. The collection starts out empty so warnings can be
        /// attached before saving.
        /// </summary>
        public Warning_Type()
        {
            this.Employee_Warning = new HashSet<Employee_Warning>();
        }
    
		public int War_Type_ID
		{
			get;
			set;
		}
		public string War_Type_Name
		{
			get;
			set;
		}

		
		public virtual ICollection<Employee_Warning> Employee_Warning
		{
			get;
			set;
		}

    }
}
