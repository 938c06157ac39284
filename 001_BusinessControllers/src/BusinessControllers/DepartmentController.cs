/*
 * Department reads and writes for the current organization, all going through one context the
 * controller owns. List queries filter on SessionData.Organization_ID and mostly on active status.
 * Add and Update only stage changes, which reach the database when Save is called, before Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessController;
using DataLayer;
using HRMS.Common.CommonClasses;

namespace BusinessControllers
{
    public class DepartmentController : Controller<Department>, IController<Department>, IDisposable
    {
        /// <summary>
        /// Shared by every method; rows read here stay tracked, which Update and Save rely on.
        /// </summary>
        private HRMSNewEntities context = new HRMSNewEntities();

        public bool Add(Department entity)
        {
            try
            {
                // Only stages the insert; false means the Add call threw, and true does not mean
                // the row was written.
                context.Departments.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool Update(Department entity)
        {
            try
            {
                // Single throws when no department or more than one has this id, and the catch
                // turns that into false.
                Department dept = context.Departments.Single(d => d.Dept_ID == entity.Dept_ID);
                // Copies the incoming values onto the tracked row so that Save writes them as an
                // update.
                context.Entry(dept).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public ICollection<Department> SelectAllDeptActive()
        {
            return context.Departments.Where(o => o.FK_Org_ID==SessionData.Organization_ID && o.Dept_Status == true).ToList();
        }
        public ICollection<Department> SelectAll()
        {
            return context.Departments.Where(o => o.FK_Org_ID == SessionData.Organization_ID).ToList();
        }
        public Department_Head SelectDepartment_Head(long id)
        {
            return context.Department_Head.FirstOrDefault(d => d.FK_Branch_Dept_ID == id && d.Dept_Head_Status == true);
        }
        public ICollection<Department> SelectAllParentWithoutCurrent(long? ID)
        {
            return context.Departments.Where(d=>d.FK_Org_ID==SessionData.Organization_ID&&d.Dept_Status==true).Where(c=>c.Dept_ID!=ID).ToList();
        }
        public Department SelectByID(long id)
        {
            // Ignores organization and status, and throws unless exactly one department has this
            // id.
            return context.Departments.Single(d => d.Dept_ID == id);
        }

        public ICollection<Department> SelectDepartments()
        {
            return context.Departments.Where(d=>d.Dept_Status==true && d.FK_Org_ID == SessionData.Organization_ID).ToList();
        }

        public ICollection<Department> SelectDepartmentsByBranch(long Id)
        {
            // Active branch links only; department status and organization are not checked.
            return context.Branch_Department.Where(d => d.Branch_Dept_Status == true && d.FK_Branch_ID == Id).Select(s=>s.Department).ToList();	
        }
        public ICollection<Department> Search(string DepCode, string DepName)
        {
            // A null or empty code or name drops that criterion, so Search(null, "HR") returns the
            // organization's active departments named HR.
            var data = context.Departments.Where(b => b.Dept_Status == true && (b.Dept_Code == DepCode || string.IsNullOrEmpty(DepCode)) && (b.Dept_Name == DepName || string.IsNullOrEmpty(DepName)) && b.FK_Org_ID == SessionData.Organization_ID);
            return data.ToList();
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
