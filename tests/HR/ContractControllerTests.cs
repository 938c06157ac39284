/*
 * Tests the HR contract controller against a fresh SQLite HR database. The constructor seeds one
 * employee with three active contracts, an annual deductible vacation type and a sick
 * non-deductible one, and four vacations. Each test reads or changes that seed through the
 * controller and checks the result against figures derived from it.
 */
using System;
using System.Data.Entity.Infrastructure;
using System.Linq;
using BusinessControllers;
using Xunit;

namespace Tests.HR
{
    public class ContractControllerTests
    {
        private readonly string db;

        public ContractControllerTests()
        {
            // CreateHr also opens a request whose session holds organization 1 and branch 1, the
            // same values the seeded employee row carries.
            db = TestDatabase.CreateHr();
            TestDatabase.Execute(db,
                "INSERT INTO Employee (Emp_ID, Emp_First_Name, Emp_Status, FK_Org_ID, FK_Branch_ID) VALUES (7, 'Sara', 1, 1, 1);" +
                "INSERT INTO Vacation_Type (Vac_Type_ID, Vac_Type_Name, Vac_Type_Status, Is_Deductible) VALUES (1, 'Annual', 1, 1), (2, 'Sick', 1, 0);" +
                "INSERT INTO Contract (Contract_ID, FK_Emp_ID, Contract_Status, Contract_VacationDays) VALUES (1, 7, 1, 30), (2, 7, 1, 21), (3, 7, 1, 25);" +
                "INSERT INTO Vacation (Vac_ID, FK_Emp_ID, Fk_Contract_ID, FK_Vac_Type_ID, Vac_Duration, Vac_Status, Is_Settelment) VALUES " +
                "(1, 7, 1, 1, 10, 1, 0), (2, 7, 1, 2, 5, 1, 0), (3, 7, 2, 1, 6, 1, 0), (4, 7, 2, 1, 4, 0, 0);");
        }

        [Fact]
        public void RestOfVacationBeforeAndWithTheContract()
        {
            var controller = new ContractController();
            // Contracts 1 and 2 give 51 days; 16 deductible days were taken on them (the sick leave and the cancelled one do not count).
            Assert.Equal(35, controller.SelectAllPrevContractByEmpIDForAddition(7, 3, false));
            // The flag adds the current contract's own 25 days to the 35 left from contracts 1 and
            // 2: 35 + 25 = 60.
            Assert.Equal(60, controller.SelectAllPrevContractByEmpIDForAddition(7, 3, true));
        }

        [Fact]
        public void VacationsOfTheContractThatWereSettled()
        {
            // Vacations 1 and 3 are both marked, but only vacation 1 belongs to contract 1, so the
            // query for contract 1 is expected to return it alone.
            TestDatabase.Execute(db, "INSERT INTO Employee_Evacuation (FK_Emp_ID, Fk_Vac_ID) VALUES (7, 1), (7, 3);");
            Assert.Equal(new long[] { 1 }, new ContractController().GetVacsInThisPeriod(1).Select(v => v.Vac_ID));
        }

        [Fact]
        public void SaveReportsAFailedWrite()
        {
            var controller = new ContractController();
            var contract = controller.SelectContractByID(2, 7);
            contract.Contract_Vac_Balance = 5;
            // The test relies on Update leaving the write to Save, so the row can be deleted
            // between the two calls.
            controller.Update(contract);
            // The contract is removed before the change is written.
            TestDatabase.Execute(db, "DELETE FROM Contract WHERE Contract_ID = 2");

            // Entity Framework finds no row to update and raises a concurrency exception, which
            // Save is expected to pass on to the caller.
            Assert.Throws<DbUpdateConcurrencyException>(() => controller.Save());
        }
    }
}
