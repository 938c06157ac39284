/*
 * Manages request workflow steps on one HRMS entity context, where Add and Update stage changes
 * that only Save writes to the database. It also serves lookups needed to set up a workflow:
 * active request types, and positions belonging to the current session's organization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer;
using BusinessController;
using HRMS.Common.CommonClasses;

namespace BusinessControllers.Controllers
{
    public class RequestFlowController : Controller<Request_WorkFlow>, IController<Request_WorkFlow>
    {
        HRMSNewEntities Context = new HRMSNewEntities();

   

        public bool Add(Request_WorkFlow entity)
        {
            try
            {
                Context.Request_WorkFlow.Add(entity);
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool Update(Request_WorkFlow entity)
        {
            try
            {
                Request_WorkFlow RequestFlow = Context.Request_WorkFlow.FirstOrDefault(b => b.Req_WF_ID == entity.Req_WF_ID);
                // Overwrites the tracked step's scalar values with the incoming ones; if no step
                // has that ID, RequestFlow is null, the Entry call throws, and false is returned.
                Context.Entry(RequestFlow).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception ex) { return false; }
        }

        
        public Position Select_Position_ByID(long id)
        {
            // A position is found only when it is active and belongs to SessionData's
            // organization; SingleOrDefault throws if more than one row matches.
            return Context.Positions.SingleOrDefault(r => r.Position_ID == id &&
                r.FK_Org_ID == SessionData.Organization_ID && r.Position_Status==true);
        }

        public ICollection<Request_WorkFlow> SelectAll()
        {
            return Context.Request_WorkFlow.ToList();
        }

        public ICollection<Request_WorkFlow> SelectAllByRequestTypeID(int? Id)
        {
            // Returns only the active steps of one request type, sorted ascending by Req_WF_Order.
            return Context.Request_WorkFlow.Where(f => f.FK_Req_Type_ID == Id && f.Req_WF_Status == true).OrderBy(e=>e.Req_WF_Order).
                ToList();
        }

        public ICollection<Request_Type> Select_RequestType_All()
        {
            return Context.Request_Type.Where(r => r.Req_Type_Status == true).ToList();
        }


        public Request_WorkFlow SelectByID(long id)
        {
            return Context.Request_WorkFlow.SingleOrDefault(r => r.Req_WF_ID == id);
        }

        public void Save()
        {
            Context.SaveChanges();
        }

        #region IController<Request_WorkFlow> Members


        public void Dispose()
        {
            Context.Dispose();
        }
        #endregion
    }
}
