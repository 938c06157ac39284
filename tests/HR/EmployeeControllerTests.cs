using System;
using BusinessControllers;
using HRMS.Common.CommonClasses;
using Xunit;

namespace Tests.HR
{
    public class EmployeeControllerTests
    {
        private readonly string db;

        public EmployeeControllerTests()
        {
            db = TestDatabase.Create("hrms.db", "002_DataLayer/Model/hrms-schema.sql");
            TestDatabase.NewRequest();
            SessionData.Organization_ID = 1;
            SessionData.Branch_ID = 1;
            TestDatabase.Execute(db,
                "INSERT INTO Nationality (Nat_ID, Nat_Name) VALUES (1, 'Saudi');" +
                "INSERT INTO Employee (Emp_ID, Emp_Code, Emp_First_Name, Emp_Last_Name, Emp_Status, FK_Org_ID, FK_Branch_ID, FK_UserID, FK_Emp_Nationality_ID) VALUES (7, 'E7', 'Sara', 'Ali', 1, 1, 1, 3, 1);");
        }

        [Fact]
        public void SelectsTheEmployeeOfASecurityUserWithNationality()
        {
            var employee = new EmployeeController().SelectBySecurityUserID(3);
            Assert.Equal(7, employee.Emp_ID);
            Assert.Equal("Saudi", employee.Nationality.Nat_Name);
        }
    }
}
