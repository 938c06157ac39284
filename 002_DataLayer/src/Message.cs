/*
 * An internal message with subject, body, sender id, date and read and status flags, owning its
 * attachments and recipient rows.
 */
namespace DataLayer
{
    using System;
    using System.Collections.Generic;
    
public partial class Message
{

    public Message()
    {

        // Both collections start empty so attachments and recipients can be added to a new message
        // before saving.
        this.Message_Attachments = new HashSet<Message_Attachments>();

        this.Message_To = new HashSet<Message_To>();

    }


    public long Msg_ID { get; set; }

    public string Msg_Subject { get; set; }

    public string Msg_Body { get; set; }

    /// <summary>
    /// Sender id is nullable.
    /// </summary>
    public Nullable<long> Msg_From { get; set; }

    public Nullable<bool> Msg_IsRead { get; set; }

    public Nullable<System.DateTime> Msg_Date { get; set; }

    /// <summary>
    /// Separate inbox and outbox status flags let one message carry a distinct state on each side.
    /// </summary>
    public Nullable<bool> Msg_In_Status { get; set; }

    public Nullable<bool> Msg_Out_Status { get; set; }



    public virtual Employee Employee { get; set; }

    public virtual ICollection<Message_Attachments> Message_Attachments { get; set; }

    public virtual ICollection<Message_To> Message_To { get; set; }

}

}
