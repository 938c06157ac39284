/*
 * Manages per-branch setting rows through one Entity Framework context per instance. Add and
 * Update only stage changes, and Save writes them. SelectAll and SelectByIDNew are scoped to the
 * branch held in session data, while SelectByID and SelectAllSetting are not.
 */
using DataLayer;
using BusinessController;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessControllers.Controllers
{
    public class BranchSettingsController : Controller<Branch_Setting>, IController<Branch_Setting>, IDisposable
    {
        private HRMSNewEntities context = new HRMSNewEntities();
        public bool Add(Branch_Setting entity)
        {
            try
            {
                context.Branch_Setting.Add(entity);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public ICollection<Setting> SelectAllSetting()
        {
            // Returns only settings whose Sett_Status is true.
            var data = context.Settings.Where(s => s.Sett_Status == true).ToList();
            return data;
        }
        public bool Update(Branch_Setting entity)
        {
            try
            {
                // If no row has this Branch_Set_ID, Entry on null throws and false is returned.
                Branch_Setting Branch_Setting = context.Branch_Setting.FirstOrDefault(b => b.Branch_Set_ID == entity.Branch_Set_ID);
                context.Entry(Branch_Setting).CurrentValues.SetValues(entity);
                Branch_Setting = entity;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public ICollection<Branch_Setting> SelectAll()
        {
            // Compares against the session's branch ID, which may be null.
            var data = context.Branch_Setting.Where(s => s.FK_Branch_ID == HRMS.Common.CommonClasses.SessionData.Branch_ID).ToList();
            return data;
        }
        public Branch_Setting SelectByID(long id)
        {
            // Matches on the setting ID across all branches and returns the first match or null.
            var data = context.Branch_Setting.FirstOrDefault(a => a.FK_Sett_ID == id);
            return data;
        }
        public Branch_Setting SelectByIDNew(long id)
        {
            // Value throws InvalidOperationException when the session holds no branch.
            long branchID = HRMS.Common.CommonClasses.SessionData.Branch_ID.Value;
            var data = context.Branch_Setting.FirstOrDefault(a => a.FK_Sett_ID == id && a.FK_Branch_ID == branchID);
            return data;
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
