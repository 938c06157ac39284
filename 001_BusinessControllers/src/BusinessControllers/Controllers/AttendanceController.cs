/*
 * Reads attendance data and stages attendance changes through one Entity Framework context owned
 * by each controller instance. Add, Update and AddAttendanceByDateAndEmp_ID change only tracked
 * state and report exceptions as false. Nothing reaches the database until Save runs on the same
 * instance, which should then be disposed.
 */
using DataLayer;
using BusinessController;
using BusinessControllers.CustomizedObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessControllers.Controllers
{
    public class AttendanceController : Controller<Attendance>, IController<Attendance>, IDisposable
    {
        private HRMSNewEntities context = new HRMSNewEntities();
        /// <summary>
        /// Only stages the insert. The row is written when Save runs.
        /// </summary>
        public bool Add(Attendance entity)
        {
            try
            {
                context.Attendances.Add(entity);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public bool Update(Attendance entity)
        {
            try
            {
                // Looks up the tracked row by Attend_ID. If none matches, Entry on null throws and
                // the method returns false.
                Attendance attendance = context.Attendances.FirstOrDefault(b => b.Attend_ID == entity.Attend_ID);
                // Copies the incoming values onto the tracked row so that Save writes them as an
                // update.
                context.Entry(attendance).CurrentValues.SetValues(entity);
                attendance = entity;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool AddAttendanceByDateAndEmp_ID(Attendance entity)
        {
            try
            {
                context.Attendances.Add(entity);
                return true;
            }
            catch(Exception ex)
            {
                return false;
            }
        }
        public ICollection<Attendance> SelectAll()
        {
            var data = context.Attendances.ToList();
            return data;
        }
        public Attendance SelectByID(long id)
        {
            var data = context.Attendances.FirstOrDefault(a => a.Attend_ID == id);
            return data;
        }
        public ICollection<Attendance> SelectAllAttendance(DateTime date, int shift_ID)
        {
            var data = context.Attendances.Where(a => a.Attend_Day == date && a.FK_Shift_ID == shift_ID).ToList();
            return data;
        }
        public ICollection<Shift_Employee> SelectAllAttendanceWithShift(DateTime date, int shift_ID)
        {
            // Returns the shift's employees who have no attendance row on that shift for that
            // date. The join finds assignments that already have a row, and Except removes them
            // from all of the shift's assignments. For example, with employees 1, 2 and 3 on shift
            // 5 and rows only for 1 and 3, only employee 2 is returned.
            var data = from es in context.Shift_Employee
                       from at in context.Attendances
                       where es.FK_Emp_ID == at.FK_Emp_ID && es.Fk_Shift_ID == at.FK_Shift_ID && at.Attend_Day == date
                         && at.FK_Shift_ID == shift_ID
                       select es;
            var data1 = context.Shift_Employee.Where(t => t.Fk_Shift_ID == shift_ID).Except(data).ToList();
            return data1;
        }
        public Attendance SelectAllAttendanceByID(int id)
        {
            // Single throws when no row or more than one row has this ID. SelectByID returns null
            // instead.
            var data = context.Attendances.Single(a => a.Attend_ID == id);
            return data;
        }
        public Shift_Employee SelectAllShiftEmployeeByID(long id)
        {
            // Matches on the employee ID, not the shift, and returns that employee's first
            // assignment or null.
            var data = context.Shift_Employee.FirstOrDefault(a => a.FK_Emp_ID == id);
            return data;
        }
        public IEnumerable<AttendanceCustomObject> SelectAttendanace(int machineId, DateTime? dateFrom
            , DateTime?dateTo, long empId, long branchId)
        {
            
            // Both date bounds are inclusive.
            IQueryable<Attendance> Attendance = context.Attendances.Where(a => a.FK_Machine_ID == machineId
            && a.FK_Branch_Id == branchId && a.Attend_Day >= dateFrom && a.Attend_Day <= dateTo).AsQueryable();
            // An empId of 0 keeps every employee of the machine and branch.
            if (empId != default(long)) { Attendance = Attendance.Where(a => a.FK_Emp_ID == empId); }
            // ToList runs the SQL first, so the projection below runs in memory and reads each
            // row's Employee, Machine and Shift. The results are ordered by Emp_Code and then by
            // day.
            IEnumerable<AttendanceCustomObject> obj = Attendance.ToList().Select(a =>
            new AttendanceCustomObject
            {
                Attend_ID = a.Attend_ID,
                Attend_Day = a.Attend_Day,
                Attend_Check_In = a.Attend_Check_In,
                Attend_Check_Out = a.Attend_Check_Out,
                Emp_Code = a.Employee.Emp_Code,
                Emp_Name_Ar = a.Employee.Emp_First_Name + ' ' + a.Employee.Emp_Middle_Name + ' ' + a.Employee.Emp_Last_Name,
                Emp_FName_LName_Ar = a.Employee.Emp_First_Name + ' ' + a.Employee.Emp_Last_Name,
                Emp_Name_En = a.Employee.Emp_First_NameEn + ' ' + a.Employee.Emp_Middle_NameEn + ' ' + a.Employee.Emp_Last_NameEn,
                Emp_FName_LName_En = a.Employee.Emp_First_NameEn + ' ' + a.Employee.Emp_Last_NameEn,
                User_Machine_Name = a.Machine.User_Machine_Name,
                Shift_Name = a.Shift.Shift_Name

            }).OrderBy(a => a.Emp_Code).ThenBy(a => a.Attend_Day);

            return obj;
        }
        public void Save()
        {
            // Writes every insert and update staged on this context.
            context.SaveChanges();
        }

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
