/*
 * Describes one work field with an id, a name and a MainContract_Template collection that the
 * constructor starts as an empty HashSet. It also holds four virtual references of its own type,
 * Work_Field1, Work_Field2, Work_Field11 and Work_Field3, which stay null until set.
 */
using System.Collections.Generic;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for Work_Field in the schema.
	/// </summary>
	public partial class Work_Field
    {
        public Work_Field()
        {
            this.MainContract_Template = new HashSet<MainContract_Template>();
        }
    
		public int Work_Field_ID
		{
			get;
			set;
		}
		public string Work_Field_Name
		{
			get;
			set;
		}
		public virtual ICollection<MainContract_Template> MainContract_Template
		{
			get;
			set;
		}

		public virtual Work_Field Work_Field1
		{
			get;
			set;
		}

		public virtual Work_Field Work_Field2
		{
			get;
			set;
		}

		public virtual Work_Field Work_Field11
		{
			get;
			set;
		}

		public virtual Work_Field Work_Field3
		{
			get;
			set;
		}

    }
}
