/*
 * A chat message with session code, optional member id, text and time, plus a comparer matching
 * messages by time alone.
 */
using System;
using System.Collections.Generic;

namespace BusinessController
{
    public class ConversationMsg
    {
        public string FK_Sess_Code { get; set; }

        public int? FK_MemberID { get; set; }

        public string Conv_Msg { get; set; }

        public DateTime Conv_DateTime { get; set; }
    }

    public class conversationComparer : IEqualityComparer<ConversationMsg>
    {
        public bool Equals(ConversationMsg x, ConversationMsg y)
        {
            // Messages with equal timestamps count as equal, whatever their text or session.
            return x.Conv_DateTime.Equals(y.Conv_DateTime);
        }

        public int GetHashCode(ConversationMsg obj)
        {
            return obj.Conv_DateTime.GetHashCode();
        }
    }
}
