/*
 * Lets the employee identified by SessionData.Employee_ID list, add, edit and delete their
 * complaints. State across requests lives in Session: "employee_Complaint" holds the record being
 * edited, and "toEdit" decides whether Save updates it or inserts it. On first load, the page
 * enters edit mode only when an ID query value and a stored record are both present. Edit links
 * load a record into Session and the text boxes. Save copies the text boxes into that record and
 * then redirects through a client script that passes the record's ID.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BusinessControllers;
using HRMS_CMS;
using DataLayer;
using HRMS.Common.CommonClasses;

namespace EmployeePortal.HR
{
    public partial class PG_EmployeeComplaints : System.Web.UI.Page
    {
        private readonly PortalLocalization _PortalLocalization = new PortalLocalization();
        private EmployeeController employeeController = new EmployeeController();
        private Employee_Complaint employee_Complaint;
        bool toEdit;


        /// <summary>
        /// Applies the portal's culture before the base page processes culture. This override runs
        /// before controls load.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }

        private void LoadFunction()
        {
            CheckIfToEdit();
            FillComplaintsGridView(Convert.ToInt32(SessionData.Employee_ID));
            // The toEdit field is lost after each request, so the decision is copied into Session
            // for later postbacks, where SaveComplaints reads it.
            Session["toEdit"] = toEdit;
        }

        private void FillComplaintsGridView(int id)
        {
            GridView_Complaint.DataSource = null;
            GridView_Complaint.DataSource = employeeController.SelectAllComplaint(id);
            GridView_Complaint.DataBind();
        }

        private void BindComplaints()
        {
            employee_Complaint = (Employee_Complaint)Session["employee_Complaint"];
            // If no record is stored, a new empty complaint is stored instead, and the text boxes
            // take its default title and message.
            Session["employee_Complaint"] = (Employee_Complaint)Session["employee_Complaint"] ?? (new DataLayer.Employee_Complaint());

            TextBoxTitle.Text = ((Employee_Complaint)Session["employee_Complaint"]).Emp_Comp_Title;
            TextBox_Body.Text = ((Employee_Complaint)Session["employee_Complaint"]).Emp_Comp_Message;
        }

        private void BuildComplaints()
        {
            // Reuses the record in Session when there is one, so an edit changes the loaded entity
            // rather than creating a new one.
            Session["employee_Complaint"] = (Employee_Complaint)Session["employee_Complaint"] ?? (new DataLayer.Employee_Complaint());

            ((Employee_Complaint)Session["employee_Complaint"]).FK_Emp_ID = SessionData.Employee_ID;
            ((Employee_Complaint)Session["employee_Complaint"]).Emp_Comp_Title = TextBoxTitle.Text;
            ((Employee_Complaint)Session["employee_Complaint"]).Emp_Comp_Message = TextBox_Body.Text;

            // The complaint date is set only when there is no ID in the query string, so editing
            // keeps the original date. The status is set to true on every build.
            if (Request.QueryString["ID"] == null)
            {
                ((Employee_Complaint)Session["employee_Complaint"]).Emp_Comp_Date = DateTime.Now.Date;
            }
            ((Employee_Complaint)Session["employee_Complaint"]).Emp_Comp_Status = true;


        }

        private void AddNewComplaints()
        {
            BuildComplaints();
            employeeController.AddComplaint((Employee_Complaint)Session["employee_Complaint"]);
            employeeController.Save();
            // The redirect puts Emp_Comp_ID into the ID query value. Because the Session record is
            // still set, CheckIfToEdit then switches the reloaded page into edit mode.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('تم الحفظ بنجاح');window.location ='PG_EmployeeComplaints.aspx?ID=" + ((Employee_Complaint)Session["employee_Complaint"]).Emp_Comp_ID.ToString() + "';", true);
            Session["toEdit"] = false;
        }

        private void UpdateComplaints()
        {
            BuildComplaints();
            employeeController.UpdateComplaint((Employee_Complaint)Session["employee_Complaint"]);
            employeeController.Save();
            ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('تم التعديل بنجاح');window.location ='PG_EmployeeComplaints.aspx?ID=" + ((Employee_Complaint)Session["employee_Complaint"]).Emp_Comp_ID.ToString() + "';", true);
        }

        private void CheckIfToEdit()
        {
            // Both conditions are required. An ID in the URL with no stored record clears Session
            // and stays in add mode.
            if (Request.QueryString["ID"] != null && Session["employee_Complaint"] != null)
            {
                toEdit = true;
                BindComplaints();
            }
            else
            {
                Session["employee_Complaint"] = null;
            }
        }

        private void SaveComplaints()
        {
            // Convert.ToBoolean on a missing Session value gives false, so an unset flag leads to
            // an insert.
            if (Convert.ToBoolean(Session["toEdit"]))
            {
                UpdateComplaints();
            }
            else
            {
                AddNewComplaints();
            }
        }

        private void DeleteComplaints(int id)
        {
            employeeController.DeleteComplaint(id);
            employeeController.Save();
        }

        private void selectComplaints(int id)
        {

            Session["employee_Complaint"] = employeeController.SelectComplaintById(id);

        }


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadFunction();
            }
        }
        protected void LinkButton_delete_Click(object sender, EventArgs e)
        {
            LinkButton LinkButton_delete = (sender as LinkButton);

            int id = Convert.ToInt32(LinkButton_delete.CommandArgument);
            // An argument of 0 is ignored. A non-numeric argument makes Convert.ToInt32 throw.
            if (id != 0)
            {
                DeleteComplaints(id);
                FillComplaintsGridView(Convert.ToInt32(SessionData.Employee_ID));
            }
        }

        protected void LinkButton_Edit_Click(object sender, EventArgs e)
        {

            LinkButton LinkButton_Edit_Click = (sender as LinkButton);

            int id = Convert.ToInt32(LinkButton_Edit_Click.CommandArgument);
            if (id != 0)
            {
                selectComplaints(id);
                BindComplaints();
                Session["toEdit"] = true;
            }
        }
        protected void LinkButton_Save_Click(object sender, EventArgs e)
        {
            SaveComplaints();
        }
        protected void LinkButton_New_Click(object sender, EventArgs e)
        {
           // Redirects to the page with no ID, so CheckIfToEdit clears the stored record and the
           // form starts empty.
           Response.Redirect("PG_EmployeeComplaints.aspx");
        }
        protected void GridView_Complaint_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The grid must be rebound after its page index changes, or the new page shows no
            // data.
            GridView_Complaint.PageIndex = e.NewPageIndex;
            FillComplaintsGridView(Convert.ToInt32(SessionData.Employee_ID));
        }
   }
}
