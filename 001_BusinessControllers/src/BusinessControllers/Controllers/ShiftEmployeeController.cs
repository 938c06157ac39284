/*
 * Keeps employee shift assignments in one Entity Framework context that the instance owns and
 * releases on Dispose. Add and Update only stage changes in that context, and nothing reaches the
 * database until Save is called. Most lookups skip rows whose Emp_Shift_Status is not true, but
 * SelectAll returns every row.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using BusinessController;
using DataLayer;
using EntityState = System.Data.Entity.EntityState;

#endregion

namespace BusinessControllers.Controllers
{
    public class ShiftEmployeeController : Controller<Shift_Employee>, IController<Shift_Employee>, IDisposable
    {
        private HRMSNewEntities context = new HRMSNewEntities();

        /// <summary>
        /// Adding to the set only marks the entity for insertion, so Save must follow.
        /// </summary>
        public bool Add(Shift_Employee entity)
        {
            try
            {
                context.Shift_Employee.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Update(Shift_Employee entity)
        {
            try
            {
                // If no row has this ID, Entry receives null and fails, and the catch turns that
                // into false.
                var oldBank = context.Shift_Employee.FirstOrDefault(b => b.Emp_Shift_ID == entity.Emp_Shift_ID);
                // Copies the incoming values onto the tracked row so that Save writes them as an
                // update.
                context.Entry(oldBank).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public ICollection<Shift_Employee> SelectAll()
        {
            return context.Shift_Employee.ToList();
        }

        public Shift_Employee SelectByID(long? id)
        {
            // Matches only active assignments, so an inactive row with this ID yields null.
            return context.Shift_Employee.FirstOrDefault(s => s.Emp_Shift_ID == id && s.Emp_Shift_Status == true);
        }

        public Shift_Employee SelectShiftEmployeeByEmpID(long? id)
        {
            // Returns the first active assignment for the employee, so with several active rows
            // which one comes back is not fixed.
            return context.Shift_Employee.FirstOrDefault(s => s.FK_Emp_ID == id && s.Emp_Shift_Status == true);
        }

        public bool CheckIfEmpAssignedForAshift(long empID, int shiftID)
        {
            return context.Shift_Employee.Any(se => se.FK_Emp_ID == empID && se.Fk_Shift_ID == shiftID && se.Emp_Shift_Status== true);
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
        /// Satisfies the interface's non-nullable signature by passing the ID on to the nullable
        /// overload.
        /// </summary>
        Shift_Employee IController<Shift_Employee>.SelectByID(long id)
        {
            return SelectByID((long?)id);
        }

        public ICollection<Shift_Employee> Search(int? Shift_ID)
        {
            // A null Shift_ID drops the shift filter and returns every active assignment.
            var queriedBanks = context.Shift_Employee.Where(b => b.Emp_Shift_Status == true && (b.Fk_Shift_ID == Shift_ID || Shift_ID == null));
            return queriedBanks.ToList();
        }


        public ICollection<Shift_Employee> GetEmployeeShftByShftID(long? Shift_ID)
        {
            var queriedBanks = context.Shift_Employee.Where(b => b.Emp_Shift_Status == true && b.Fk_Shift_ID == Shift_ID);
            return queriedBanks.ToList();
        }

    }
}
