/*
 * Manages request attributes through one HRMS entity context. Add and Update only stage changes on
 * that context, and Save writes them. SelectAll and SelectAllTrue swap in a fresh context, so
 * staged changes must be saved before either of them is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessController;
using DataLayer;

namespace BusinessControllers.Controllers
{
    public class RequestAttributesController : Controller<Request_Attribute>, IController<Request_Attribute>
    {
        private HRMSNewEntities context = new HRMSNewEntities();

        public bool Add(DataLayer.Request_Attribute entity)
        {
            try
            {
                context.Request_Attribute.Add(entity);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure while staging is reported as false instead of being thrown.
                return false;
            }
        }

        public bool Update(DataLayer.Request_Attribute entity)
        {
            try
            {
                var attr = context.Request_Attribute.FirstOrDefault(a => a.Req_Attrib_ID == entity.Req_Attrib_ID);
                // Copies the incoming scalar values onto the tracked row; if no row has that ID,
                // attr is null, the Entry call throws, and the catch turns that into false.
                context.Entry(attr).CurrentValues.SetValues(entity);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        

        public System.Collections.Generic.ICollection<DataLayer.Request_Attribute> SelectAll()
        {
            context = new HRMSNewEntities();
            List<DataLayer.Request_Attribute> attribute = context.Request_Attribute.ToList();
            return attribute.ToList();
        }

        public ICollection<Request_Attribute> SelectAllTrue(int? fKReqTypeID)
        {
            context = new HRMSNewEntities();
            var attribute = context.Request_Attribute.Where(a => a.Req_Attrib_Status == true &&
                (a.FK_Req_Type_ID == fKReqTypeID || fKReqTypeID == null));
            return attribute.ToList();
        }
        

        public DataLayer.Request_Attribute SelectByID(long id)
        {
            return context.Request_Attribute.FirstOrDefault(a => a.Req_Attrib_ID == id);
        }

        public void Save()
        {
            context.SaveChanges();
        }

        #region IController<Request_Attribute> Members


        public void Dispose()
        {
            context.Dispose();
        }

        #endregion
    }
}
