using DataLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessControllers.Controllers
{
    public class WarningController : IDisposable
    {
        private HRMSNewEntities context = new HRMSNewEntities();

        /// <summary>
        /// Active warnings to the employee of a security user in the organization that the employee has not read yet.
        /// </summary>
        public List<Employee_Warning> NewMasterWarning(long userId, long? orgId)
        {
            return context.Employee_Warning.Where(w => w.Emp_Warn_Status == true && w.IsReadable != true
                && w.Employee.FK_UserID == userId && w.Employee.FK_Org_ID == orgId).OrderByDescending(w => w.Emp_Warn_Date).ToList();
        }

        /// <summary>
        /// Active warnings that an employee has issued, newest first.
        /// </summary>
        public List<Employee_Warning> SelectAllWarning(int empId)
        {
            return context.Employee_Warning.Where(w => w.Emp_Warn_Status == true && w.FK_Creator_ID == empId).OrderByDescending(w => w.Emp_Warn_Date).ToList();
        }

        public List<Employee_Warning> SelectAll()
        {
            return context.Employee_Warning.Where(w => w.Emp_Warn_Status == true).OrderByDescending(w => w.Emp_Warn_Date).ToList();
        }

        /// <summary>
        /// Active warnings to an employee in the organization, issued within the dates; a null date leaves that end open.
        /// </summary>
        public List<Employee_Warning> Search(long? empId, long? orgId, DateTime? from, DateTime? to)
        {
            return context.Employee_Warning.Where(w => w.Emp_Warn_Status == true && w.FK_Emp_ID == empId && w.Employee.FK_Org_ID == orgId
                && (from == null || w.Emp_Warn_Date >= from) && (to == null || w.Emp_Warn_Date <= to)).OrderByDescending(w => w.Emp_Warn_Date).ToList();
        }

        /// <summary>
        /// As Search, for the employee of a security user.
        /// </summary>
        public List<Employee_Warning> SearchNew(long userId, long? orgId, DateTime? from, DateTime? to)
        {
            return context.Employee_Warning.Where(w => w.Emp_Warn_Status == true && w.Employee.FK_UserID == userId && w.Employee.FK_Org_ID == orgId
                && (from == null || w.Emp_Warn_Date >= from) && (to == null || w.Emp_Warn_Date <= to)).OrderByDescending(w => w.Emp_Warn_Date).ToList();
        }

        public Employee_Warning SelectByID(long id)
        {
            return context.Employee_Warning.FirstOrDefault(w => w.Emp_Warn_ID == id);
        }

        public bool Add(Employee_Warning entity)
        {
            try
            {
                context.Employee_Warning.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the values onto the tracked warning; Save writes them.
        /// </summary>
        public bool Update(Employee_Warning entity)
        {
            try
            {
                var update = context.Employee_Warning.FirstOrDefault(w => w.Emp_Warn_ID == entity.Emp_Warn_ID);
                context.Entry(update).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the warning out of use (its status); Save writes it.
        /// </summary>
        public bool DeleteWarning(long id)
        {
            try
            {
                context.Employee_Warning.Single(w => w.Emp_Warn_ID == id).Emp_Warn_Status = false;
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
