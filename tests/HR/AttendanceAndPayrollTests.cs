/*
 * Runs the HR controllers for attendance, payroll, absence, shift assignment and domain lists
 * against a database that TestDatabase.CreateHr creates. The constructor seeds that database with
 * employees 7 and 8, two machines, a morning shift, five attendance rows and two payrolls with
 * their additions and deductions. Each test calls a controller and checks what it returns. Some
 * tests first add rows through TestDatabase.Execute, and one reads a value back through
 * TestDatabase.Scalar. The expected values follow from the seeded rows.
 */
using System;
using System.Linq;
using BusinessControllers;
using BusinessControllers.Controllers;
using Xunit;

namespace Tests.HR
{
    public class AttendanceAndPayrollTests
    {
        private readonly string db;

        public AttendanceAndPayrollTests()
        {
            // xUnit builds a new instance for every [Fact], so each test starts from a freshly
            // created and seeded database, and rows added by one test never reach another.
            db = TestDatabase.CreateHr();
            TestDatabase.Execute(db,
                "INSERT INTO Employee (Emp_ID, Emp_Code, Emp_First_Name, Emp_Middle_Name, Emp_Last_Name, Emp_Name_Ar, Emp_Status, FK_Org_ID, FK_Branch_ID) VALUES " +
                "(7, 'E7', 'Sara', 'M', 'Ali', 'Sara Ali', 1, 1, 1), (8, 'E8', 'Omar', 'K', 'Saleh', 'Omar Saleh', 1, 1, 1);" +
                "INSERT INTO Machine (Machine_ID, User_Machine_Name, Port) VALUES (1, 'Gate', 4370), (2, 'Store', 4370);" +
                "INSERT INTO Shift (Shift_ID, Shift_Name, Shift_StartTime, Shift_EndTime) VALUES (1, 'Morning', '08:00:00', '16:00:00');" +
                "INSERT INTO Attendance (FK_Emp_ID, Attend_Day, Attend_Check_In, Attend_Check_Out, FK_Machine_ID, FK_Shift_ID, FK_Branch_Id) VALUES " +
                "(7, '2026-12-01 00:00:00', '08:05:00', '16:10:00', 1, 1, 1), (7, '2026-12-02 00:00:00', '07:55:00', '15:30:00', 1, 1, 1), " +
                "(7, '2026-12-20 00:00:00', '08:00:00', '16:00:00', 1, 1, 1), (7, '2026-12-01 00:00:00', '09:00:00', '10:00:00', 2, 1, 1), " +
                "(8, '2026-12-01 00:00:00', '08:30:00', '16:30:00', 1, 1, 1);" +
                "INSERT INTO Addition_Type (Add_Type_ID, Add_Type_Name) VALUES (1, 'Housing');" +
                "INSERT INTO Employee_Addition (Emp_Add_ID, FK_Emp_ID, FK_Add_Type_ID) VALUES (1, 7, 1);" +
                "INSERT INTO Payroll (PYRL_ID, PYRL_Name, PYRL_Month, PYRL_Year, FK_Branch_ID, Actual_WorkDays) VALUES (1, 'Nov', 11, 2026, 1, 30), (2, 'Dec', 12, 2026, 1, 30);" +
                "INSERT INTO Payroll_Employee_Addition (FK_PYRL_ID, FK_Emp_ID, PYRL_Emp_Add_Amount, FK_Emp_Add_ID) VALUES (1, 7, 5000, NULL), (1, 7, 1200, 1), (2, 7, 5000, NULL), (1, 8, 4000, NULL);" +
                "INSERT INTO Payroll_Employee_Deduction (FK_PYRL_ID, FK_Emp_ID, PYRL_Emp_Ded_Amount) VALUES (1, 7, 300);");
        }

        [Fact]
        public void AttendanceLogOfOneMachineAndDateRange()
        {
            var log = new AttendanceController().SelectAttendanace(1, new DateTime(2026, 12, 1), new DateTime(2026, 12, 10), 7, 1).ToList();

            // Only two of the five seeded attendance rows are on machine 1, for employee 7 and
            // between Dec 1 and Dec 10: Dec 1 at 08:05–16:10 and Dec 2 at 07:55–15:30. The Dec 20
            // row, the machine 2 row and employee 8's row fall outside.
            Assert.Equal(2, log.Count);
            Assert.Equal(new TimeSpan(8, 5, 0), log[0].Attend_Check_In);
            Assert.Equal(new TimeSpan(15, 30, 0), log[1].Attend_Check_Out);
            Assert.Equal("Gate", log[0].User_Machine_Name);
            Assert.Equal("Morning", log[0].Shift_Name);
            // The expected value joins the first, middle and last names, not the stored
            // Emp_Name_Ar "Sara Ali", which the payslip check below expects as stored.
            Assert.Equal("Sara M Ali", log[0].Emp_Name_Ar);
        }

        [Fact]
        public void AllEmployeesWhenNoEmployeeIsGiven()
        {
            var log = new AttendanceController().SelectAttendanace(1, new DateTime(2026, 12, 1), new DateTime(2026, 12, 1), 0, 1).ToList();
            // Sara has two Dec 1 rows, but the machine 2 row is left out, so each code appears
            // once. The array comparison also fixes the order, E7 before E8.
            Assert.Equal(new[] { "E7", "E8" }, log.Select(a => a.Emp_Code));
        }

        [Fact]
        public void PayslipsOfAnEmployeeWithTheirSums()
        {
            var controller = new PayrollController();
            var slips = controller.SelectPayroll(7).OrderBy(p => p.PYRL_ID).ToList();

            Assert.Equal(new long[] { 1, 2 }, slips.Select(p => p.PYRL_ID));
            // 6200 is the sum of payroll 1's two additions for employee 7, 5000 and 1200. Payroll
            // 2's 5000 and employee 8's 4000 are not counted.
            Assert.Equal(6200m, slips[0].Sum_Of_Additions);
            Assert.Equal(300m, slips[0].Sum_Of_Deduction);
            Assert.Equal("Sara Ali", slips[0].Emp_Name_Ar);

            var additions = controller.SelectAllPayrollEmployeeAdditionCustom(1, 7).OrderBy(a => a.Amount).ToList();
            Assert.Equal("Housing", additions[0].AdditionType);
            // Ordered by amount, the 1200 row comes first and is linked to Emp_Add_ID 1, so its
            // type is Housing. The 5000 row has a NULL FK_Emp_Add_ID, so it has no type.
            Assert.Null(additions[1].AdditionType);
            Assert.Equal(300m, controller.SelectAllPayrollEmployeeDeductionByPYRLID(1).Single(d => d.FK_Emp_ID == 7).PYRL_Emp_Ded_Amount);
        }

        [Fact]
        public void OvertimeIsOneRowPerEmployeeOverTheBranchShifts()
        {
            // Sara works both shifts of branch 1 (+30 and +15 minutes). Omar, listed twice on the day shift, is +20;
            // his last day has no check-out yet.
            TestDatabase.Execute(db,
                "INSERT INTO Shift (Shift_ID, Shift_Name, Shift_StartTime, Shift_EndTime, FK_Branch_ID) VALUES (2, 'Day', '08:00:00', '16:00:00', 1), (3, 'Evening', '16:00:00', '20:00:00', 1);" +
                "INSERT INTO Shift_Employee (Fk_Shift_ID, FK_Emp_ID, Emp_Shift_Status) VALUES (2, 7, 1), (3, 7, 1), (2, 8, 0), (2, 8, 1);" +
                "INSERT INTO Attendance (FK_Emp_ID, Attend_Day, Attend_Check_In, Attend_Check_Out, FK_Shift_ID) VALUES " +
                "(7, '2027-01-04 00:00:00', '08:00:00', '16:30:00', 2), (7, '2027-01-04 00:00:00', '16:00:00', '20:15:00', 3), " +
                "(8, '2027-01-04 00:00:00', '08:00:00', '16:20:00', 2), (8, '2027-01-05 00:00:00', '08:00:00', NULL, 2);");
            var controller = new AbsenceController();

            // Sara's overtime is 30 + 15 = 45 minutes: 16:30 against the 16:00 end, and 20:15
            // against the 20:00 end. Omar's is 20 minutes, counted once despite his two
            // Shift_Employee rows, and his NULL check-out adds nothing.
            Assert.True(controller.CalculateOverTime(new DateTime(2027, 1, 1), new DateTime(2027, 1, 31), 1));
            var overtimes = controller.GetOverTimes(new DateTime(2027, 1, 1), new DateTime(2027, 1, 31), 1).OrderBy(o => o.FK_Emp_ID);
            // Each string is FK_Emp_ID and the overtime in minutes, joined by a colon. Ordering by
            // employee makes the comparison independent of row order.
            Assert.Equal(new[] { "7:45", "8:20" }, overtimes.Select(o => o.FK_Emp_ID + ":" + o.Emp_Overtime_OvTime));
        }

        [Fact]
        public void BranchPayrollTakesTheDetailsOfItsOwnEmployeesOnly()
        {
            // Sara holds a position in branch 1; Omar's is in branch 2. Both have an unpaid deduction and addition detail in December.
            TestDatabase.Execute(db,
                "INSERT INTO Branch_Department (Branch_Dept_ID, FK_Branch_ID) VALUES (1, 1), (2, 2);" +
                "INSERT INTO Employee_Position (FK_Emp_ID, FK_Branch_Dept_ID) VALUES (7, 1), (8, 2);" +
                "INSERT INTO Employee_Deduction (Emp_Ded_ID, FK_Emp_ID, Emp_Ded_Status, Emp_Ded_Start, Emp_Ded_End) VALUES " +
                "(1, 7, 1, '2026-12-01 00:00:00', '2026-12-31 00:00:00'), (2, 8, 1, '2026-12-01 00:00:00', '2026-12-31 00:00:00');" +
                "INSERT INTO Employee_Deduction_Detail (FK_Emp_Ded_ID, Emp_Ded_Det_Date, Emp_Ded_Det_Amount, Emp_Ded_Det_Payed) VALUES " +
                "(1, '2026-12-15 00:00:00', 100, 0), (2, '2026-12-15 00:00:00', 200, 0);" +
                "INSERT INTO Employee_Addition (Emp_Add_ID, FK_Emp_ID, Emp_Add_Status, Emp_Add_Start, Emp_Add_End) VALUES " +
                "(2, 7, 1, '2026-12-01 00:00:00', '2026-12-31 00:00:00'), (3, 8, 1, '2026-12-01 00:00:00', '2026-12-31 00:00:00');" +
                "INSERT INTO Employee_Addition_Detail (FK_Emp_Add_ID, Emp_Add_Det_Date, Emp_Add_Det_Amount, Emp_Add_Det_Payed) VALUES " +
                "(2, '2026-12-15 00:00:00', 300, 0), (3, '2026-12-15 00:00:00', 400, 0);");
            var controller = new PayrollController();
            string msg = null;

            // Payroll 2 belongs to branch 1, and msg is passed as the failure text, so a false
            // result shows the controller's message.
            Assert.True(controller.CalculatePayroll(2, ref msg), msg);
            // Only Sara's position is in a department of branch 1, so only her 100 deduction
            // detail enters payroll 2. Omar's 200 stays out.
            Assert.Equal(new long?[] { 7 }, controller.SelectAllPayrollEmployeeDeductionByPYRLID(2).Select(d => d.FK_Emp_ID));
            // The filter on FK_Emp_Add_ID skips the seeded 5000 addition of payroll 2, whose link
            // is NULL. Distinct allows several detail rows for the same employee.
            Assert.Equal(new long?[] { 7 }, controller.SelectAllPayrollEmployeeAddition(2).Where(a => a.FK_Emp_Add_ID != null).Select(a => a.FK_Emp_ID).Distinct());
        }

        [Fact]
        public void ShiftAssignmentAddedBeforeASearchIsSaved()
        {
            var controller = new ShiftEmployeeController();
            controller.Add(new DataLayer.Shift_Employee { Fk_Shift_ID = 1, FK_Emp_ID = 8, Emp_Shift_Status = true });
            // The Search call between Add and Save must not drop the pending assignment. The seed
            // has no Shift_Employee rows, so the row read back can only be this one.
            controller.Search(1);
            controller.Save();

            // Convert.ToInt64 makes the check independent of the integer type that Scalar returns.
            Assert.Equal(8, Convert.ToInt64(TestDatabase.Scalar(db, "SELECT FK_Emp_ID FROM Shift_Employee WHERE Fk_Shift_ID = 1")));
        }

        [Fact]
        public void DomainLists()
        {
            TestDatabase.Execute(db,
                "INSERT INTO Nationality (Nat_ID, Nat_Name) VALUES (1, 'Saudi'), (2, 'Egyptian');" +
                "INSERT INTO Vacation_Type (Vac_Type_ID, Vac_Type_Name, Is_Deductible) VALUES (1, 'Annual', 1);" +
                "INSERT INTO Warning_Type (War_Type_ID, War_Type_Name) VALUES (1, 'Late');");
            var domain = new DomainController();
            Assert.Equal(2, domain.SelectAllNationality().Count);
            Assert.Equal("Annual", domain.SelectAllVacationType().Single().Vac_Type_Name);
            // The Annual type is seeded with Is_Deductible 1, which must read as true.
            Assert.True(domain.CheckVactionType_IsDeductible(1));
            Assert.Equal("Late", domain.SelectAllWarning_Type().Single().War_Type_Name);
        }
    }
}
