/*
 * Tests the HR employee controller against a fresh SQLite HR database. The seed is one employee,
 * the lookup rows that employee points at (nationality, marital status, academic grade, contact
 * and position), an active and an inactive contract, and one deductible annual vacation. The tests
 * cover finding the employee by security user, reaching its related rows, working out the next
 * employee code, and computing the vacation balance from the active contract and deductible
 * vacations.
 */
using System.Linq;
using BusinessControllers;
using Xunit;

namespace Tests.HR
{
    public class EmployeeControllerTests
    {
        private readonly string db;

        public EmployeeControllerTests()
        {
            db = TestDatabase.CreateHr();
            TestDatabase.Execute(db,
                "INSERT INTO Nationality (Nat_ID, Nat_Name) VALUES (1, 'Saudi');" +
                "INSERT INTO Marital_Status (Mari_Stat_ID, Mari_Stat_Name) VALUES (2, 'Married');" +
                "INSERT INTO Academic_Grade (Academic_Grade_ID, Academic_Grade_Name) VALUES (3, 'Bachelor');" +
                "INSERT INTO Employee (Emp_ID, Emp_Code, Emp_First_Name, Emp_Last_Name, Emp_Status, FK_Org_ID, FK_Branch_ID, FK_UserID, " +
                "FK_Emp_Nationality_ID, FK_Marital_Status, FK_Emp_Academic_Grade_ID) VALUES (7, 'E7', 'Sara', 'Ali', 1, 1, 1, 3, 1, 2, 3);" +
                "INSERT INTO Contact_Type (Contact_Type_ID, Contact_Type_Name) VALUES (3, 'Mobile');" +
                "INSERT INTO Employee_Contact (FK_Emp_ID, FK_Contact_Type_ID, Emp_Contact_Contact, Emp_Contact_Status) VALUES (7, 3, '0500000007', 1);" +
                "INSERT INTO Position (Position_ID, Position_Name) VALUES (4, 'Accountant');" +
                "INSERT INTO Employee_Position (FK_Emp_ID, FK_Position_ID, Emp_Position_IsActive, Emp_Position_Status) VALUES (7, 4, 1, 1);" +
                "INSERT INTO Vacation_Type (Vac_Type_ID, Vac_Type_Name, Is_Deductible) VALUES (1, 'Annual', 1);" +
                "INSERT INTO Contract (Contract_ID, FK_Emp_ID, Contract_Status, Contract_VacationDays) VALUES (1, 7, 1, 30), (2, 7, 0, 21);" +
                "INSERT INTO Vacation (FK_Emp_ID, Fk_Contract_ID, FK_Vac_Type_ID, Vac_Duration, Vac_Status, Is_Settelment) VALUES (7, 1, 1, 12, 1, 0);");
        }

        [Fact]
        public void SelectsTheEmployeeOfASecurityUser()
        {
            // The seeded employee has FK_UserID 3. No employee has user 4, so the second lookup is
            // expected to give null rather than throw.
            Assert.Equal(7, new EmployeeController().SelectBySecurityUserID(3).Emp_ID);
            Assert.Null(new EmployeeController().SelectBySecurityUserID(4));
        }

        [Fact]
        public void SelectByIdLoadsTheNavigations()
        {
            // Each assertion below goes through a navigation property, so the test expects these
            // related rows to be reachable from the returned employee.
            var employee = new EmployeeController().SelectByID(7);
            Assert.Equal("Saudi", employee.Nationality.Nat_Name);
            Assert.Equal("Married", employee.Marital_Status.Mari_Stat_Name);
            Assert.Equal("Bachelor", employee.Academic_Grade.Academic_Grade_Name);
            Assert.Equal("0500000007", employee.Employee_Contact.Single().Emp_Contact_Contact);
            Assert.Equal("Accountant", employee.Employee_Position.Single().Position.Position_Name);
        }

        [Fact]
        public void NextEmployeeCodeFollowsTheLargestNumber()
        {
            // The expected emp-11 shows that 10 must count as larger than 9. A plain text
            // comparison of the codes would rank emp-9 above emp-10.
            TestDatabase.Execute(db, "INSERT INTO Employee (Emp_ID, Emp_Code, FK_Org_ID) VALUES (9, 'emp-9', 1), (10, 'emp-10', 1);");
            Assert.Equal("emp-11", new EmployeeController().GetEmployeeCode());
        }

        [Fact]
        public void VacationBalanceCountsActiveContractsAndDeductibleVacations()
        {
            // Only contract 1 is active, so the contracts give 30 days. The one deductible
            // vacation takes 12, leaving 30 - 12 = 18. Contract 2's 21 days are left out because
            // its status is 0.
            var balance = new EmployeeController().GETVacationBalanceByEmployee_New(7);
            Assert.Equal(30, balance.CountractsVacCount);
            Assert.Equal(12, balance.VacationDays);
            Assert.Equal(18, balance.restvac);
        }
    }
}
