/*
 * Lets an HR user record, edit, list and delete warnings issued to employees. One Employee_Warning
 * held in Session["employee_Warning"] is the working record: BindWarning copies it into the form,
 * BuildWarnings copies the form back into it, and Add or Update persist it through
 * WarningController before Save. ViewState["toEdit"] decides which of the two a save takes. It is
 * set by an ID query string, the grid's Edit button or a completed add, and cleared by New. The
 * grid is refilled from SelectAllWarning with the signed-in employee's ID after every save,
 * delete, edit selection and page switch.
 */
using DataLayer;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using BusinessControllers;
using BusinessControllers.Controllers;
using EmployeePortal.HR.UserControl;
using HRMS.Common;
using CommonClasses = HRMS.Common.CommonClasses;
using HRMS_CMS;

namespace EmployeePortal.HR
{
    public partial class PG_EmployeeWarning : System.Web.UI.Page
    {
        #region//Atributes
        readonly PortalLocalization _PortalLocalization = new PortalLocalization();
        EmployeeController employeeController = new EmployeeController();
        DomainController domainController = new DomainController();
        WarningController warningController = new WarningController();
        Employee_Warning employee_Warning;
        bool toEdit;
        #endregion
        /// <summary>
        /// Culture is set through PortalLocalization before the base call, because the culture must
        /// be in place before the page's controls load their text.
        /// </summary>
        protected override void InitializeCulture()
        {
            /*
             * Reset Localization 
             */
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }
        #region//All Methoded
        private void LoadFunction()
        {
            // Clears any warning left in session by an earlier visit, so the page starts from an
            // empty record unless CheckIfToEdit loads one from the ID query string.
            Session["employee_Warning"] = null;
            CheckIfToEdit();
            FillWarningsGridView(Convert.ToInt32(CommonClasses.SessionData.Employee_ID));

            // Emp_ID becomes each item's value, and BuildWarnings reads that value back as the
            // warning's employee key.
            FillDDl(DropDownList_Employees, employeeController.SelectAllEmps(), "Emp_ID", "Emp_Name");
            FillWarningTypeDDL();
        }

        /// <summary>
        /// Binds any list source to DDL, using valuefield as the posted value and TxtFiled as the
        /// shown text.
        /// </summary>
        private void FillDDl(DropDownList DDL, object datasource, string valuefield, string TxtFiled)
        {
            DDL.DataSource = null;
            DDL.DataSource = datasource;
            DDL.DataValueField = valuefield;
            DDL.DataTextField = TxtFiled;
            DDL.DataBind();
        }

        private void FillWarningsGridView(int id)
        {
            GridView_Warning.DataSource = null;
            GridView_Warning.DataSource = warningController.SelectAllWarning(id);
            GridView_Warning.DataBind();
        }
        private void FillWarningTypeDDL()
        {
            // War_Type_ID is the item value, and BuildWarnings reads it back as an Int32 type key.
            DropDownList_Warning_Type.DataSource = domainController.SelectAllWarning_Type();
            DropDownList_Warning_Type.DataTextField = "War_Type_Name";
            DropDownList_Warning_Type.DataValueField = "War_Type_ID";
            DropDownList_Warning_Type.DataBind();
        }
        private void BindWarning()
        {
            // Uses the session warning if there is one and otherwise stores a fresh empty one, so
            // the form shows blank fields instead of failing on a null.
            Session["employee_Warning"] = ((Employee_Warning)Session["employee_Warning"] == null) ? new Employee_Warning() : Session["employee_Warning"];
            TextBoxTitle.Text = ((Employee_Warning)Session["employee_Warning"]).Emp_Warn_Title;
            TextBox_Body.Text = ((Employee_Warning)Session["employee_Warning"]).Emp_Warn_Message;
            // FK_Emp_ID is nullable, and a null or 0 fails the > 0 test, so the dropdown keeps its
            // current choice unless a positive key is stored.
            if (((Employee_Warning)Session["employee_Warning"]).FK_Emp_ID > 0 && ((Employee_Warning)Session["employee_Warning"]).FK_Emp_ID != null)
            {
                DropDownList_Employees.SelectedValue = Convert.ToString(((Employee_Warning)Session["employee_Warning"]).FK_Emp_ID);
            }
            if (((Employee_Warning)Session["employee_Warning"]).FK_War_Type_ID > 0 && ((Employee_Warning)Session["employee_Warning"]).FK_War_Type_ID != null)
            {
                DropDownList_Warning_Type.SelectedValue = Convert.ToString(((Employee_Warning)Session["employee_Warning"]).FK_War_Type_ID);

            }

        }
        private void BuildWarnings()
        {
            // Each following line casts and changes this same session object, so fields that are
            // not on the form, such as the Emp_Warn_ID of a loaded warning, carry through to
            // Update.
            Session["employee_Warning"] = ((Employee_Warning)Session["employee_Warning"] == null) ? new Employee_Warning() : Session["employee_Warning"];
            ((Employee_Warning)Session["employee_Warning"]).FK_Creator_ID = CommonClasses.SessionData.Employee_ID;
            ((Employee_Warning)Session["employee_Warning"]).Emp_Warn_Title = TextBoxTitle.Text;
            ((Employee_Warning)Session["employee_Warning"]).Emp_Warn_Message = TextBox_Body.Text;
            ((Employee_Warning)Session["employee_Warning"]).FK_Emp_ID = Convert.ToInt64(DropDownList_Employees.SelectedValue);
            // The date is stamped with today only when the page was not opened with an ID query
            // string. A warning loaded that way keeps its stored date.
            if (Request.QueryString["ID"] == null)
            {
                ((Employee_Warning)Session["employee_Warning"]).Emp_Warn_Date = DateTime.Now.Date;
            }
            ((Employee_Warning)Session["employee_Warning"]).Emp_Warn_Status = true;
            ((Employee_Warning)Session["employee_Warning"]).FK_War_Type_ID = Convert.ToInt32(DropDownList_Warning_Type.SelectedValue);

        }
        private void AddNewWarnings()
        {
            BuildWarnings();
            try
            {
                warningController.Add(((Employee_Warning)Session["employee_Warning"]));
                warningController.Save();
                // Success and failure are reported only through a client alert registered under
                // the key alert, and the exception is not rethrown.
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('تم الحفظ بنجاح');", true);
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert(' حدث خطا اثناء الحفظ ');", true);
            }
            // With toEdit set, a further Save on the same form goes through UpdateWarnings with
            // the same session object instead of adding a second record.
            this.ViewState["toEdit"] = true;
        }
        private void UpdateWarnings()
        {
            BuildWarnings();
            try
            {
                warningController.Update(((Employee_Warning)Session["employee_Warning"]));
                warningController.Save();
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('تم التعديل بنجاح');", true);
            }
            catch (Exception ex)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('  حدث خطا اثناء التعديل');", true);
            }

        }
        private void CheckIfToEdit()
        {
            // An ID in the query string means the page was opened to edit that warning.
            if (Request.QueryString["ID"] != null)//null =new ,عرض للتعديل
            {
                this.ViewState["toEdit"] = true;
                // The ID is compared as text with each Emp_Warn_ID among the signed-in employee's
                // warnings, so only a warning from that list is loaded. A null result makes
                // BindWarning start from an empty object.
                Session["employee_Warning"] = warningController.SelectAllWarning(Convert.ToInt32(CommonClasses.SessionData.Employee_ID)).Find(w => w.Emp_Warn_ID.ToString() == Request.QueryString["ID"]);
                BindWarning();
            }
        }
        private void SaveWarnings()
        {
            // Convert.ToBoolean turns a missing ViewState entry into false, so a save adds a new
            // warning unless toEdit was set.
            if (Convert.ToBoolean(this.ViewState["toEdit"]))
            {
                UpdateWarnings();
            }
            else
            {
                AddNewWarnings();
            }
            FillWarningsGridView(Convert.ToInt32(CommonClasses.SessionData.Employee_ID));
        }
        private void DeleteWarnings(int id)
        {

            warningController.DeleteWarning(id);
            warningController.Save();

        }
        private void selectWarnings(int id)
        {
            // Replaces the working record in session, and the caller's BindWarning then shows it.
            Session["employee_Warning"] = warningController.SelectByID(id);
        }
        private void PagingWorningPage(GridViewPageEventArgs e)
        {
            // The page index is set before rebinding, because the grid's data source is not kept
            // between postbacks.
            GridView_Warning.PageIndex = e.NewPageIndex;
            FillWarningsGridView(Convert.ToInt32(CommonClasses.SessionData.Employee_ID));
        }

        #endregion
        #region//Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request, and postbacks rely on the controls' kept
            // state.
            if (!IsPostBack)
            {
                LoadFunction();
            }
        }


        protected void LinkButton_delete_Click(object sender, EventArgs e)
        {
            LinkButton lk = sender as LinkButton;
            // A CommandArgument of 0 is ignored, so no delete is attempted without a key.
            int id = Convert.ToInt32(lk.CommandArgument);
            if (id == 0)
            {
                return;
            }
            else
            {
                DeleteWarnings(id);
                FillWarningsGridView(Convert.ToInt32(CommonClasses.SessionData.Employee_ID));
            }
        }
        protected void LinkButton_Edit_Click(object sender, EventArgs e)
        {
            LinkButton lk = sender as LinkButton;
            int id = Convert.ToInt32(lk.CommandArgument);
            if (id == 0)
            {
                return;
            }
            else
            {
                selectWarnings(id);
                BindWarning();
                // Marks the form as editing, so the next Save updates the selected warning.
                this.ViewState["toEdit"] = true;
                FillWarningsGridView(Convert.ToInt32(CommonClasses.SessionData.Employee_ID));
            }
        }
        protected void LinkButton_Save_Click(object sender, EventArgs e)
        {
            SaveWarnings();
        }
        protected void GridView_Warning_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            PagingWorningPage(e);
        }

        #endregion

        protected void LinkButton_New_Click(object sender, EventArgs e)
        {
            ClearControls();
        }

        private void ClearControls()
        {
            // Resets both lists to their first item. Clearing toEdit and the session record makes
            // the next Save add a new warning.
            DropDownList_Employees.SelectedIndex = 0;

            DropDownList_Warning_Type.SelectedIndex = 0;

            TextBoxTitle.Text = string.Empty;

            TextBox_Body.Text = string.Empty;
            this.ViewState["toEdit"] = false;
            Session["employee_Warning"] = null;
        }
    }
}
