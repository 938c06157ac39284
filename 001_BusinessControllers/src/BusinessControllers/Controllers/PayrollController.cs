/*
 * Reads and writes payroll data through an Entity Framework context, and builds each payroll's
 * addition and deduction lines from employees' standing items, dated detail rows and active
 * contracts. Add and Update methods on the shared context field only stage changes, which Save
 * persists. Several selects replace that field with a new context, so changes staged earlier are
 * saved only if Save runs before them. Close and CalculatePayroll each open their own context and
 * save at once, separate from the field. Branch and organization filters read from SessionData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessController;
using DataLayer;
using BusinessControllers.CustomizedObjects;
using HRMS.Common.CommonClasses;
using System.Data.Entity;

namespace BusinessControllers.Controllers
{
    public class PayrollController : Controller<Payroll>
    {
        /// <summary>
        /// Shared context that most methods use; Dispose releases whichever instance the field
        /// holds at that moment.
        /// </summary>
        HRMSNewEntities context = new HRMSNewEntities();

        /// <summary>
        /// Only stages the insert; the row reaches the database when Save runs. The result is false
        /// only if Add itself throws.
        /// </summary>
        public bool Add(Payroll entity)
        {
            try
            {
                context.Payrolls.Add(entity);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public ICollection<EmployeeAdditionsCustom> SelectAllPayrollEmployeeAdditionCustom(long id, long? empId)
        {
            // Starts from a new context, so this read sees current database rows rather than
            // entities tracked by the previous one.
            context = new HRMSNewEntities();

            var query = from d in context.Payroll_Employee_Addition
                        where d.FK_PYRL_ID == id && d.FK_Emp_ID==empId
                        select d;

            // The projection runs in the database. The type name comes from Employee_Addition then
            // Addition_Type; base-salary rows written by CalculatePayroll have no FK_Emp_Add_ID,
            // so their name comes back null instead of throwing.
            var v = from d in query
                    select new EmployeeAdditionsCustom()
                    {

                        AdditionType = d.Employee_Addition.Addition_Type.Add_Type_Name,
                        Amount = d.PYRL_Emp_Add_Amount
                    };

            return v.ToList();
        }

        public bool Update(Payroll entity)
        {
            try
            {

                // Loads the tracked row by key; if none matches, Entry receives null and throws,
                // and the catch turns that into false.
                var Payroll = context.Payrolls.FirstOrDefault(b => b.PYRL_ID == entity.PYRL_ID);
                // Copies the scalar values of the passed entity onto the tracked row so it is
                // marked modified; navigation properties are not copied. Nothing is written until
                // Save.
                context.Entry(Payroll).CurrentValues.SetValues(entity);
                Payroll = entity;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        public ICollection<Payroll> SelectAll()
        {
            // Restricted to the branch held in SessionData.
            return context.Payrolls.Where(p => p.FK_Branch_ID == SessionData.Branch_ID).ToList();
        }

        public ICollection<Payroll> SearchpayrollByYearMonth(int? month, int? year)
        {
            // A null month or year drops that condition. For example, month 3 with year null
            // returns every March payroll of the branch in any year.
            var query = from p in context.Payrolls
                        where (p.FK_Branch_ID == SessionData.Branch_ID && (p.PYRL_Month == month || month == null)
                        && (p.PYRL_Year == year || year == null))
                        select p;
            return query.ToList();
        }

        public Payroll SelectByID(long id)
        {
            return context.Payrolls.FirstOrDefault(a => a.PYRL_ID == id);
        }

        public void Save()
        {
            // Commits everything staged on the context currently held in the field.
            context.SaveChanges();
        }

        public void Dispose()
        {
            context.Dispose();
        }

        public ICollection<UVW_EmployeePayroll> SelectPayroll(long Emp_ID)
        {
            // Reads the UVW_EmployeePayroll view for one employee with no branch filter.
            return context.UVW_EmployeePayroll.Where(e => e.Emp_ID == Emp_ID).ToList();
        }

        public UVW_EmployeePayroll SelectPayrollByID(long Emp_ID, long PYRL_ID)
        {
            return context.UVW_EmployeePayroll.Where(e => e.Emp_ID == Emp_ID && e.PYRL_ID == PYRL_ID).FirstOrDefault();

        }

        public ICollection<Payroll> SearchPayroll(int Month, int Year)
        {
            // Both values must match exactly, unlike SearchpayrollByYearMonth, which accepts
            // nulls.
            var query = from p in context.Payrolls
                        where (p.FK_Branch_ID == SessionData.Branch_ID && p.PYRL_Month == Month && p.PYRL_Year == Year)
                        select p;
            return query.ToList();
        }

        public bool AddEmployeeDudction(Employee_Deduction entity)
        {
            try
            {
                // Staged only; Save persists it.
                context.Employee_Deduction.Add(entity);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool UpdateEmployeeDeduction(Employee_Deduction entity)
        {
            try
            {

                // Same pattern as Update: the key lookup, then SetValues onto the tracked row,
                // with no write until Save.
                var Employee_Deduction = context.Employee_Deduction.FirstOrDefault(b => b.Emp_Ded_ID == entity.Emp_Ded_ID);
                context.Entry(Employee_Deduction).CurrentValues.SetValues(entity);
                Employee_Deduction = entity;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        public ICollection<Employee_Deduction> SelectAllEmployeeDeduction()
        {
            return context.Employee_Deduction.ToList();
        }
        public Employee_Deduction SelectEmployeeDeductionByID(long id)
        {
            return context.Employee_Deduction.FirstOrDefault(d => d.Emp_Ded_ID == id);
        }

        //the get employee_deduction to insert into payroll

        public ICollection<Employee_Deduction> SelectEmployeeDeductionByDate(DateTime? datefrom, DateTime? dateTo)
        {
            // Only deductions with status true. A given bound requires the start on or after
            // datefrom and the end on or before dateTo; a null bound is skipped.
            var query = context.Employee_Deduction.Where(d => d.Emp_Ded_Status == true
                && (d.Emp_Ded_Start >= datefrom || datefrom == null) && (d.Emp_Ded_End <= dateTo || dateTo == null));
            return query.ToList();
        }


        public bool AddEmployeeAddition(Employee_Addition entity)
        {
            try
            {
                // Staged only; Save persists it.
                context.Employee_Addition.Add(entity);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool UpdateEmployeeAddition(Employee_Addition entity)
        {
            try
            {

                // Same lookup-and-copy pattern as Update, keyed on Emp_Add_ID.
                var Employee_Addition = context.Employee_Addition.FirstOrDefault(b => b.Emp_Add_ID == entity.Emp_Add_ID);
                context.Entry(Employee_Addition).CurrentValues.SetValues(entity);
                Employee_Addition = entity;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }

        public ICollection<Employee_Addition> SelectAllEmployeeAddition()
        {
            return context.Employee_Addition.ToList();
        }

        public ICollection<Employee_Addition> SelectAllEmployeeAdditionBybranch()
        {
            // Filters by the organization of the Employee2 navigation of each addition, compared
            // with SessionData.Organization_ID.
            return context.Employee_Addition.Where(e => e.Employee2.FK_Org_ID == SessionData.Organization_ID).ToList();
        }

        public Employee_Addition SelectEmployeeAdditionByID(long id)
        {
            return context.Employee_Addition.FirstOrDefault(a => a.Emp_Add_ID == id);
        }

        public ICollection<Employee_Addition> SelectEmployeeAdditionByDate(DateTime? datefrom, DateTime? dateTo)
        {
            // Same rule as SelectEmployeeDeductionByDate, applied to additions.
            var query = context.Employee_Addition.Where(d => d.Emp_Add_Status == true
                && (d.Emp_Add_Start >= datefrom || datefrom == null) && (d.Emp_Add_End <= dateTo || dateTo == null));
            return query.ToList();
        }
        public bool Close(long payRollID)
        {
            // Uses its own context and saves immediately, independent of the field and of Save.
            HRMSNewEntities context = new HRMSNewEntities();
            // Expects an existing payroll ID; there is no catch here, so any exception reaches the
            // caller.
            Payroll p = context.Payrolls.FirstOrDefault(a=>a.PYRL_ID==payRollID);
            
            
            // Once this flag is set, CalculatePayroll refuses to run for this payroll.
            p.PYRL_IS_Locked = true;
            context.SaveChanges();
            return true;
        }


        /// <summary>
        /// Returns true after one SaveChanges of all lines. It returns false with msg set when the
        /// payroll is locked or anything throws. Running it again updates existing lines rather
        /// than duplicating them.
        /// </summary>
        public bool CalculatePayroll(long payRollID, ref string msg)
        {
            bool result = false;

            // A private context disposed at the end, so nothing here touches the shared field.
            using (HRMSNewEntities context = new HRMSNewEntities())
            {
                try
                {
                    // Both child collections are loaded up front so the in-memory FirstOrDefault
                    // lookups below find lines saved by earlier runs. A missing ID leaves payroll
                    // null, and the next line throws into the catch.
                    var payroll = context.Payrolls.Include("Payroll_Employee_Deduction").Include("Payroll_Employee_Addition").FirstOrDefault(p => p.PYRL_ID == payRollID);

                    // Checked before any change, so a locked payroll is left untouched.
                    if (payroll.PYRL_IS_Locked == true)
                    {
                        msg = "هذا الشهر تم إغلاقة ولا يمكن اجراء أي عمليات حسابية عليه";
                        return false;
                    }

                    // Stays a query, so it is evaluated as a subquery in the four Contains filters
                    // and enumerated once more by the contract loop. An employee with several
                    // positions in the branch appears more than once.
                    var employees = context.Employee_Position.Where(e => e.Branch_Department.FK_Branch_ID == payroll.FK_Branch_ID).Select(e => e.Employee.Emp_ID);
                    // Standing deductions are those with neither a start nor an end date. Contains
                    // filters rows, so an employee listed twice still yields each deduction once.
                    var dedList = context.Employee_Deduction.Where(d => employees.Contains(d.FK_Emp_ID.Value) && ((d.Emp_Ded_Start == null) && (d.Emp_Ded_End == null)));
                    // Detail rows of the branch's employees dated in the payroll's month and year
                    // and not yet paid. Nothing here marks them as paid.
                    var dedDet = context.Employee_Deduction_Detail.Where(det => employees.Contains(det.Employee_Deduction.FK_Emp_ID.Value) && det.Emp_Ded_Det_Date.Value.Month == payroll.PYRL_Month && det.Emp_Ded_Det_Date.Value.Year == payroll.PYRL_Year && det.Emp_Ded_Det_Payed == false);

                    // A line is keyed by deduction ID and employee ID. New lines go into the
                    // loaded collection, so a second match in the same run updates the line
                    // instead of adding one.
                    foreach (var ded in dedList)
                    {
                        var payrollDedDet = payroll.Payroll_Employee_Deduction.FirstOrDefault(p => p.FK_Emp_Ded_ID == ded.Emp_Ded_ID && p.FK_Emp_ID == ded.FK_Emp_ID);
                        if (payrollDedDet == null)
                        {
                            payroll.Payroll_Employee_Deduction.Add(new Payroll_Employee_Deduction() { FK_Emp_ID = ded.FK_Emp_ID, FK_Emp_Ded_ID = ded.Emp_Ded_ID, PYRL_Emp_Ded_Amount = ded.Emp_Ded_Total_Amount });
                        }
                        else
                        {
                            payrollDedDet.PYRL_Emp_Ded_Amount = ded.Emp_Ded_Total_Amount;
                        }
                    }
                    // Runs after the standing loop, so a detail row for the same deduction
                    // overwrites its amount. Several detail rows for one deduction in the month do
                    // not add up; amounts 20 and 30 leave whichever came last, not 50.
                    foreach (var ded in dedDet)
                    {
                        var payrollDedDet = payroll.Payroll_Employee_Deduction.FirstOrDefault(p => p.FK_Emp_Ded_ID == ded.Employee_Deduction.Emp_Ded_ID && p.FK_Emp_ID == ded.Employee_Deduction.FK_Emp_ID);
                        if (payrollDedDet == null)
                        {
                            payroll.Payroll_Employee_Deduction.Add(new Payroll_Employee_Deduction() { FK_Emp_ID = ded.Employee_Deduction.FK_Emp_ID, FK_Emp_Ded_ID = ded.Employee_Deduction.Emp_Ded_ID, PYRL_Emp_Ded_Amount = ded.Emp_Ded_Det_Amount });
                        }
                        else
                        {
                            payrollDedDet.PYRL_Emp_Ded_Amount = ded.Emp_Ded_Det_Amount;
                        }
                    }

                    // The addition side uses the same rules and loop order as the deduction side.
                    var addList = context.Employee_Addition.Where(d => employees.Contains(d.FK_Emp_ID.Value) && ((d.Emp_Add_Start == null) && (d.Emp_Add_End == null)));
                    var addDet = context.Employee_Addition_Detail.Where(det => employees.Contains(det.Employee_Addition.FK_Emp_ID.Value) && det.Emp_Add_Det_Date.Value.Month == payroll.PYRL_Month && det.Emp_Add_Det_Date.Value.Year == payroll.PYRL_Year && det.Emp_Add_Det_Payed == false);

                    // Each standing addition's total becomes the line amount, matched on addition
                    // ID and employee ID.
                    foreach (var add in addList)
                    {
                        var payrollDedDet = payroll.Payroll_Employee_Addition.FirstOrDefault(p => p.FK_Emp_Add_ID == add.Emp_Add_ID && p.FK_Emp_ID == add.FK_Emp_ID);
                        if (payrollDedDet == null)
                        {
                            payroll.Payroll_Employee_Addition.Add(new Payroll_Employee_Addition() { FK_Emp_ID = add.FK_Emp_ID, FK_Emp_Add_ID = add.Emp_Add_ID, PYRL_Emp_Add_Amount = add.Emp_Add_Total_Amount });
                        }
                        else
                        {
                            payrollDedDet.PYRL_Emp_Add_Amount = add.Emp_Add_Total_Amount;
                        }
                    }
                    // The monthly detail amount overwrites any line written by the previous loop
                    // for the same addition.
                    foreach (var add in addDet)
                    {
                        var payrollDedDet = payroll.Payroll_Employee_Addition.FirstOrDefault(p => p.FK_Emp_Add_ID == add.Employee_Addition.Emp_Add_ID && p.FK_Emp_ID == add.Employee_Addition.FK_Emp_ID);
                        if (payrollDedDet == null)
                        {
                            payroll.Payroll_Employee_Addition.Add(new Payroll_Employee_Addition() { FK_Emp_ID = add.Employee_Addition.FK_Emp_ID, FK_Emp_Add_ID = add.Employee_Addition.Emp_Add_ID, PYRL_Emp_Add_Amount = add.Emp_Add_Det_Amount });
                        }
                        else
                        {
                            payrollDedDet.PYRL_Emp_Add_Amount = add.Emp_Add_Det_Amount;
                        }
                    }

                    //get employee_contract 

                    foreach (var emp in employees)
                    {
                        // Only contracts with both status and active flag true. An employee listed
                        // twice in employees repeats this query, but the update path below
                        // prevents a second line.
                        var empCont = context.Contracts.Where(c => c.FK_Emp_ID == emp && c.Contract_Status == true && c.Contract_Is_Active == true);
                        foreach (var empCont1 in empCont)
                        {
                            // The base-salary line is the employee's addition line with a null
                            // FK_Emp_Add_ID. With several qualifying contracts, the last one
                            // enumerated sets the amount.
                            var payrollDedDet = payroll.Payroll_Employee_Addition.FirstOrDefault(p => p.FK_Emp_Add_ID == null && p.FK_Emp_ID == empCont1.FK_Emp_ID);
                            if (payrollDedDet == null)
                            {
                                // A null Contract_Base_Salary makes Value throw, which skips
                                // SaveChanges, so nothing from this run is stored.
                                payroll.Payroll_Employee_Addition.Add(new Payroll_Employee_Addition() { FK_Emp_ID = empCont1.FK_Emp_ID, PYRL_Emp_Add_Amount = empCont1.Contract_Base_Salary.Value });
                            }
                            else
                            {
                                payrollDedDet.PYRL_Emp_Add_Amount = empCont1.Contract_Base_Salary.Value;
                            }
                        }
                    }
                    // The only write: all new and changed lines go in one call, and any earlier
                    // exception leaves the database as it was.
                    context.SaveChanges();
                    result = true;
                }


                catch (Exception ex)
                {
                    result = false;
                    // The full exception text, including the stack trace, goes back to the caller.
                    msg = ex.ToString();

                }
            }
            return result;
        }


        public ICollection<Payroll_Employee_Addition> SelectAllPayrollEmployeeAddition(long id)
        {
                // Replaces the shared context, so changes staged earlier through this controller
                // are no longer reachable by Save.
                context = new HRMSNewEntities();

                var query = from p in context.Payroll_Employee_Addition
                        where p.FK_PYRL_ID == id
                        select p;
                    return query.ToList();
        }

        public ICollection<Payroll_Employee_Deduction> SelectAllPayrollEmployeeDeductionByPYRLID(long id)
        {
            // Replaces the shared context the same way before reading this payroll's deduction
            // lines.
            context = new HRMSNewEntities();

            var query = from p in context.Payroll_Employee_Deduction
                        where p.FK_PYRL_ID == id
                        select p;
            return query.ToList();
        }

        public ICollection<Payroll_Employee_Addition> SelectAllPayrollEmployeeAdditionByEmp(long id)
        {
            // Returns an employee's addition lines across all payrolls.
            context = new HRMSNewEntities();

            var query = from p in context.Payroll_Employee_Addition
                        where p.FK_Emp_ID == id
                        select p;
            return query.ToList();
        }

        public ICollection<Payroll_Employee_Addition> SelectAllPayrollEmployeeAdditionByPayrollId(long id)
        {
            // Fresh context, then the payroll's addition lines, with the same filter as
            // SelectAllPayrollEmployeeAddition.
            context = new HRMSNewEntities();

            var query = from p in context.Payroll_Employee_Addition
                        where p.FK_PYRL_ID == id
                        select p;
            return query.ToList();
        }

        public ICollection<Payroll_Employee_Addition> SelectAllPayrollEmployeeAdditionByEmpID(long id)
        {
            // Fresh context, then every addition line of the employee across payrolls.
            context = new HRMSNewEntities();

            var query = from p in context.Payroll_Employee_Addition
                        where p.FK_Emp_ID == id
                        select p;
            return query.ToList();
        }

        public ICollection<Payroll_Employee_Deduction> SelectAllPayrollEmployeeDeductionsByEmpID(long id)
        {
            // Fresh context, then every deduction line of the employee across payrolls.
            context = new HRMSNewEntities();

            var query = from p in context.Payroll_Employee_Deduction
                        where p.FK_Emp_ID == id
                        select p;
            return query.ToList();
        }

        public ICollection<Payroll_Employee_Deduction> SelectAllPayrollEmployeeDeduction(long id)
        {
            // Keeps the current context and also limits lines to deductions whose employee belongs
            // to the session organization.
            return context.Payroll_Employee_Deduction.Where(p => p.FK_PYRL_ID == id && p.Employee_Deduction.Employee.FK_Org_ID == SessionData.Organization_ID).ToList();
        }
    }
}
