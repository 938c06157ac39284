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

        public Employee_Warning SelectByID(long id)
        {
            return context.Employee_Warning.FirstOrDefault(w => w.Emp_Warn_ID == id);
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
