/*
 * Reads and writes absence records, absence procedure types and per-employee overtime through one
 * Entity Framework context that the instance keeps for its whole life. Add, Add_Absense_Procedure
 * and Update only stage changes, which reach the database when Save runs or when CalculateOverTime
 * or ManageAbsense calls SaveChanges. The two batch methods walk every shift of a branch over a
 * date range, turning attendance into net overtime rows or missing attendance into absence rows.
 * Writers report failure by returning false, while the readers let exceptions through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataLayer;
using BusinessController;

namespace BusinessControllers.Controllers
{
    public class AbsenceController : Controller<Absense>, BusinessController.IController<Absense>
    {
        /// <summary>
        /// One context is shared by all methods, so anything staged but unsaved is written by the
        /// next SaveChanges from any method.
        /// </summary>
        HRMSNewEntities context = new HRMSNewEntities();

        public bool Add_Absense_Procedure(Absense_Procedure entity)
        {
            try
            {
                context.Absense_Procedure.Add(entity);
                // True means only that the entity was staged, not that it reached the database.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Add(Absense entity)
        {
            try
            {
                context.Absenses.Add(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Absense SelectByID(long id)
        {
            // Returns null when no absence has that ID.
            return context.Absenses.FirstOrDefault(a => a.Abs_ID == id);
        }

        public bool Update(Absense entity)
        {
            try
            {
                // With no matching row, update is null and Entry throws, which the catch turns
                // into false.
                var update = context.Absenses.FirstOrDefault(a => a.Abs_ID == entity.Abs_ID);
                // Copies the incoming scalar values onto the tracked row, so only changed
                // properties are marked modified.
                context.Entry(update).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Yields the midnight of each calendar day, both ends included, lazily; from the 3rd 15:00
        /// through the 5th 08:00 yields the 3rd, 4th and 5th, and an end before the start yields
        /// nothing.
        /// </summary>
        public IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            for (var day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
                yield return day;
        }

        /// <summary>
        /// For each employee, sums the worked minutes minus the scheduled shift minutes over every
        /// checked-out attendance in the window and stores the signed net once per employee, saving
        /// everything in one SaveChanges.
        /// </summary>
        public bool CalculateOverTime(DateTime start, DateTime end,long branch)
        {

            try
            {
                IQueryable<Shift> shifts = context.Shifts.Where(s => s.FK_Branch_ID == branch);
                foreach (var shift in shifts)
                {
                   
                    // An attendance with no check-out yet has no worked time to count.
                    var shiftAttendences = shift.Attendances.Where(a => a.Attend_Day >= start 
                        && a.Attend_Day <= end 
                        && a.FK_Shift_ID == shift.Shift_ID && a.Attend_Check_Out != null);

                    // An employee listed twice on the shift is counted once.
                    IEnumerable<long?> emps = shift.Shift_Employee.Select(s => s.FK_Emp_ID).Distinct();
                    foreach (var emp in emps)
                    {
                        var employeeAttendeces = shiftAttendences.Where(a => a.FK_Emp_ID == emp);

                        int overTimeMinutes = 0;
                        foreach (Attendance attend in employeeAttendeces)
                        {
                            // A missing check-in makes Value throw, which ends the whole run with
                            // false.
                            TimeSpan trans = (TimeSpan)(attend.Attend_Check_Out.Value - attend.Attend_Check_In.Value);
                            // Each part is truncated to whole minutes on its own; a check-in at
                            // 08:00 and check-out at 17:30 on an 08:00–17:00 shift gives 570 - 540
                            // = +30.
                            overTimeMinutes += (int)trans.TotalMinutes - (int)((attend.Shift.Shift_EndTime.Value).Subtract(attend.Shift.Shift_StartTime.Value)).TotalMinutes;

                        }
                        // A row staged for this employee by an earlier shift of the branch is
                        // taken back and its minutes added here, so each employee gets one row.
                        var staged = context.Employee_OverTime.Local.FirstOrDefault(o => o.Emp_Overtime_ID == 0 && o.FK_Emp_ID == emp && o.Emp_Overtime_Start == start && o.Emp_Overtime_End == end);
                        if (staged != null)
                        {
                            // One of the two columns is always zero, so their sum is the earlier
                            // signed net; a staged DnTime of -20 plus +30 here leaves +10.
                            overTimeMinutes += (int)(staged.Emp_Overtime_OvTime + staged.Emp_Overtime_DnTime);
                            context.Employee_OverTime.Remove(staged);
                        }
                        // A net of zero writes no row, and any staged row for this employee has
                        // already been removed.
                        if (overTimeMinutes != 0)
                        {
                            // Querying the DbSet reaches only the database and misses rows added
                            // in this run, which is why the Local lookup above is needed; a row
                            // already saved for this window is left unchanged.
                            var thereis = context.Employee_OverTime.FirstOrDefault(o => o.FK_Emp_ID == emp && o.Emp_Overtime_Start == start && o.Emp_Overtime_End == end);
                            if (thereis == null)
                            {
                                Employee_OverTime emp_OverTime = new Employee_OverTime();
                                // Positive nets go to OvTime; negative nets are stored in DnTime
                                // as the negative number.
                                if (overTimeMinutes >= 0)
                                {
                                    emp_OverTime.Emp_Overtime_OvTime = overTimeMinutes;
                                    emp_OverTime.Emp_Overtime_DnTime = 0;
                                }
                                else
                                {
                                    emp_OverTime.Emp_Overtime_OvTime = 0;
                                    emp_OverTime.Emp_Overtime_DnTime = overTimeMinutes;
                                }
                                emp_OverTime.Emp_Overtime_Start = start;
                                emp_OverTime.Emp_Overtime_End = end;
                                emp_OverTime.FK_Branch_ID = branch;
                                emp_OverTime.FK_Emp_ID = emp;
                                emp_OverTime.Emp_Overtime_Status = true;
                                context.Employee_OverTime.Add(emp_OverTime);

                            }
                        }
                    }
                }
                context.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public ICollection<Employee_OverTime> GetOverTimes(DateTime? dateFrom, DateTime? DateTo, long branch)
        {
            // Returns rows whose start and end both fall within the bounds for the branch.
            return context.Employee_OverTime.Where(o => o.Emp_Overtime_Start >= dateFrom
                        && o.Emp_Overtime_End <= DateTo && o.FK_Branch_ID == branch).ToList();
        }

        /// <summary>
        /// Adds one absence row per employee, shift and working day in the range when the employee
        /// has no attendance on that shift and day and no vacation with step ID 3 covering the day.
        /// </summary>
        public bool ManageAbsense(DateTime start, DateTime end, long branch)
        {

            try
            {
                IQueryable<Shift> shifts = context.Shifts.Where(s => s.FK_Branch_ID == branch);
                foreach (var shift in shifts)
                {
                    // Each character of Shift_WorkDays is read as a digit and compared with
                    // DayOfWeek (Sunday = 0); "01234" means Sunday through Thursday, and a
                    // non-digit throws and returns false.
                    int[] workingDays = shift.Shift_WorkDays.ToCharArray().Select(n => Convert.ToInt32(n.ToString())).ToArray();
                    var holidays = context.Branch_Holiday.Where(h => h.FK_Branch_ID == branch).Select(h => h.Br_HD_Day);

                    foreach (DateTime date in EachDay(start, end))
                    {
                        // Dates from EachDay are at midnight, so holidays and attendance days
                        // match only if they are stored at midnight.
                        if (workingDays.Contains((int)date.DayOfWeek) && !holidays.Contains(date))
                        {
                            IEnumerable<long?> emps = shift.Shift_Employee.Select(s => s.FK_Emp_ID);
                            IQueryable<long?> attends = context.Attendances.Where(a => a.Attend_Day == date
                                && a.FK_Shift_ID == shift.Shift_ID).Select(a => a.FK_Emp_ID);
                            // Except also drops duplicate employee IDs, so each absent employee is
                            // handled once per day.
                            IEnumerable<long?> abss = emps.Except(attends);
                            foreach (var emp in abss)
                            {
                                var vacat = context.Vacations.Any(v => v.FK_Emp_ID == emp 
                                    && v.Vac_Date_Start <= date 
                                    && v.Vac_Date_End >= date
                                    && v.FK_Vac_Step_ID == 3);
                                if (!vacat)
                                {
                                    // Only saved absences are checked, which keeps reruns over the
                                    // same range from adding duplicates.
                                    var ab = context.Absenses.FirstOrDefault(a => a.FK_Emp_ID == emp && a.Abs_Date == date && a.FK_Shift_ID == shift.Shift_ID);
                                    if (ab == null)
                                        context.Absenses.Add(new Absense { FK_Emp_ID = emp, Abs_Date = date,  Status = true, FK_Shift_ID=shift.Shift_ID});
                                } 
                            }
                        }
                    }
                }
                context.SaveChanges();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public ICollection<Absense> SelectAll()
        {
            // Only rows with Status true are returned.
            var value =context.Absenses.Where(a => a.Status==true);
            return value.ToList();

        }

        public ICollection<Absense_Procdure_Type> SelectType()
        {
            return context.Absense_Procdure_Type.Where(a => a.Abs_Proc_Type_Status == true).ToList();
        }
        
        public bool GetAbProTypeByID(long id)
        {
            // Single throws when zero or several types match, and the exception is not caught
            // here.
            var value = context.Absense_Procdure_Type.Where(a => a.Abs_Proc_Type_ID == id).Single();
            // The cast throws when the flag is null.
            var IsDuduction = (bool)(value.Abs_Proc_Type_Is_Deduction);

            return IsDuduction;
        }

        /// <summary>
        /// Writes everything staged by Add, Add_Absense_Procedure and Update.
        /// </summary>
        public void Save()
        {
            context.SaveChanges();
        }


    }
}
