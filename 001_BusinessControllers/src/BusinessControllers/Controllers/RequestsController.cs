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

        /// <summary>
        /// The decisions this employee has taken on requests (trace steps routed to the employee with a decision),
        /// newest first.
        /// </summary>
        public ICollection<Request_Trace> SelectAllEmpReqTrace(long empId)
        {
            return searchRequestsTrace(null, empId, null, null);
        }

        /// <summary>
        /// The employee's decisions, accepted (true) or rejected (false) or either (null), taken from the day
        /// Date_From through the whole day Date_To.
        /// </summary>
        public ICollection<Request_Trace> searchRequestsTrace(bool? excuted, long empId, DateTime? Date_From, DateTime? Date_To)
        {
            DateTime? before = Date_To.HasValue ? Date_To.Value.Date.AddDays(1) : (DateTime?)null;
            return context.Request_Trace.Where(t => t.FK_Emp_ID == empId && t.Req_Trace_Status != null
                && (excuted == null || t.Req_Trace_Status == excuted)
                && (Date_From == null || t.Req_Trace_DateTime >= Date_From)
                && (before == null || t.Req_Trace_DateTime < before))
                .OrderByDescending(t => t.Req_Trace_DateTime).ToList();
        }

        /// <summary>
        /// Finally approved requests whose type one of the positions executes, by type, executed state, request
        /// day and a part of the title; a null filter takes all.
        /// </summary>
        public ICollection<Employee_Request> searchRequests(List<long> positions, int? reqType, bool? executed, DateTime? date, string title)
        {
            DateTime? before = date.HasValue ? date.Value.Date.AddDays(1) : (DateTime?)null;
            return context.Employee_Request.Where(r => r.Emp_Req_Status == true && r.Emp_FinalApprove == true
                && r.Request_Type.FK_Position_ID != null && positions.Contains(r.Request_Type.FK_Position_ID.Value)
                && (reqType == null || r.FK_Req_Type_ID == reqType)
                && (executed == null || (r.Emp_Req_Executed == true) == executed)
                && (date == null || (r.Emp_Req_Date >= date && r.Emp_Req_Date < before))
                && (title == null || r.Emp_Req_Title.Contains(title)))
                .OrderByDescending(r => r.Emp_Req_Date).ToList();
        }

        public Request_WorkFlow GetRequestWorkFlowById(long id)
        {
            return Select_RequestWorkFlow_ByID(id);
        }

        public Request_WorkFlow Select_RequestWorkFlow_ByID(long? id)
        {
            return context.Request_WorkFlow.FirstOrDefault(w => w.Req_WF_ID == id);
        }

        /// <summary>
        /// The step of the request that waits for this employee's decision.
        /// </summary>
        public Request_Trace Select_RequestTrace_ByID(long reqId, long empId)
        {
            return context.Request_Trace.Where(t => t.FK_Emp_Req_ID == reqId && t.FK_Emp_ID == empId && t.Req_Trace_Status == null)
                .OrderByDescending(t => t.Req_Trace_ID).FirstOrDefault();
        }

        public bool AddRequestTrace(Request_Trace entity)
        {
            context.Request_Trace.Add(entity);
            return true;
        }

        /// <summary>
        /// Copies the values onto the tracked step; Save writes them.
        /// </summary>
        public bool UpdateRequestTrace(Request_Trace entity)
        {
            try
            {
                var update = context.Request_Trace.FirstOrDefault(t => t.Req_Trace_ID == entity.Req_Trace_ID);
                context.Entry(update).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
