/*
 * Shows the signed-in employee's vacation balance, allowed vacation days and a grid of vacation
 * records. The data is loaded again on every request, postbacks included.
 */
using BusinessControllers;
using DataLayer;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EmployeePortal.HR
{
    public partial class Queries : System.Web.UI.Page
    {
        #region Properties
        private Employee _employee;
        #endregion

        #region Page Bindings
        protected void Page_Load(object sender, EventArgs e)
        {
            Load_VacationGrid();
        }
        #endregion

        #region Helping Method

        
        #region Vacation

        #region GridView Date
        private void Load_VacationGrid()
        {
            // Falls back to an empty Employee when the session has no employee id, so the two text
            // boxes show the defaults of an empty Employee.
            _employee = _employee ?? new Employee();
            if (HRMS.Common.CommonClasses.SessionData.Employee_ID != null)
                _employee = employeeController.SelectByID((long)HRMS.Common.CommonClasses.SessionData.Employee_ID);

            VacationBalance_Txt.Text = _employee.Emp_Vac_Balance.ToString();
            VacationDays_Txt.Text = _employee.Emp_VacationDays.ToString();

            // The grid is filled from SelectAllVacation with no filter applied here.
            Grv_VacationDetails.DataSource = employeeController.SelectAllVacation();
            Grv_VacationDetails.DataBind();
        }
        #endregion

        #endregion
#endregion

        #region Controllers
        private EmployeeController employeeController = new EmployeeController();
        private BusinessControllers.Controllers.OrganizationSettingsController organizationSettingsController = new BusinessControllers.Controllers.OrganizationSettingsController();
        #endregion
    }
}
