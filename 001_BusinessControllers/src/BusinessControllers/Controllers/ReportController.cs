/*
 * Serves read-only report queries over the HRMS entity context. Each method filters one entity set
 * and returns the matches as a materialized list. All queries run on one context that is created
 * with the controller and released by Dispose. The generic write and lookup members required for
 * Employee_Position reject every call with NotSupportedException.
 */
using BusinessController;
using DataLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessControllers.Controllers
{
    public class ReportController : Controller<Employee_Position>, IController<Employee_Position>
    {

        /// <summary>
        /// Created once per controller and shared by every query below until Dispose is called.
        /// </summary>
        HRMSNewEntities context = new HRMSNewEntities();

        public ICollection<Attendance> SelectAttendanceSheet(string empName, string shiftName)
        {
            // Both conditions must hold: the employee is matched by first name only, on the named
            // shift, so every employee sharing that first name is included.
            return context.Attendances.Where(a => a.Employee.Emp_First_Name == empName && a.Shift.Shift_Name == shiftName).ToList();
        }

        public ICollection<City> SelectCitySheet()
        {
            return context.Cities.ToList();
        }

        public ICollection<Department> SelectDepartmentSheet()
        {
            return context.Departments.ToList();
        }

        public ICollection<Employee_Position> SelectEmployee_PositionSheet(string empName)
        {
            return context.Employee_Position.Where(e => e.Employee.Emp_First_Name == empName).ToList();
        }

        public ICollection<Employee_Position> SelectEmployee_PositionSheetByDept(int DeptID)
        {
            // Reaches the department through the position's branch-department link, so positions
            // in any branch of that department match.
            return context.Employee_Position.Where(e => e.Branch_Department.Department.Dept_ID == DeptID).ToList();
        }

        public ICollection<Employee_Position> SelectEmployee_PositionSheetByNationality(int nationalityID)
        {
            return context.Employee_Position.Where(e => e.Employee.FK_Emp_Nationality_ID == nationalityID).ToList();
        }

        public ICollection<JobTitle> SelectJobTitleSheetByJobTitle(int JobTitleID)
        {
            // Filters on the key, so the list holds at most one title when IDs are unique, and is
            // empty when none matches.
            return context.JobTitles.Where(e => e.JobTitle_ID == JobTitleID).ToList();
        }

        public ICollection<Contract> SelectContractSheetByContract(int ContractID)
        {
            return context.Contracts.Where(e => e.Contract_ID == ContractID).ToList();
        }

        #region IController<Employee_Position> Members


        public void Dispose()
        {
            context.Dispose();
        }

        public bool Add(Employee_Position entity)
        {
            // This member and the ones below exist only to fill the interface and throw on any
            // call, so this controller cannot be used for writes or generic lookups.
            throw new NotSupportedException();
        }

        public bool Update(Employee_Position entity)
        {
            throw new NotSupportedException();
        }

        public ICollection<Employee_Position> SelectAll()
        {
            throw new NotSupportedException();
        }

        public Employee_Position SelectByID(long id)
        {
            throw new NotSupportedException();
        }

        public void Save()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
