/*
 * Wraps one Entity Framework context for Application records, covering insert, update, soft delete
 * (clearing App_Status), and lookups of active applications, application types and branch links.
 * Add commits immediately through Save, while Update and DeleteApplication only change tracked
 * entities, so the caller must call Save afterwards. Dispose releases the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using SecurityDataLayer;
namespace BusinessController
{
    public class ApplicationController : Controller<Application>, IController<SecurityDataLayer.Application>, IDisposable
    {
        /// <summary>
        /// A single context lives for the controller's lifetime, so entities loaded by one method
        /// stay tracked and are the ones Save later commits.
        /// </summary>
        SecurityEntities context = new SecurityEntities();
        public ApplicationController() 
        {
        }
        public bool Add(Application entity)
        {
           
                    // Save runs inside the try, so a database failure during commit also turns
                    // into a false result rather than an exception.
                    try
                    {
                        context.Applications.Add(entity);
                        Save();
                               return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
              
        }
     
        public bool Update(Application entity)
        {
            try
            {
                // Single throws when no row or several rows match App_ID; the catch turns that
                // into false.
                var itemToUpdate = context.Applications.Where(c => c.App_ID == entity.App_ID).Single();
                context.Entry(itemToUpdate).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public ICollection<Application> SelectAll()
        {
            return context.Applications.Where(a => a.App_Status == true).ToList();
        }
        public ICollection<Application> SelectAllSearch(string name,long type )
        {
            // Loads all active rows up front; this list is returned only when neither filter is
            // given.
            List<Application> query = context.Applications.Where(a => a.App_Status == true).ToList();

  
                if (!String.IsNullOrEmpty(name) || type > 0)
                {
                    // A name match is returned regardless of App_Status, while a type match also
                    // requires the row to be active; for example, name "" and type 3 yields active
                    // rows of type 3.
                    IQueryable<Application> filteredQuery = context.Applications.Where
                        (a => ((a.App_Name == name) || (a.FK_App_Type_ID == type && a.App_Status == true)));

                    return filteredQuery.ToList();
                }
            

            return query;
        }
      
        public ICollection<Application_Type> SelectAllApp_Type()
        {
            return context.Application_Type.ToList();
        }
        public ICollection<Branch_Application> SelectAllApplicationByBranch(Int64 BranchID) 
        {
            return context.Branch_Application.Where(BA => BA.FK_Branch_ID == BranchID).ToList();
        }
        public Application SelectByID(Int64 id)
        {
            // Unlike the other methods here, nothing catches the exception Single throws on a
            // missing ID.
            Application query = context.Applications.Where(a => a.App_ID == id).Single();

            return query;
        }
        public bool DeleteApplication(Int64 id)
        {
            try
            {
                Application query = context.Applications.Where(a => a.App_ID == id).Single();
                // Soft delete: the row stays in the table and only drops out of the active-only
                // queries once Save is called.
                query.App_Status = false;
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
