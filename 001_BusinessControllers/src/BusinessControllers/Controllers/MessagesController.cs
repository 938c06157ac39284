using DataLayer;
using HRMS.Common.CommonClasses;
using System;
using System.Linq;

namespace BusinessControllers.Controllers
{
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

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
