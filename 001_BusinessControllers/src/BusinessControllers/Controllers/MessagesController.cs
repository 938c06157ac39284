using DataLayer;
using HRMS.Common.CommonClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessControllers.Controllers
{
    /// <summary>
    /// Internal mail of the signed-in employee. Add and Update only stage changes; Save writes them.
    /// </summary>
    public class MessagesController : IDisposable
    {
        private HRMSNewEntities context = new HRMSNewEntities();

        /// <summary>
        /// Unread messages in the signed-in employee's inbox.
        /// </summary>
        public int SelectMessageCountByEmpId()
        {
            long? empId = SessionData.Employee_ID;
            return context.Message_To.Count(m => m.MsgTo_EmpID == empId && m.Message.Msg_In_Status == true && m.Message.Msg_IsRead != true);
        }

        /// <summary>
        /// The recipient rows of the signed-in employee, newest message first.
        /// </summary>
        public ICollection<Message_To> SelectMessagetoByEmpId()
        {
            long? empId = SessionData.Employee_ID;
            return context.Message_To.Where(m => m.MsgTo_EmpID == empId).OrderByDescending(m => m.Message.Msg_Date).ToList();
        }

        /// <summary>
        /// The message, or null when it was deleted from the inbox.
        /// </summary>
        public Message SelectMessageInboxById(long id)
        {
            return context.Messages.FirstOrDefault(m => m.Msg_ID == id && m.Msg_In_Status == true);
        }

        /// <summary>
        /// The signed-in employee's sent messages that were not deleted from the sent items, newest first. A fresh
        /// context is taken so that a message just sent comes back with its recipients' employees.
        /// </summary>
        public ICollection<Message> SelectAll()
        {
            context = new HRMSNewEntities();
            long? empId = SessionData.Employee_ID;
            return context.Messages.Where(m => m.Msg_From == empId && m.Msg_Out_Status == true).OrderByDescending(m => m.Msg_Date).ToList();
        }

        public Message SelectByID(long id)
        {
            return context.Messages.FirstOrDefault(m => m.Msg_ID == id);
        }

        /// <summary>
        /// The active attachments of a message.
        /// </summary>
        public ICollection<Message_Attachments> Selectattachements(long msgId)
        {
            return context.Message_Attachments.Where(a => a.Fk_Msg_ID == msgId && a.MsgAtt_Status == true).ToList();
        }

        public Message_Attachments Selectattachement(long id)
        {
            return context.Message_Attachments.FirstOrDefault(a => a.MsgAtt_ID == id);
        }

        /// <summary>
        /// Stages the message with its recipients and attachments.
        /// </summary>
        public bool Add(Message entity)
        {
            try
            {
                context.Messages.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the values onto the tracked message; Save writes them.
        /// </summary>
        public bool Update(Message entity)
        {
            try
            {
                var update = context.Messages.FirstOrDefault(m => m.Msg_ID == entity.Msg_ID);
                context.Entry(update).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Save()
        {
            context.SaveChanges();
        }

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
