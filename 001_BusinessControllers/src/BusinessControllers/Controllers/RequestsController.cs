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
        /// Finally approved requests, not yet executed, whose request type is executed by one of the positions.
        /// </summary>
        public ICollection<Employee_Request> GetExecutRequests(List<long> positions)
        {
            return context.Employee_Request.Where(r => r.Emp_Req_Status == true && r.Emp_FinalApprove == true && r.Emp_Req_Executed != true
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
    }
}
