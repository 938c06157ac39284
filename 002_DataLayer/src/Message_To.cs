/*
 * A recipient row linking one message to one employee id.
 */
namespace DataLayer
{
    using System;
    
public partial class Message_To
{

    public long MsgTo_ID { get; set; }

    /// <summary>
    /// The recipient key is named MsgTo_EmpID, not in the FK_ style.
    /// </summary>
    public Nullable<long> MsgTo_EmpID { get; set; }

    public Nullable<long> FK_Msg_ID { get; set; }



    public virtual Employee Employee { get; set; }

    public virtual Message Message { get; set; }
    
}

}
