/*
 * Builds a notification grid for the employee in the session and colours document-expiry cells by
 * how close each date is. Page_Load calls LoadGrid only on the first request. LoadGrid reads a
 * warning window in days from organization setting 12 and binds the employees returned for the
 * session ID. It then walks the bound rows and parses each label's text back into a date. A join
 * date that the first loop keeps in ViewState is written into column 6 of every row by the second
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using DataLayer;
using BusinessControllers;
using AjaxControlToolkit;
using Telerik.Web.UI;
using BusinessControllers.Controllers;
using SecurityModule;
using HRMS.BusinessControllers;
using HRMS_CMS;
using HRMS.Common;
using CommonClasses = HRMS.Common.CommonClasses;
namespace EmployeePortal.HR
{
    public partial class PG_EmployeeNotifications : System.Web.UI.Page
    {
        private readonly PortalLocalization _PortalLocalization = new PortalLocalization();
        /// <summary>
        /// ASP.NET calls this before Page_Load, so the localization helper's culture setup is in
        /// place before any label text below is parsed as a date.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }
        EmployeeController employeeController = new EmployeeController();
        OrganizationSettingsController organizationSettingsController = new OrganizationSettingsController();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is built and coloured only on the first request; postbacks do not rebuild
            // or recolour it.
            if (!IsPostBack)
            {
                //Page-Functions
                LoadFunctions();
            }
        }
        private void LoadFunctions()
        {
            LoadGrid();

        }
        private void LoadGrid()
        {
            if (organizationSettingsController.SelectByID(11) != null)
            {
                int Days11 = Convert.ToInt32(organizationSettingsController.SelectByID(11).Branch_Sett_Value);
            }
            // Setting 12 is the warning window in days. For example, a value of 30 marks any
            // document that expires within the next 30 days.
            int Days12 = Convert.ToInt32(organizationSettingsController.SelectByID(12).Branch_Sett_Value);
            GridView_Notification.DataSource = null;
            ICollection<Employee> ListOfEmployee = employeeController.SelectByEmpID(CommonClasses.SessionData.Employee_ID);
            foreach (Employee item in ListOfEmployee)
            {
                // Only employees flagged as under testing who have at least one position supply a
                // join date. It is taken from the first position whose FK_Emp_ID matches, and a
                // later matching employee overwrites an earlier one in ViewState.
                if (item.Emp_IsUnderTesting == true)
                {
                    if (item.Employee_Position.Count > 0)
                    {
                        DateTime? MedQueVSdate = item.Employee_Position.FirstOrDefault(p => p.FK_Emp_ID == item.Emp_ID).Emp_Position_JoinDate;

                        if (MedQueVSdate != null)
                        {
                            ViewState["JoinDate"] = MedQueVSdate;
                        }
                    }
                }
                
            }
            GridView_Notification.DataSource = ListOfEmployee;
            GridView_Notification.DataBind();
            // Dates are read back from the labels of each bound row. The checks therefore depend
            // on the text format the markup writes and on Convert.ToDateTime parsing that text
            // under the current culture.
            for (int i = 0; i < GridView_Notification.Rows.Count; i++)
            {
                if (((Label)GridView_Notification.Rows[i].FindControl("Label_Passport")).Text != string.Empty)
                {
                    DateTime PassportDate = Convert.ToDateTime(((Label)GridView_Notification.Rows[i].FindControl("Label_Passport")).Text);
                    // TimeSpan.Days truncates toward zero. With Days12 = 30, an expiry 10.9 days
                    // ahead gives 10 and is marked info. An expiry 5 days past gives -5, which
                    // also passes this test, and the next check then replaces info with danger, so
                    // that check must stay second.
                    if ((PassportDate - System.DateTime.Now).Days <= Days12)
                    {
                        GridView_Notification.Rows[i].Cells[1].CssClass = "info";
                    }
                    if (PassportDate < System.DateTime.Now)
                    {
                        GridView_Notification.Rows[i].Cells[1].CssClass = "danger";
                    }
                }
                // Cells 2 to 5 repeat the passport rule for the driving-licence, iqama, visa and
                // doctor-licence dates, each in its own column.
                if (((Label)GridView_Notification.Rows[i].FindControl("Label_DrivingLicense")).Text != string.Empty)
                {
                    DateTime driverDate = Convert.ToDateTime(((Label)GridView_Notification.Rows[i].FindControl("Label_DrivingLicense")).Text);
                    if (((driverDate - System.DateTime.Now).Days <= Days12))
                    {
                        GridView_Notification.Rows[i].Cells[2].CssClass = "info";
                    }
                    if (driverDate < System.DateTime.Now)
                    {
                        GridView_Notification.Rows[i].Cells[2].CssClass = "danger";
                    }
                }
                if (((Label)GridView_Notification.Rows[i].FindControl("Label_IqamaDate")).Text != string.Empty)
                {
                    DateTime ContractDate = Convert.ToDateTime(((Label)GridView_Notification.Rows[i].FindControl("Label_IqamaDate")).Text);
                    if (((ContractDate - System.DateTime.Now).Days <= Days12))
                    {
                        GridView_Notification.Rows[i].Cells[3].CssClass = "info";
                    }
                    if (ContractDate < System.DateTime.Now)
                    {
                        GridView_Notification.Rows[i].Cells[3].CssClass = "danger";
                    }

                    //VisaDate
                    if (((Label)GridView_Notification.Rows[i].FindControl("Label_VisaDate")).Text != string.Empty)
                    {
                        // The visa and doctor-licence checks sit inside the iqama block, so they
                        // run only when Label_IqamaDate has text.
                        DateTime MedAssessmentDate = Convert.ToDateTime(((Label)GridView_Notification.Rows[i].FindControl("Label_VisaDate")).Text);
                        if (((MedAssessmentDate - System.DateTime.Now).Days <= Days12))
                        {
                            GridView_Notification.Rows[i].Cells[4].CssClass = "info";
                        }
                        if (MedAssessmentDate < System.DateTime.Now)
                        {
                            GridView_Notification.Rows[i].Cells[4].CssClass = "danger";
                        }
                    }
                    //MedPractsNo
                    if (((Label)GridView_Notification.Rows[i].FindControl("Label_DoctorLicExpireDate")).Text != string.Empty)
                    {
                        DateTime MedQueVSdate = Convert.ToDateTime(((Label)GridView_Notification.Rows[i].FindControl("Label_DoctorLicExpireDate")).Text);
                        if (((MedQueVSdate - System.DateTime.Now).Days <= Days12))
                        {
                            GridView_Notification.Rows[i].Cells[5].CssClass = "info";
                        }
                        if (MedQueVSdate < System.DateTime.Now)
                        {
                            GridView_Notification.Rows[i].Cells[5].CssClass = "danger";
                        }
                    }

                }
                // Cell 6 of every row gets the same stored join date in its default string form,
                // replacing whatever the binding put there.
                if (ViewState["JoinDate"] != null)
                {
                    string tstr = (Convert.ToString(ViewState["JoinDate"]));
                    GridView_Notification.Rows[i].Cells[6].Text = tstr;
                }
            }
        }
    }
}
