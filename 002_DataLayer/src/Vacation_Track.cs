using System;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for Vacation_Track in the schema.
	/// </summary>
	public partial class Vacation_Track
    {

		/// <summary>
		/// One approval-history entry tying a leave to a step.
		/// </summary>
		public long Vac_Req_ID
		{
			get;
			set;
		}
		public Nullable<long> FK_Vac_ID
		{
			get;
			set;
		}
		/// <summary>
		/// Declared as a string, while employee keys elsewhere are long values.
		/// </summary>
		public string FK_Emp_ID
		{
			get;
			set;
		}
		public Nullable<long> FK_Vac_Step_ID
		{
			get;
			set;
		}

		
		public virtual Vacation Vacation
		{
			get;
			set;
		}

		public virtual Vacation_Steps Vacation_Steps
		{
			get;
			set;
		}

    }
}
