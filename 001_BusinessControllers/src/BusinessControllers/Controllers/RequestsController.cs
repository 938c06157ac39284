using DataLayer;
using HRMS.Common.CommonClasses;
using System;
using System.Collections.Generic;
using System.Data.Entity;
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
        /// Finally approved requests (accepted, with no step still waiting for a decision), not yet executed, whose
        /// request type is executed by one of the positions.
        /// </summary>
        public ICollection<Employee_Request> GetExecutRequests(List<long> positions)
        {
            return context.Employee_Request.Where(r => r.Emp_Req_Status == true && r.Emp_FinalApprove == true && r.Emp_Req_Executed != true
                && !r.Request_Trace.Any(t => t.Req_Trace_Status == null)
                && r.Request_Type.FK_Position_ID != null && positions.Contains(r.Request_Type.FK_Position_ID.Value)).ToList();
        }

        /// <summary>
        /// The employee's requests that are not deleted (Emp_Req_Status true), newest first, with their types (also for
        /// requests just added on this context).
        /// </summary>
        public ICollection<Employee_Request> SelectAllReq(long empId)
        {
            return context.Employee_Request.Include(r => r.Request_Type).Where(r => r.FK_Emp_ID == empId && r.Emp_Req_Status == true)
                .OrderByDescending(r => r.Emp_Req_ID).ToList();
        }

        public ICollection<Request_Type> SelectRequestType()
        {
            return context.Request_Type.Where(t => t.Req_Type_Status == true).ToList();
        }

        /// <summary>
        /// The active request types that are linked to the employee (EmployeeRequest_Type).
        /// </summary>
        public ICollection<Request_Type> SelectEmployeeRequestTypeNew(long empId)
        {
            return context.EmployeeRequest_Type.Where(l => l.FK_Emp_ID == empId && l.Request_Type.Req_Type_Status == true)
                .Select(l => l.Request_Type).Distinct().ToList();
        }

        public Request_Type Select_RequestType_ByID(int id)
        {
            return context.Request_Type.FirstOrDefault(t => t.Req_Type_ID == id);
        }

        /// <summary>
        /// The active fields of a request type, the order in which they were added.
        /// </summary>
        public ICollection<Request_Attribute> GetRequestAttributes(int reqTypeId)
        {
            return context.Request_Attribute.Where(a => a.FK_Req_Type_ID == reqTypeId && a.Req_Attrib_Status == true)
                .OrderBy(a => a.Req_Attrib_ID).ToList();
        }

        /// <summary>
        /// The active approval steps of a request type in Req_WF_Order.
        /// </summary>
        public ICollection<Request_WorkFlow> GetRequestWorkFlow(int reqTypeId)
        {
            return context.Request_WorkFlow.Where(w => w.FK_Req_Type_ID == reqTypeId && w.Req_WF_Status == true)
                .OrderBy(w => w.Req_WF_Order).ToList();
        }

        /// <summary>
        /// The branch setting "TakeActionWithoutWorkflow" of the session's branch: "1" sends new requests straight to
        /// their type's executor, "0" (also when the setting is absent) through the type's workflow.
        /// </summary>
        public string TakeActionWithoutWorkflow()
        {
            var setting = context.Branch_Setting.FirstOrDefault(s => s.Setting.Sett_Name == "TakeActionWithoutWorkflow"
                && s.Setting.Sett_Status == true && s.FK_Branch_ID == SessionData.Branch_ID);
            return setting == null ? "0" : setting.Branch_Sett_Value;
        }

        /// <summary>
        /// The approval trace of a request, step by step.
        /// </summary>
        public ICollection<Request_Trace> Select_AllRequestTrace_ByRequestId(long reqId)
        {
            return context.Request_Trace.Where(t => t.FK_Emp_Req_ID == reqId).OrderBy(t => t.Req_Trace_ID).ToList();
        }

        public ICollection<Requset_Value> Select_RequsetValue_ByRequestId(long reqId)
        {
            return context.Requset_Value.Where(v => v.FK_Emp_Req_ID == reqId).OrderBy(v => v.FK_Req_Attrib_ID).ToList();
        }

        public Employee_Request SelectByID(long id)
        {
            return context.Employee_Request.FirstOrDefault(r => r.Emp_Req_ID == id);
        }

        /// <summary>
        /// Stages the request with its values and trace; Save writes them.
        /// </summary>
        public bool Add(Employee_Request entity)
        {
            try
            {
                context.Employee_Request.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the values onto the tracked request; Save writes them.
        /// </summary>
        public bool Update(Employee_Request entity)
        {
            try
            {
                var request = context.Employee_Request.FirstOrDefault(r => r.Emp_Req_ID == entity.Emp_Req_ID);
                context.Entry(request).CurrentValues.SetValues(entity);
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
        /// Finally approved requests (no step still waiting) whose type one of the positions executes, by type, executed state, request
        /// day and a part of the title (the type's name); a null filter takes all.
        /// </summary>
        public ICollection<Employee_Request> searchRequests(List<long> positions, int? reqType, bool? executed, DateTime? date, string title)
        {
            DateTime? before = date.HasValue ? date.Value.Date.AddDays(1) : (DateTime?)null;
            return context.Employee_Request.Where(r => r.Emp_Req_Status == true && r.Emp_FinalApprove == true
                && !r.Request_Trace.Any(t => t.Req_Trace_Status == null) && r.Request_Type.FK_Position_ID != null && positions.Contains(r.Request_Type.FK_Position_ID.Value)
                && (reqType == null || r.FK_Req_Type_ID == reqType)
                && (executed == null || (r.Emp_Req_Executed == true) == executed)
                && (date == null || (r.Emp_Req_Date >= date && r.Emp_Req_Date < before))
                && (title == null || r.Request_Type.Req_Type_Name.Contains(title)))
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
