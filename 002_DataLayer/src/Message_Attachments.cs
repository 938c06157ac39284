/*
 * An attachment record giving a file name and path, a status flag and the id of the message it
 * belongs to.
 */
namespace DataLayer
{
    using System;
    
public partial class Message_Attachments
{

    public long MsgAtt_ID { get; set; }

    public string MsgAtt_Name { get; set; }

    public string MsgAtt_Path { get; set; }

    public Nullable<bool> MsgAtt_Status { get; set; }

    /// <summary>
    /// Nullable, so an attachment can exist with no message set.
    /// </summary>
    public Nullable<long> Fk_Msg_ID { get; set; }



    public virtual Message Message { get; set; }
    
}

}
