/*
 * Declares the vacation form's report parameters as public fields and registers all of them in the
 * constructor, so the page can assign each Value before the report is rendered. Each Name is what
 * the report's layout expressions refer to, and each Description is the prompt text shown for it.
 */
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace EmployeePortal.Reports
{
    /// <summary>The vacation form that HR prints from the assign-vacation page: the employee's, contract's and vacation's values.</summary>
    public class RPT_VacationForm : XtraReport
    {
        /// <summary>
        /// None of these sets a Type, so each keeps the default type of Parameter; the caller must
        /// supply values the layout can print.
        /// </summary>
        public Parameter OrgName = new Parameter { Name = "OrgName", Description = "Organization" };
        public Parameter Emp_Name = new Parameter { Name = "Emp_Name", Description = "Employee" };
        public Parameter Emp_Code = new Parameter { Name = "Emp_Code", Description = "Employee code" };
        public Parameter Jop_TitleName = new Parameter { Name = "Jop_TitleName", Description = "Job title" };
        public Parameter Emp_FirstWorkDay = new Parameter { Name = "Emp_FirstWorkDay", Description = "First work day" };
        public Parameter Vac_ContractName = new Parameter { Name = "Vac_ContractName", Description = "Contract" };
        public Parameter Contract_StartDate = new Parameter { Name = "Contract_StartDate", Description = "Contract start" };
        public Parameter Contract_EndDate = new Parameter { Name = "Contract_EndDate", Description = "Contract end" };
        public Parameter Contract_Base_Salary = new Parameter { Name = "Contract_Base_Salary", Description = "Base salary" };
        public Parameter Contract_VacationDays = new Parameter { Name = "Contract_VacationDays", Description = "Contract vacation days" };
        /// <summary>
        /// These balances arrive already worked out; the report computes no day counts of its own.
        /// </summary>
        public Parameter Rest_Vac_Days = new Parameter { Name = "Rest_Vac_Days", Description = "Days left from earlier contracts" };
        public Parameter Rest_Vac_Balance = new Parameter { Name = "Rest_Vac_Balance", Description = "Remaining vacation balance" };
        public Parameter ActiveContract_EndDate = new Parameter { Name = "ActiveContract_EndDate", Description = "Active contract end" };
        public Parameter ActiveRest_Vac_Balance = new Parameter { Name = "ActiveRest_Vac_Balance", Description = "Active contract vacation balance" };
        public Parameter Vac_Type_Name = new Parameter { Name = "Vac_Type_Name", Description = "Vacation type" };
        public Parameter Vac_Step_Name = new Parameter { Name = "Vac_Step_Name", Description = "Vacation step" };
        public Parameter Vac_DateFrom = new Parameter { Name = "Vac_DateFrom", Description = "Vacation from" };
        public Parameter Vac_DateTo = new Parameter { Name = "Vac_DateTo", Description = "Vacation to" };
        public Parameter Vac_PeriodFrom = new Parameter { Name = "Vac_PeriodFrom", Description = "Period from" };
        public Parameter Vac_PeriodTo = new Parameter { Name = "Vac_PeriodTo", Description = "Period to" };
        public Parameter Vac_Actual_Date = new Parameter { Name = "Vac_Actual_Date", Description = "Actual date" };

        /// <summary>
        /// Field initialisers run before this body, so the array holds the 21 Parameter objects the
        /// fields refer to; assigning a new object to a field later would leave the old one
        /// registered.
        /// </summary>
        public RPT_VacationForm()
        {
            // A field left out of this list would still exist, but the report could not find it by
            // name, so a new parameter needs both a field and an entry here.
            Parameters.AddRange(new[] { OrgName, Emp_Name, Emp_Code, Jop_TitleName, Emp_FirstWorkDay, Vac_ContractName, Contract_StartDate,
                Contract_EndDate, Contract_Base_Salary, Contract_VacationDays, Rest_Vac_Days, Rest_Vac_Balance, ActiveContract_EndDate,
                ActiveRest_Vac_Balance, Vac_Type_Name, Vac_Step_Name, Vac_DateFrom, Vac_DateTo, Vac_PeriodFrom, Vac_PeriodTo, Vac_Actual_Date });
        }
    }
}
