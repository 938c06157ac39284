using DataLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessControllers.Controllers
{
    public class RequestsController : IDisposable
    {
        private HRMSNewEntities context = new HRMSNewEntities();

        /// <summary>
        /// Active requests that wait for this employee's decision: a trace step routed to the employee
        /// with no decision yet (Req_Trace_Status null).
        /// </summary>
        public ICollection<Employee_Request> SelectAllPendingReq(long empId)
        {
            return context.Employee_Request.Where(r => r.Emp_Req_Status == true
                && r.Request_Trace.Any(t => t.FK_Emp_ID == empId && t.Req_Trace_Status == null)).ToList();
        }

        /// <summary>
        /// Finally approved requests, not yet executed, whose request type is executed by one of the positions.
        /// </summary>
        public ICollection<Employee_Request> GetExecutRequests(List<long> positions)
        {
            return context.Employee_Request.Where(r => r.Emp_Req_Status == true && r.Emp_FinalApprove == true && r.Emp_Req_Executed != true
                && r.Request_Type.FK_Position_ID != null && positions.Contains(r.Request_Type.FK_Position_ID.Value)).ToList();
        }

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
