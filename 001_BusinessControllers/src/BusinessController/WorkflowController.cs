/*
 * Reads branch-to-department links through one Entity Framework context that lives as long as the
 * controller. Callers must dispose the controller, which disposes that context.
 */
using DataLayer;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
namespace BusinessController
{
    public class WorkflowController : IDisposable
    {
        private HRMSNewEntities context = new HRMSNewEntities();

        /// <summary>
        /// Returns only departments whose branch link and department status are both true. Returns
        /// an empty list when nothing matches.
        /// </summary>
        public List<Department> GetDepartmentsByBRId(long Id)
        {
         return context.Branch_Department.Where(b => b.FK_Branch_ID == Id && b.Branch_Dept_Status == true &&
                    b.Department.Dept_Status == true).Select(a => a.Department).ToList();    

        }
      

        /// <summary>
        /// Status flags are not checked here. Returns null when no link exists.
        /// </summary>
        public Branch_Department GetBranchDepartmentsByBranchIDAndDeptID(long branchID, long deptID)
        {
            return context.Branch_Department.FirstOrDefault(b => b.FK_Branch_ID == branchID && b.FK_Dept_ID == deptID);
        }

       

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
