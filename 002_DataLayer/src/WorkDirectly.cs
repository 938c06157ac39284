using System;

namespace DataLayer
{
	/// <summary>
	/// There are no comments for WorkDirectly in the schema.
	/// </summary>
	public partial class WorkDirectly
    {

		/// <summary>
		/// A return-to-work entry for a leave, holding the return date and the user who recorded
		/// it.
		/// </summary>
		public long WorkDirectly_ID
		{
			get;
			set;
		}
		/// <summary>
		/// Nullable, so an entry may exist without a linked leave.
		/// </summary>
		public Nullable<long> FK_WorkDirectly_Vac_ID
		{
			get;
			set;
		}
		public Nullable<System.DateTime> WorkDirectly_ReturnDate
		{
			get;
			set;
		}
		public Nullable<long> WorkDirectly_UserID
		{
			get;
			set;
		}
		public Nullable<bool> WorkDirectly_Status
		{
			get;
			set;
		}

		
		public virtual Vacation Vacation
		{
			get;
			set;
		}

    }
}
