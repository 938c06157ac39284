/*
 * Records, edits, deletes and prints employee vacations tied to a contract, tracking travel
 * tickets and vacation balances, and also records return-to-work dates and uploads attachments.
 * Choosing an employee fills the contract list, preselects a contract and fills the ticket and
 * balance boxes; Period_Txt_TextChanged then derives the end date and duration.
 * LinkButton_Save_Click calls BuildVacation to validate the form into the shared vacation field,
 * then adds or updates it; ViewState["VacationId"], set by the grid's edit link, marks an edit.
 * Most messages go through ShowNotification, which shows English or Arabic text chosen from the
 * Culture cookie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;

using BusinessControllers;
using BusinessControllers.Controllers;
using DataLayer;
using System.Web.Configuration;
using System.Data;
using System.Configuration;
using SecurityModule;
using SecurityModule.BusinessClasses;
using System.Globalization;

using System.IO;
using System.Net;
using System.Web.Services;
using DevExpress.XtraReports.UI;
using HRMS.Common.CommonClasses;
using Helper = SecurityModule.SecurityModuleWeb;
using NotificationIcon = HRMS.Common.CommonClasses.NotificationIcon;


namespace EmployeePortal.HR
{
    public partial class PG_AssignVacation : System.Web.UI.Page
    {
        /// <summary>
        /// Shared between BuildVacation, which fills it from the form, and LinkButton_Save_Click,
        /// which passes it to AddEmpVacation or UpdateEmpVacation. BuildVacation must run first in
        /// the same postback, because the page object, and with it this field, is created afresh
        /// for each request. Period_Txt_TextChanged puts a scratch Vacation here for date
        /// arithmetic, and LinkButton_GeidEdit_Click and BindVacation load the edited row into it.
        /// </summary>
        private Vacation vacation;

        /// <summary>
        /// Separate EmployeeController instance used only by InsertFile to add and save
        /// uploaded-file rows. Vacation, employee and contract work goes through employeeController
        /// instead.
        /// </summary>
        private readonly EmployeeController _empControl = new EmployeeController();
        private readonly DomainController _domaincontroller = new DomainController();
        /// <summary>
        /// UploadAttachments reads branch setting rows 1, 2 and 3 through this controller. The
        /// value of row 1 starts the FTP target path, and rows 2 and 3 are passed to UploadToFTP as
        /// its user name and password.
        /// </summary>
        private readonly BranchSettingsController _configurationsController = new BranchSettingsController();
        /// <summary>
        /// Virtual folders resolved through Server.MapPath. Each accepted upload is written under
        /// OrgLogoFileLocalpath and again under OrgLogoFileLocalTempPath, and the temp copy is the
        /// one streamed to FTP.
        /// </summary>
        private string OrgLogoFileLocalpath = "~/Uploaded_Files/";
        private string OrgLogoThumbnailsFileLocalpath = "~/Uploaded_Files/Thumbnails/";

        /// <summary>
        /// UploadAttachments creates this folder and OrgLogoThumbnailsFileLocalTempPath when they
        /// are missing, before it saves any file into them.
        /// </summary>
        private string OrgLogoFileLocalTempPath = "~/TempFiles/Temp/";
        private string OrgLogoThumbnailsFileLocalTempPath = "~/Uploaded_Files/Thumbnails/Temp/";
        /// <summary>
        /// Built by BuildFile and used by InsertFile right afterwards, so BuildFile must run before
        /// AddFile within the same upload loop iteration.
        /// </summary>
        private DataLayer.File _file;
        /// <summary>
        /// Read only by Period_Txt_TextChanged, which turns a null or empty value into "0" and
        /// subtracts it from the rest balance before comparing that balance with the requested
        /// duration.
        /// </summary>
        private string Txt_TotalVacations;

        /// <summary>
        /// Supplies the vacation-type list and the CheckVactionType_IsDeductible test used when a
        /// new vacation is added.
        /// </summary>
        private DomainController domainController = new DomainController();
        /// <summary>
        /// Main data access for the page: employees, vacations, contracts, work-return records and
        /// report data all pass through this instance. Its Save calls commit the changes the
        /// handlers make.
        /// </summary>
        private EmployeeController employeeController = new EmployeeController();

        /// <summary>
        /// Contract queries. SelectContractByEmpID gives the contract to preselect.
        /// SelectAllPrevContractByEmpIDForAddition gives two figures: with its last argument false
        /// it feeds txt_Rest_Vac_Balance, with true it feeds Rest_Vac_Days. The save handler
        /// overwrites Contract_Vac_Balance on the contract returned by SelectNextContractByEmpID.
        /// </summary>
        private readonly ContractController _contractControl = new ContractController();
        /// <summary>
        /// Filled and stored by AddWorkDecison. Because the page is rebuilt for each request, each
        /// call starts from a new instance.
        /// </summary>
        WorkDirectly _WorkDirectly = new WorkDirectly();
        /// <summary>
        /// Queried directly only by lnk_GV_PrintVacation_Click, to find the branch's active
        /// VacationReport setting.
        /// </summary>
        HRMSNewEntities context = new HRMSNewEntities();

       
        /// <summary>
        /// Left empty, so no culture is applied here. Wherever the page parses a date it passes an
        /// explicit en-US CultureInfo with the fixed dd/MM/yyyy pattern, so parsing does not depend
        /// on the server's regional settings.
        /// </summary>
        protected override void InitializeCulture()
        {
        }

        /// <summary>
        /// Called only on the first GET from Page_Load; later postbacks keep the list items through
        /// view state. Other handlers test SelectedIndex &gt; 0 or SelectedValue != "-1" to decide
        /// whether an employee has been chosen.
        /// </summary>
        private void LoadFunctions()
        {
            // The employee list is keyed by Emp_ID, so its SelectedValue is parsed with
            // Convert.ToInt64 throughout the page.
            FillDDl(DropDownList_Employees, employeeController.SelectEmpsDDl(), "Emp_ID", "Emp_Name");
            // Vacation types are keyed by Vac_Type_ID. The save handler parses this value with
            // int.Parse and treats "-1" as no type chosen.
            FillDDl(DropDownList_VacationType, domainController.SelectAllVacationType(), "Vac_Type_ID", "Vac_Type_Name");
        }

        /// <summary>
        /// Shared binding helper: it clears any earlier source, sets the value and text fields,
        /// then binds, so the items come from the new source at DataBind.
        /// </summary>
        private void FillDDl(DropDownList DDL, object datasource, string valuefield, string TxtFiled)
        {
            DDL.DataSource = null;
            DDL.DataSource = datasource;
            DDL.DataValueField = valuefield;
            DDL.DataTextField = TxtFiled;
            DDL.DataBind();
        }

        /// <summary>
        /// Fills the grid with every vacation of the selected employee, whatever the contract.
        /// </summary>
        private void BindGridView()
        {
            GridView_Vacation.DataSource = null;
            // Needs a numeric SelectedValue: an empty value makes Convert.ToInt64 throw, while
            // "-1" is simply queried as id -1.
            var Vacationlist = employeeController.SelectAllVacationByEmpId(Convert.ToInt64(DropDownList_Employees.SelectedValue));
            foreach (Vacation item in Vacationlist)
            {
                // A null Is_Deductible is set to false on the loaded items before binding, so grid
                // columns bound to it get a plain true or false instead of null.
                if (!item.Vacation_Type.Is_Deductible.HasValue)
                {
                    item.Vacation_Type.Is_Deductible = false;
                }
               
            }
            GridView_Vacation.DataSource = Vacationlist;
            GridView_Vacation.DataBind();
        }

        /// <summary>
        /// Returns the form to add mode. Besides emptying the inputs, clearing
        /// ViewState["VacationId"] makes the next save create a new vacation instead of updating
        /// one.
        /// </summary>
        private void ClearControlls()
        {
            // Index 0 is what the other handlers read as "no employee chosen", since they test
            // SelectedIndex > 0.
            DropDownList_Employees.SelectedIndex = 0;
            TextBox_Employee_SearchByCode.Text = string.Empty;
            DropDownList_VacationType.SelectedIndex = 0;

            TextBox_Duration.Text = string.Empty;
            txt_RestVacationTickets.Text = string.Empty;

            // The start date is an HTML input control, so it is cleared through Value rather than
            // Text.
            VacationStart_Lbl2.Value = "";

            PeriodFrom_Lbl.Text = "";
            PeriodTo_Lbl.Text = "";
            Period_Txt.Text = "";
            txt_Rest_Vac_Balance.Text = "";
            Rest_Vac_Days.Text = "";

            this.ViewState["VacationId"] = null;

            // The contract list is emptied, not reset to its placeholder, so it stays empty until
            // BindDropDownContract runs again for a chosen employee.
            DropDownList_contract.Items.Clear();

            EndContract_Lbl.Text = "";
            txtVacationAllowance.Text = "";
            CheckBox_TicketEntitiement.Checked = false;
            txt_NoOfTickets.Text = string.Empty; ;
            txt_NoOfFamilyTickets.Text = string.Empty;
            CheckBox_Re_entryVisa.Checked = false;
        }

        /// <summary>
        /// Validates the form and copies it into the vacation field. It returns "" when the entity
        /// is ready and "0" after showing a notification for a rejected value;
        /// LinkButton_Save_Click stops on "0". With no VacationId in view state it builds a new
        /// Vacation; otherwise it reloads the stored row and overwrites its fields. Nothing here
        /// catches parse errors, so non-numeric text in a number box, or a date not in dd/MM/yyyy
        /// form, throws out of this method.
        /// </summary>
        private string BuildVacation()
        {

            // May be null, and every message block tests it. Its CultureID value picks the text:
            // "1" English, "0" Arabic, anything else English.
            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            // Sentinel returned to the caller: it stays "" on success and is set to "0" just
            // before each early return.
            string IsException = "";

            if (this.ViewState["VacationId"] == null)
            {
                //Add
                vacation = new Vacation();
                // Convert throws on an empty SelectedValue, so the type, employee and contract
                // lists must each have a value before saving.
                vacation.FK_Vac_Type_ID = Convert.ToInt32(DropDownList_VacationType.SelectedValue);
                vacation.FK_Emp_ID = Convert.ToInt64(DropDownList_Employees.SelectedValue);
                vacation.Fk_Contract_ID = Convert.ToInt64(DropDownList_contract.SelectedValue);

                // Dates arrive as dd/MM/yyyy text and are parsed with en-US rules. A blank field
                // leaves the property at its default, and any other format throws FormatException.
                if (!string.IsNullOrEmpty(VacationStart_Lbl2.Value))
                {
                    vacation.Vac_Date_Start = DateTime.ParseExact(VacationStart_Lbl2.Value,"dd/MM/yyyy",new CultureInfo("en-US"));
                }

                if (!string.IsNullOrEmpty(PeriodFrom_Lbl.Text))
                {
                    vacation.Period_From = DateTime.ParseExact(PeriodFrom_Lbl.Text, "dd/MM/yyyy", new CultureInfo("en-US"));; 
                }

                if (!string.IsNullOrEmpty(PeriodTo_Lbl.Text))
                {
                    vacation.Period_To = DateTime.ParseExact(PeriodTo_Lbl.Text, "dd/MM/yyyy", new CultureInfo("en-US"));;
                }
                // An empty or negative ticket count is stored as 0 and written back to the box, so
                // the checks further down read "0".
                if (txt_NoOfTickets.Text == "" || System.Convert.ToInt32(txt_NoOfTickets.Text) < 0)
                {
                    vacation.NoOfTickets = 0;
                    txt_NoOfTickets.Text = "0";
                }
                else
                {
                    int parsedvalue = Convert.ToInt32(txt_NoOfTickets.Text);
                    if ( parsedvalue == 0)
                    {
                        vacation.NoOfTickets = (0);
                    }
                    else
                    {
                        vacation.NoOfTickets = Convert.ToInt32(txt_NoOfTickets.Text);
                    }

                  
                    
                }
                // Rest Tickets
                Nullable<int>[] CheckTickets = new Nullable<int>[2];
                // The two entries are treated as counts already taken on this contract: below,
                // entry 0 is added to the requested individual tickets and entry 1 to the
                // requested family tickets.
                CheckTickets = employeeController.SelectContract_By_Contract_Id(System.Convert.ToInt64(DropDownList_contract.SelectedValue));

                // Negative entries are clamped to 0. A null entry stays null; nullable arithmetic
                // then makes the total and RestTickets null, the comparison RestTickets < 0 is
                // false, and the request passes.
                if (CheckTickets[0] < 0 && CheckTickets[0] != null)
		        {
		             CheckTickets[0] = 0;  
		        }
                string ss = CheckTickets[0].ToString();
                if (CheckTickets[1] < 0 && CheckTickets[1] != null)
                {
                    CheckTickets[1] = 0;	
                }

                if (txt_NoOfFamilyTickets.Text == "" || System.Convert.ToInt32(txt_NoOfTickets.Text) < 0)
                {
                    txt_NoOfFamilyTickets.Text = "0";
                }

                // Loaded to read Number_Of_Tickets. Convert.ToInt32 turns a null ticket count into
                // 0 allowed tickets.
                Contract objContract = employeeController.GetContractById(System.Convert.ToInt64(DropDownList_Employees.SelectedValue), System.Convert.ToInt64(DropDownList_contract.SelectedValue));
                

                int AllowedTickets = Convert.ToInt32(objContract.Number_Of_Tickets);
                // Example: 6 allowed, 1 and 1 already taken, and 3 individual plus 2 family
                // tickets requested give 1+3+1+2 = 7 used and RestTickets = -1, which is rejected
                // below.
                Nullable<int> TotalUseTickets = CheckTickets[0] + (System.Convert.ToInt32(txt_NoOfTickets.Text)) + (CheckTickets[1] + System.Convert.ToInt32(txt_NoOfFamilyTickets.Text));
                Nullable<int> RestTickets = AllowedTickets - TotalUseTickets;

                // The over-allocation rejection sits inside this cookie test, so it applies only
                // to requests that carry the Culture cookie.
                if (aCookie != null)
                {

                    String CutureID = Convert.ToString(aCookie["CultureID"]);
                    if (RestTickets < 0)
                    {


                        // English for "1", Arabic for "0", English otherwise. The same three-way
                        // choice appears in every cookie-based message block on the page.
                        if (CutureID == "1")
                        {
                            ShowNotification("info", "Sorry, Number of Rest Tickets is less than Number of Required Tickets", NotificationIcon.Error);
                        }
                        else if (CutureID == "0")
                        {
                            ShowNotification("ملاحظة", "  عفوا, عدد التذاكر المتيقيه اقل من العدد المطلوب ", NotificationIcon.Error);
                        }
                        else
                        {
                            ShowNotification("info", "Sorry, Number of Rest Tickets is less than Number of Required Tickets", NotificationIcon.Error);
                        }
                        // Returning "0" here leaves the vacation unsaved, because
                        // LinkButton_Save_Click stops on that value.
                        IsException = "0";
                        return IsException ;
                    }
                
                }

                // EndContract_Lbl holds the end date that Period_Txt_TextChanged derived from the
                // start date and the period.
                if (!string.IsNullOrEmpty(EndContract_Lbl.Text))
                {
                    vacation.Vac_Date_End =DateTime.ParseExact(EndContract_Lbl.Text, "dd/MM/yyyy", new CultureInfo("en-US")); ;
                }


                // On add, a nonzero cash allowance replaces an empty or "0" duration. Duration ""
                // with allowance 5 stores Vac_Duration 5, while duration 10 with allowance 5 keeps
                // 10. An empty allowance is first written back as "0".
                string Duration = TextBox_Duration.Text;

                txtVacationAllowance.Text = txtVacationAllowance.Text == "" ? "0" : txtVacationAllowance.Text;
                if (Convert.ToInt32(txtVacationAllowance.Text) != 0)
                {
                    if (TextBox_Duration.Text == "" || TextBox_Duration.Text == "0")
                    {
                        Duration = txtVacationAllowance.Text;
                    }
                }

                vacation.Vac_Duration = Convert.ToInt32(Duration);
                // The add and update paths both set this same fixed step id and reset
                // Vac_CreateDate to now, so an edit also refreshes the creation time.
                vacation.FK_Vac_Step_ID = 3;
                vacation.Vac_CreateDate = System.DateTime.Now;
                vacation.Vac_Status = true;
                vacation.IsTicketEntitiement = CheckBox_TicketEntitiement.Checked;

                // Repeats the ticket check on the box as normalised above. A negative value aborts
                // with "0" after a notification.
                if (txt_NoOfTickets.Text == "")
                {
                    txt_NoOfTickets.Text = "0";
                }
                else if (Convert.ToInt32(txt_NoOfTickets.Text) < 0)
                {

                    if (aCookie != null)
                    {

                        String CutureID = Convert.ToString(aCookie["CultureID"]);
                        if (CutureID == "1")
                        {
                            ShowNotification("info", "Please ,Insert No of Tickets more than Zero", NotificationIcon.Error);
                        }
                        else if (CutureID == "0")
                        {
                            ShowNotification("ملاحظة", "  من فصلك ادخل عدد التذاكر اكبر من صفر ", NotificationIcon.Error);
                        }
                        else
                        {
                            ShowNotification("info", "Please ,Insert No of  Tickets more than Zero", NotificationIcon.Error);
                        }
                    }
                    IsException = "0";
                    return IsException;

                }



                // An empty family count is written back as "0", a negative one aborts, and any
                // other value is parsed and stored.
                if (txt_NoOfFamilyTickets.Text == "")
                {
                    txt_NoOfFamilyTickets.Text = "0";
                }

                else if (Convert.ToInt32(txt_NoOfFamilyTickets.Text) < 0)
                {


                    if (aCookie != null)
                    {

                        String CutureID = Convert.ToString(aCookie["CultureID"]);
                        if (CutureID == "1")
                        {
                            ShowNotification("info", "Please ,Insert No of Family Tickets more than Zero", NotificationIcon.Error);
                        }
                        else if (CutureID == "0")
                        {
                            ShowNotification("ملاحظة", "  من فصلك ادخل عدد التذاكر العائلية اكبر من صفر ", NotificationIcon.Error);
                        }
                        else
                        {
                            ShowNotification("info", "Please ,Insert No of Family Tickets more than Zero", NotificationIcon.Error);
                        }
                    }
                    IsException = "0";
                    return IsException;

                }
                else
                {
                    vacation.NoOfFamilyTickets = Int32.Parse(txt_NoOfFamilyTickets.Text);
                }
                // The re-entry visa flag is copied last; returning "" tells the caller the entity
                // is ready to save.
                vacation.IsRe_entryVisa = CheckBox_Re_entryVisa.Checked;

                return IsException;
            }
            else
            {
                //Update
                vacation = employeeController.SelectVacationByID(Convert.ToInt64(this.ViewState["VacationId"]));

                // Edit path: the stored row was reloaded just above, so fields not taken from the
                // form keep their saved values. LinkButton_Save_Click assigns the contract id
                // afterwards.
                vacation.FK_Vac_Type_ID = Convert.ToInt32(DropDownList_VacationType.SelectedValue);
                vacation.FK_Emp_ID = Convert.ToInt64(DropDownList_Employees.SelectedValue);

                if (!string.IsNullOrEmpty(VacationStart_Lbl2.Value))
                {
                    vacation.Vac_Date_Start = DateTime.ParseExact(VacationStart_Lbl2.Value, "dd/MM/yyyy", new CultureInfo("en-US")); ;
                }

                if (!string.IsNullOrEmpty(PeriodFrom_Lbl.Text))
                {
                    vacation.Period_From = DateTime.ParseExact(PeriodFrom_Lbl.Text, "dd/MM/yyyy", new CultureInfo("en-US")); ;
                }

                if (!string.IsNullOrEmpty(PeriodTo_Lbl.Text))
                {
                    vacation.Period_To = DateTime.ParseExact(PeriodTo_Lbl.Text, "dd/MM/yyyy", new CultureInfo("en-US"));;
                }
                if (!string.IsNullOrEmpty(EndContract_Lbl.Text))
                {
                    vacation.Vac_Date_End = DateTime.ParseExact(EndContract_Lbl.Text, "dd/MM/yyyy", new CultureInfo("en-US")); ;
                }

                // On update the allowance works differently from the add path. An empty duration
                // takes the allowance alone, and any other duration is added to it: duration 10
                // with allowance 5 stores 15, and duration "0" with allowance 5 stores 5.
                string Duration = TextBox_Duration.Text;

                    txtVacationAllowance.Text = txtVacationAllowance.Text == "" ? "0" : txtVacationAllowance.Text;
                    if (Convert.ToInt32(txtVacationAllowance.Text) != 0 && TextBox_Duration.Text == "")
                    {
                        Duration = txtVacationAllowance.Text;
                    }
                    else if (Convert.ToInt32(txtVacationAllowance.Text) != 0)
                    {
                        if (TextBox_Duration.Text != "" || TextBox_Duration.Text != "0")
                        {
                            Duration = (Convert.ToInt32(txtVacationAllowance.Text) + Convert.ToInt32(TextBox_Duration.Text)).ToString();
                        }
                    }

                vacation.Vac_Duration = Convert.ToInt32(Duration);
                vacation.FK_Vac_Step_ID = 3;
                vacation.Vac_CreateDate = System.DateTime.Now;
                vacation.Vac_Status = true;
                //Booleans
                vacation.IsTicketEntitiement = CheckBox_TicketEntitiement.Checked;

                // TryParse keeps the stored count when the text is not a number, but the
                // Convert.ToInt32 check that follows then throws FormatException for that same
                // text.
                int parsedValuea;
                if (int.TryParse(txt_NoOfTickets.Text, out parsedValuea))
                {
                    vacation.NoOfTickets = parsedValuea;
                }
                if (txt_NoOfTickets.Text == "")
                {
                    txt_NoOfTickets.Text = "0";
                }
                else if (Convert.ToInt32(txt_NoOfTickets.Text) < 0)
                {

                    if (aCookie != null)
                    {

                        String CutureID = Convert.ToString(aCookie["CultureID"]);
                        if (CutureID == "1")
                        {
                            ShowNotification("info", "Please ,Insert No of Tickets more than Zero", NotificationIcon.Error);
                        }
                        else if (CutureID == "0")
                        {
                            ShowNotification("ملاحظة", "  من فصلك ادخل عدد التذاكر اكبر من صفر ", NotificationIcon.Error);
                        }
                        else
                        {
                            ShowNotification("info", "Please ,Insert No of  Tickets more than Zero", NotificationIcon.Error);
                        }
                    }
                    IsException = "0";
                    return IsException;

                }



                // Same family-ticket rule as the add path: empty becomes "0", negative aborts with
                // "0", and any other value is parsed and stored.
                if (txt_NoOfFamilyTickets.Text == "")
                {
                    txt_NoOfFamilyTickets.Text = "0";
                }

                else if (Convert.ToInt32(txt_NoOfFamilyTickets.Text) < 0)
                {


                    if (aCookie != null)
                    {

                        String CutureID = Convert.ToString(aCookie["CultureID"]);
                        if (CutureID == "1")
                        {
                            ShowNotification("info", "Please ,Insert No of Family Tickets more than Zero", NotificationIcon.Error);
                        }
                        else if (CutureID == "0")
                        {
                            ShowNotification("ملاحظة", "  من فصلك ادخل عدد التذاكر العائلية اكبر من صفر ", NotificationIcon.Error);
                        }
                        else
                        {
                            ShowNotification("info", "Please ,Insert No of Family Tickets more than Zero", NotificationIcon.Error);
                        }
                    }
                    IsException = "0";
                    return IsException;

                }
                else
                {
                    vacation.NoOfFamilyTickets = Int32.Parse(txt_NoOfFamilyTickets.Text);
                }
                vacation.IsRe_entryVisa = CheckBox_Re_entryVisa.Checked;

                return IsException;
            }
        }

        // Show Notification to Users (e.g. Invalid e- mail, wrong mobile number and ...)
        private void ShowNotification(string title, string msg, NotificationIcon icon = NotificationIcon.Info)
        {
            // The icon's enum name is used as both the title icon and the content icon. Show makes
            // the RadNotification appear when the postback response renders; a later call in the
            // same request overwrites these properties, so only the last message shows.
            RadNotification1.TitleIcon = icon.ToString();
            RadNotification1.ContentIcon = icon.ToString();
            RadNotification1.Title = title;
            RadNotification1.Text = msg;
            RadNotification1.Show();
        }

        #region search

        /// <summary>
        /// Used by the Search button, and by paging when no employee is chosen. It resets the form
        /// and detaches the grid's data source without binding new rows.
        /// </summary>
        private void SearchGridView()
        {
            ClearControlls();
            GridView_Vacation.DataSource = null;
        }

        #endregion


        /// <summary>
        /// Copies the vacation whose id is in ViewState["VacationId"] into the form. It sets the
        /// employee first, then calls DropDownList_Employees_SelectedIndexChangedWithoutBindGrid to
        /// rebuild that employee's contract list, and only then selects the vacation's contract,
        /// because the rebuild replaces the list items. Any exception, such as a stored id that is
        /// missing from a list, ends in an Arabic alert and leaves the form partly filled.
        /// </summary>
        private void BindVacation()
        {
            vacation = employeeController.SelectVacationByID(Convert.ToInt64(this.ViewState["VacationId"])) ;

            try{
            if (vacation != null)
            {
                if ((vacation.FK_Vac_Type_ID.ToString()) != null)
                {
                    DropDownList_VacationType.SelectedValue = (vacation.FK_Vac_Type_ID.ToString());
                }

                if ((vacation.FK_Emp_ID.ToString()) != null)
                {
                    DropDownList_Employees.SelectedValue = (vacation.FK_Emp_ID.ToString());
                }
                if ((vacation.Vac_Duration.ToString()) != null)
                {
                    TextBox_Duration.Text = (vacation.Vac_Duration.ToString());
                }

                // The search-by-code box is refilled from the employee id, so both employee inputs
                // agree.
                string Emp_Code = employeeController.SelectEmpCode_ById(Convert.ToInt64(DropDownList_Employees.SelectedValue));
                if (Emp_Code != null)
                {
                    TextBox_Employee_SearchByCode.Text = Emp_Code;

                }
                // Must run before the contract is selected further down, because it rebinds
                // DropDownList_contract and would replace that selection.
                DropDownList_Employees_SelectedIndexChangedWithoutBindGrid();

                // Each nullable date is shown as dd/MM/yyyy or blanked, so values from an earlier
                // edit do not linger in the form.
                if (vacation.Vac_Date_Start != null)
                {
                    VacationStart_Lbl2.Value = vacation.Vac_Date_Start.Value.ToString("dd/MM/yyyy");
                }
                else
                {
                    VacationStart_Lbl2.Value = "";
                }

                if (vacation.Period_From != null)
                {
                    PeriodFrom_Lbl.Text = vacation.Period_From.Value.ToString("dd/MM/yyyy");
                }
                else
                {
                    PeriodFrom_Lbl.Text = "";
                }

                if (vacation.Period_To != null)
                {
                    PeriodTo_Lbl.Text = vacation.Period_To.Value.ToString("dd/MM/yyyy");
                }
                else
                {
                    PeriodTo_Lbl.Text = "";
                }

                if (vacation.Vac_Date_End != null)
                {
                    EndContract_Lbl.Text = vacation.Vac_Date_End.Value.ToString("dd/MM/yyyy");
                }
                else
                {
                    EndContract_Lbl.Text = "";
                }

                // Null flags and counts show as unchecked and "0".
                CheckBox_TicketEntitiement.Checked = vacation.IsTicketEntitiement ?? false;

                txt_NoOfTickets.Text = vacation.NoOfTickets == null ? "0" : vacation.NoOfTickets.ToString();

                txt_NoOfFamilyTickets.Text = vacation.NoOfFamilyTickets == null ? "0" : vacation.NoOfFamilyTickets.ToString();


                CheckBox_Re_entryVisa.Checked = vacation.IsRe_entryVisa ?? false;

                if (vacation.Contract != null)
                {
                    if ((vacation.Contract.Contract_ID.ToString()) != null)
                    {
                        // Valid only after the rebind above; a contract id absent from the rebuilt
                        // list throws into the catch.
                        DropDownList_contract.SelectedValue = (vacation.Contract.Contract_ID.ToString());
                    }

                    // The false-flag figure plus the contract's Contract_VacationDays goes to
                    // txt_Rest_Vac_Balance, so 3 + 30 shows "33". The true-flag figure goes to
                    // Rest_Vac_Days unchanged. A null in either sum makes the whole sum null, and
                    // the box shows an empty string.
                    Nullable<int> RestTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue) ,vacation.Contract.Contract_ID,false);
                    Nullable<int> RestFamilyTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), vacation.Contract.Contract_ID, true);

                    txt_Rest_Vac_Balance.Text = (RestTickets + vacation.Contract.Contract_VacationDays).ToString();
                    Rest_Vac_Days.Text = RestFamilyTickets.ToString();
                }
                else
                {
                    // A vacation with no contract gets blank balance boxes.
                    txt_Rest_Vac_Balance.Text = "";
                    Rest_Vac_Days.Text = "";
                }
            }

            }
            catch (Exception)
            {
                // Client-side alert registered as a startup script, so it pops up once the page
                // reloads.
                ClientScript.RegisterStartupScript(this.Page.GetType(), "alert", "javascript:alert('يرجى التاكد من بيانات الأجازه ');", true);
                
            }
        }
        #region Edit,Delete

        /// <summary>
        /// Loads a vacation into the form for editing, like LinkButton_GeidEdit_Click, but without
        /// that handler's Is_Settelment check and without re-enabling Period_Txt.
        /// </summary>
        private void EditVacation(object sender)
        {
            var lnkEdit = sender as LinkButton;
            this.ViewState["VacationId"] = Convert.ToInt64(lnkEdit.CommandArgument);
            BindVacation();
        }

        /// <summary>
        /// Deletes a vacation in one of three ways chosen by its dates. With no start and no end,
        /// it refreshes the employee's balance, refuses when a work-return date is already
        /// recorded, and deletes. With both dates it does the same, but a vacation that has already
        /// started also needs the EnableUpdateDeleteVacation action. With only one date set it
        /// deletes without those checks. Any exception ends in an Arabic alert.
        /// </summary>
        private void DeleteVacation(long id)
        {

            try
            {
                Vacation objVacation = employeeController.SelectVacationByID(id);
                // A missing vacation, or one without FK_Emp_ID, throws here and lands in the catch
                // at the end.
                Employee objEmp = employeeController.SelectByID(objVacation.FK_Emp_ID.Value);

                DateTime todatedate = System.DateTime.Today;
                // Case one: neither date is set.
                if (objVacation.Vac_Date_End == null && objVacation.Vac_Date_Start == null)
                 {
                // Emp_Vac_Balance is recomputed from GetVacationBalanceByEmpId before the deletion
                // and written back with employeeController.Update below.
                objEmp.Emp_Vac_Balance = employeeController.GetVacationBalanceByEmpId(objEmp.Emp_ID);
                if (objVacation != null && objVacation.WorkDirectlies.Count > 0)
                {
                    // Only the first WorkDirectly record is examined. If it has a return date, the
                    // vacation is kept.
                    if (objVacation.WorkDirectlies.FirstOrDefault().WorkDirectly_ReturnDate != null)
                    {

                        HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
                        if (aCookie != null)
                        {

                            String CutureID = Convert.ToString(aCookie["CultureID"]);
                            if (CutureID == "1")
                            {
                                ShowNotification("info", "Sorry, You can't Delete This Vacation Beacause it has been worked directly before", NotificationIcon.Error);
                            }
                            else if (CutureID == "0")
                            {
                                ShowNotification("ملاحظة", "  عفوا, لا يمكن حذف الاجازة لانه تم عمل قرار مباشرة لها مسبقا ", NotificationIcon.Error);
                            }
                            else
                            {
                                ShowNotification("info", "Sorry, You can't Delete This Vacation Beacause it has been worked directly before", NotificationIcon.Error);
                            }
                        }
                        else
                        {

                            ShowNotification("info", "Sorry, You can't Delete This Vacation Beacause it has been worked directly before", NotificationIcon.Error);
                        }
                        // Leaves without any Save, so the balance recomputed above is not stored.
                        return;
                    }
                }

                // Day count used only in the message. A null Vac_Duration gives "", and
                // Double.Parse then throws into the catch.
                double DaysOfendDate = Double.Parse(objVacation.Vac_Duration.ToString());

               

                    // Page_Load sets this flag to false on every request, and only a successful
                    // add in LinkButton_Save_Click sets it to true. The deletion message is
                    // therefore skipped only when DeleteVacation runs after such an add in the
                    // same request.
                    if (!Boolean.Parse(this.ViewState["Update"].ToString()))
                    {
                    HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
                    if (aCookie != null)
                    {

                        String CutureID = Convert.ToString(aCookie["CultureID"]);
                        if (CutureID == "1")
                        {
                            ShowNotification("info", "Vacation Deleted, And " + DaysOfendDate + " has been add to Employee balance ", NotificationIcon.Error);
                        }
                        else if (CutureID == "0")
                        {
                            ShowNotification("ملاحظة", "  تم حذف الأجازة ، و تم اضافة " + DaysOfendDate + "يوم الى رصيد الموظف ", NotificationIcon.Error);
                        }
                        else
                        {
                            ShowNotification("info", "Vacation Deleted, And " + DaysOfendDate + " has been add to Employee balance ", NotificationIcon.Error);
                        }
                    }
                    else
                    {

                        ShowNotification("info", "Vacation Deleted, And " + DaysOfendDate + " has been add to Employee balance ", NotificationIcon.Error);
                    }
                }



                // Two separate saves: the employee update commits first, so if the deletion then
                // fails, the refreshed balance is already stored.
                employeeController.Update(objEmp);
                employeeController.Save();

                employeeController.DeleteVacation_AssignVacation(id);
                employeeController.Save();

                // Rebinds the balances, the contract selection and the grid for the current
                // employee once the row is gone.
                DropDownList_Employees_SelectedIndexChanged();
                BindGridView();
                  }
                 else if (objVacation.Vac_Date_End != null && objVacation.Vac_Date_Start != null)
                {
                 // Case two: both dates are present.
                 TimeSpan Days;

                 // Both dates are read before the work-return check; neither is null in this
                 // branch.
                 DateTime todatedate1 = objVacation.Vac_Date_End.Value;
                 DateTime todatedate2 = objVacation.Vac_Date_Start.Value;
                 objEmp.Emp_Vac_Balance = employeeController.GetVacationBalanceByEmpId(objEmp.Emp_ID);
                if (objVacation != null && objVacation.WorkDirectlies.Count > 0)
                {
                    if (objVacation.WorkDirectlies.FirstOrDefault().WorkDirectly_ReturnDate != null)
                    {
                        HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
                        if (aCookie != null)
                        {
                            String CutureID = Convert.ToString(aCookie["CultureID"]);
                            if (CutureID == "1")
                            {
                                ShowNotification("info", "Sorry, You can't Delete This Vacation Beacause it has been worked directly before", NotificationIcon.Error);
                            }
                            else if (CutureID == "0")
                            {
                                ShowNotification("ملاحظة", "  عفوا, لا يمكن حذف الاجازة لانه تم عمل قرار مباشرة لها مسبقا ", NotificationIcon.Error);
                            }
                            else
                            {
                                ShowNotification("info", "Sorry, You can't Delete This Vacation Beacause it has been worked directly before", NotificationIcon.Error);
                            }
                        }
                        else
                        {
                            ShowNotification("info", "Sorry, You can't Delete This Vacation Beacause it has been worked directly before", NotificationIcon.Error);
                        }
                        return;
                    }
                }
                // Any user may delete a vacation that starts after today. One that has started or
                // ended needs the EnableUpdateDeleteVacation action with status true.
                if (todatedate2 > todatedate)
                    {
                        Days = todatedate1 - todatedate2;
                        // Inclusive day count: a start on day 10 and an end on day 14 give 4 + 1 =
                        // 5 days. The figure is used only in the message.
                        double DaysOf = (Days.TotalDays + 1);

                        if (!Boolean.Parse(this.ViewState["Update"].ToString()))
                        {
                        HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
                        if (aCookie != null)
                        {

                            String CutureID = Convert.ToString(aCookie["CultureID"]);
                            if (CutureID == "1")
                            {
                                ShowNotification("info", "Vacation Deleted, And " + DaysOf + " has been add to Employee balance ", NotificationIcon.Error);
                            }
                            else if (CutureID == "0")
                            {
                                ShowNotification("ملاحظة", "  تم حذف الأجازة ، و تم اضافة " + DaysOf + "يوم الى رصيد الموظف ", NotificationIcon.Error);
                            }
                            else
                            {
                                ShowNotification("info", "Vacation Deleted, And " + DaysOf + " has been add to Employee balance ", NotificationIcon.Error);
                            }

                        }
                        else
                        {
                            ShowNotification("info", "Vacation Deleted, And " + DaysOf + " has been add to Employee balance ", NotificationIcon.Error);
                        }
                    }
                    }
                    else
                    {
                        HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
                        // If the user has no such action, FirstOrDefault returns null and reading
                        // Action_Status throws, so the catch alert appears instead of the
                        // permission message.
                        SecurityModule.BusinessClasses.Action action = SecurityModule.SecurityModuleWeb.CurrentUser.UserActions
                                                                           .Where(a => a.Action_Name == "EnableUpdateDeleteVacation").FirstOrDefault();
                        if (action.Action_Status == true && action.Action_Status != null )
                        {
                            Days = todatedate1 - todatedate2;
                            double DaysOf = (Days.TotalDays + 1);

                            if (!Boolean.Parse(this.ViewState["Update"].ToString()))

                            {
                            if (aCookie != null)
                            {
                                String CutureID = Convert.ToString(aCookie["CultureID"]);
                                if (CutureID == "1")
                                {
                                    ShowNotification("info", "Vacation Deleted, And " + DaysOf + " has been add to Employee balance ", NotificationIcon.Error);
                                }
                                else if (CutureID == "0")
                                {
                                    ShowNotification("ملاحظة", "  تم حذف الأجازة ، و تم اضافة " + DaysOf + "يوم الى رصيد الموظف ", NotificationIcon.Error);
                                }
                                else
                                {
                                    ShowNotification("info", "Vacation Deleted, And " + DaysOf + " has been add to Employee balance ", NotificationIcon.Error);
                                }
                            }
                            else
                            {
                                ShowNotification("info", "Vacation Deleted, And " + DaysOf + " has been add to Employee balance ", NotificationIcon.Error);
                            }
                        }
                        }
                        else {

                            if (aCookie != null)
                            {
                                String CutureID = Convert.ToString(aCookie["CultureID"]);
                                if (CutureID == "1")
                                {
                                    ShowNotification("alert", "sorry, you dont have permission to Delete Vacation", NotificationIcon.Alert);
                                }
                                else if (CutureID == "0")
                                {
                                    ShowNotification("ملاحظة", "  عفوا, لاتمتلك صلاحية حذف الاجازة  ", NotificationIcon.Alert);
                                }
                                else
                                {
                                    ShowNotification("alert", "sorry, you dont have permission to Delete Vacation", NotificationIcon.Alert);
                                }

                            }
                            else
                            {
                                ShowNotification("info", "Sorry, You can't Delete This Vacation Beacause it's finished or started", NotificationIcon.Error);
                            }
                            // Permission refused: nothing is saved or deleted.
                            return;

                        }

                    }

                // Same commit order as case one: the employee first, then the deletion, each with
                // its own Save.
                employeeController.Update(objEmp);
                employeeController.Save();

                employeeController.DeleteVacation_AssignVacation(id);
                employeeController.Save();

                DropDownList_Employees_SelectedIndexChanged();
                BindGridView();
                }
                else {

                    // Case three, exactly one date set: the employee is written back without a
                    // balance refresh, and the vacation is deleted with no work-return or
                    // permission check.
                    employeeController.Update(objEmp);
                    employeeController.Save();

                    employeeController.DeleteVacation_AssignVacation(id);
                    employeeController.Save();

                    BindGridView();
                }

            }

            catch
            {
                ClientScript.RegisterStartupScript(this.Page.GetType(), "alert", "javascript:alert('يرجى التاكد من صحة البيانات السابقة عملية الحذف ');", true);
            }
        }

        #endregion

        #region handlers

        /// <summary>
        /// Resets the Update flag on every request, and loads the name-display setting and the
        /// lists only on the first GET. The balance-edit permission is checked on every request, so
        /// the button state is reapplied after each postback.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            this.ViewState["Update"] = false;
            if (!IsPostBack)
            {
                // Kept in view state so GridView_Vacation_RowDataBound can choose the name column
                // on later postbacks without another query.
                this.ViewState["isDisplayFNameAndLName"] = employeeController.getDiplayFnameAndLName();

                HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
                // For a missing cookie the null-conditional index yields null, which
                // Convert.ToString turns into "", so only an explicit "1" switches the label to
                // English.
                String CutureID = Convert.ToString(aCookie?["CultureID"]);
                if (CutureID == "1")
                {
                    lblvacationallowance.Text = "The vacation allowance was paid in cash for a number";
                }
                
                LoadFunctions();
            }
            CheckForEditVacBalance();
        }

        /// <summary>
        /// Recomputes the balances and remaining tickets when another contract is picked; the "-1"
        /// placeholder skips all of it.
        /// </summary>
        protected void DropDownList_contract_SelectedIndexChanged(object sender, EventArgs e)
        {
            Nullable<int>[] RestTickets = new Nullable<int>[2];
            if (DropDownList_contract.SelectedValue != "-1")
            {
                RestTickets = employeeController.SelectContract_By_Contract_Id(System.Convert.ToInt64(DropDownList_contract.SelectedValue));

                var RestOfTickets = employeeController.SelectAllVacationByContractID(Convert.ToInt64(DropDownList_Employees.SelectedValue), Convert.ToInt64(DropDownList_contract.SelectedValue));
                if (RestTickets[0] < 0 && RestTickets[0] != null)
                {
                    RestTickets[0] = 0;
                }
                string ss = RestTickets[0].ToString();
                if (RestTickets[1] < 0 && RestTickets[1] != null)
                {
                    RestTickets[1] = 0;
                }

                var vacations = employeeController.GetVacationByEmpId(Convert.ToInt64(DropDownList_Employees.SelectedValue),
                                                              Convert.ToInt64(DropDownList_contract.SelectedValue)).ToList();


                Contract objContract = employeeController.GetContractById(Convert.ToInt64(DropDownList_Employees.SelectedValue), Convert.ToInt64(DropDownList_contract.SelectedValue));


                // Empty ticket boxes are set to "0", so later integer parsing of them does not
                // fail.
                if (txt_NoOfTickets.Text == "")
                {
                    txt_NoOfTickets.Text = "0";
                }
                if (txt_NoOfFamilyTickets.Text == "")
                {
                    txt_NoOfFamilyTickets.Text = "0";
                }

                // Balances come from the picked contract. Rest_Vac_Days gets the true-flag figure,
                // with null shown as 0. txt_Rest_Vac_Balance gets the false-flag figure plus
                // Contract_VacationDays, blank when that figure is null. A contract without
                // Contract_VacationDays blanks both boxes.
                if (objContract != null)
                    {
                        if (objContract.Contract_VacationDays != null)
                        {
                            Nullable<int> RestTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), objContract.Contract_ID, false);
                            Nullable<int> RestFamilyTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), objContract.Contract_ID, true);
                            if (RestFamilyTickets1 == null)
                            {
                                RestFamilyTickets1 = 0;
                            }
                            Rest_Vac_Days.Text = RestFamilyTickets1.ToString();

                           txt_Rest_Vac_Balance.Text = (RestTickets1 + objContract.Contract_VacationDays).ToString() ;

                        }
                        else
                        {
                            txt_Rest_Vac_Balance.Text = "";
                            Rest_Vac_Days.Text = "";
                        }
                    }
               
                    // Recomputes the remaining-ticket box for the newly selected contract.
                    Bindtxt_RestVacationTickets();
            }

        }





        /// <summary>
        /// Rebuilds the contract list for the selected employee and writes the employee's code into
        /// the search box. Each entry's value is the contract id. Its text is the start and end
        /// dates in yyyy/MM/dd joined by "-", then five spaces and the contract type name. A
        /// contract missing either date makes .Value throw InvalidOperationException, which reaches
        /// the caller.
        /// </summary>
        private void BindDropDownContract()
        {

            List<temp> Contract_S = new List<temp>();

            string Emp_Code = employeeController.SelectEmpCode_ById(Convert.ToInt64(DropDownList_Employees.SelectedValue));
            TextBox_Employee_SearchByCode.Text = Emp_Code;

            List<Contract> Contracts = employeeController.SelectContracts_ById(Convert.ToInt64(DropDownList_Employees.SelectedValue));
            Contract_S.Clear();
            DropDownList_contract.DataSource = null;

            foreach (var item in Contracts)
            {
                var Contract_date = new temp();
                var Firstdate = item.Contract_StartDate.Value.ToString("yyyy/MM/dd", new CultureInfo("en-US"));  
                var Lastdate = item.Contract_EndDate.Value.ToString("yyyy/MM/dd", new CultureInfo("en-US"));  
                Contract_date.Contract_Name = item.Contract_Type.Contract_Type_Name;
                var s = Firstdate + "-" + Lastdate+ "     " + Contract_date.Contract_Name;

                Contract_date.Id = item.Contract_ID;
                Contract_date.Date = s;
                Contract_S.Add(Contract_date);
                
            }



            {
                // Placeholder inserted at index 0 with id -1, the value the handlers test for when
                // no contract is chosen. Binding after Items.Clear replaces any earlier entries.
                temp obj1 = new temp();
                obj1.Id = -1;
                obj1.Contract_Name = "-------"+"اختر" +"-------";
                obj1.Date = "-------" + "اختر" + "-------";
                Contract_S.Insert(0, obj1);

                DropDownList_contract.Items.Clear();
                DropDownList_contract.DataSource = Contract_S;
                DropDownList_contract.DataValueField = "Id";
                DropDownList_contract.DataTextField = "Date";
                DropDownList_contract.DataBind();

            }


        }

        /// <summary>
        /// Shows how many tickets remain on the selected contract: its Number_Of_Tickets (0 when
        /// the contract or the count is missing) minus the individual and family tickets of every
        /// vacation returned for that employee and contract. Example: 6 allowed, with vacations
        /// holding (2, 1) and (1, 0) tickets, leaves 6 - (3 + 1) = 2.
        /// </summary>
        public void Bindtxt_RestVacationTickets()
        {
            Nullable<int> SumNumbeOfTickets = new Nullable<int>(0);

            List<Vacation> Vacations = employeeController.GetVacationByEmpId(Convert.ToInt64(DropDownList_Employees.SelectedValue),
                                                                               Convert.ToInt64(DropDownList_contract.SelectedValue)).ToList();

            Contract objContract = employeeController.GetContractById(Convert.ToInt64(DropDownList_Employees.SelectedValue), Convert.ToInt64(DropDownList_contract.SelectedValue));


            Nullable<int> FamilyTicket = new Nullable<int>(0);


            foreach (Vacation item in Vacations)
            {
                // Null counts are set to 0 on the loaded items first, because a single null would
                // make the nullable running sums null and blank the result.
                if (item.NoOfTickets == null)
                {
                    item.NoOfTickets = 0; 
                }
                if (item.NoOfFamilyTickets == null)
                {
                    item.NoOfFamilyTickets = 0;
                }
                SumNumbeOfTickets = SumNumbeOfTickets + item.NoOfTickets;
                FamilyTicket = FamilyTicket + item.NoOfFamilyTickets;

            }
            Nullable<int> RestTickets = new Nullable<int>(0);


            if (objContract == null)
            {
                RestTickets = new Nullable<int>(0);
            }
            else
            {
                if (objContract.Number_Of_Tickets == null)
                {
                    RestTickets = new Nullable<int>(0);
                }
                else
                {
                    RestTickets = objContract.Number_Of_Tickets;
                }
              

            }

             // The result can be negative when the vacations hold more tickets than the contract
             // allows. LinkButton_Save_Click treats an empty box as "no contract"; this method
             // never leaves the box empty.
             txt_RestVacationTickets.Text = (RestTickets - (SumNumbeOfTickets + FamilyTicket)).ToString();

        }



        /// <summary>
        /// Postback handler for the employee list. For a real employee it rebuilds the contract
        /// list, preselects the contract from SelectContractByEmpID and fills the ticket and
        /// balance boxes. Any exception, such as that contract missing from the list, resets the
        /// employee to "-1". It always ends by calling the private overload, which reads the
        /// selection as it now stands and then clears or refreshes the rest of the form.
        /// </summary>
        protected void DropDownList_Employees_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DropDownList_Employees.SelectedValue != "-1")
            {
                
                try
                {
                    // Must come first: the contract can be selected below only once the list holds
                    // this employee's contracts.
                    BindDropDownContract();

                    Contract contracts = new Contract();
                    contracts = _contractControl.SelectContractByEmpID(Convert.ToInt64(DropDownList_Employees.SelectedValue));

                    if (contracts != null)
                    {

                        // Throws into the catch if that contract is not in the rebuilt list.
                        DropDownList_contract.SelectedValue = contracts.Contract_ID.ToString();

                        // Uses the contract just selected.
                        Bindtxt_RestVacationTickets();
                        var RestOfTickets = employeeController.SelectAllVacationByContractID(Convert.ToInt64(DropDownList_Employees.SelectedValue), Convert.ToInt64(contracts.Contract_ID));
                        Nullable<int> RestTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), contracts.Contract_ID, false);
                        Nullable<int> RestFamilyTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), contracts.Contract_ID, true);


                        
                        // A null false-flag figure counts as 0, so 0 + 21 shows "21"; a null
                        // Contract_VacationDays still blanks the box.
                        if (RestTickets1 == null)
                        {
                            RestTickets1 = 0;
                        }

                        txt_Rest_Vac_Balance.Text = (RestTickets1 + contracts.Contract_VacationDays).ToString() ;

                        // Not defaulted: a null family figure shows as an empty box.
                        Rest_Vac_Days.Text = RestFamilyTickets1.ToString();
                    }

                }


                catch
                {
                    DropDownList_Employees.SelectedValue = "-1";
                    TextBox_Employee_SearchByCode.Text = "";

                    Rest_Vac_Days.Text = "";
                    txt_Rest_Vac_Balance.Text = "";
                }
            }
            else
            {
                
                DropDownList_Employees.SelectedValue = "-1";
                TextBox_Employee_SearchByCode.Text = "";
                Rest_Vac_Days.Text = "";
                txt_Rest_Vac_Balance.Text = "";
            }



            DropDownList_Employees_SelectedIndexChanged();
        }
        /// <summary>
        /// Used by BindVacation. It rebuilds the contract list and the remaining tickets for the
        /// selected employee, but unlike the private DropDownList_Employees_SelectedIndexChanged it
        /// leaves the grid, EndContract_Lbl and the family tickets box alone.
        /// </summary>
        private void DropDownList_Employees_SelectedIndexChangedWithoutBindGrid()
        {
            try
            {
                // Index 0 is the no-employee entry.
                if (DropDownList_Employees.SelectedIndex > 0)
                {
                   decimal EmpBalance;
                    if (!String.IsNullOrEmpty(VacationbalanceHidden.Text))
                        EmpBalance=Convert.ToDecimal(VacationbalanceHidden.Text);


                     // Rebinding replaces the contract items; BindVacation selects the vacation's
                     // contract after this method returns.
                     BindDropDownContract();

                     // Tickets are summed over the vacations of whatever contract is selected
                     // after the rebind, with the same formula as Bindtxt_RestVacationTickets.
                     var vacations = employeeController.GetVacationByEmpId(Convert.ToInt64(DropDownList_Employees.SelectedValue), Convert.ToInt64(DropDownList_contract.SelectedValue)).ToList();


                     Contract objContract = employeeController.GetContractById(Convert.ToInt64(DropDownList_Employees.SelectedValue), Convert.ToInt64(DropDownList_contract.SelectedValue));

                     Nullable<int> SumNumbeOfTickets = new Nullable<int>(0);
                     Nullable<int> NumberOfFamilyTickets = new Nullable<int>(0);

                     foreach (Vacation item in vacations)
	                {
                        if (item.NoOfTickets == null)
	                    {
                        item.NoOfTickets=0;
	                    }
                           if (item.NoOfFamilyTickets == null)
                        {
                            item.NoOfFamilyTickets = 0;
                        }
                            SumNumbeOfTickets = SumNumbeOfTickets + item.NoOfTickets;
                            NumberOfFamilyTickets =NumberOfFamilyTickets +  item.NoOfFamilyTickets;
	                }
                     Nullable<int> RestTickets = new Nullable<int>(0);


                     if (objContract == null)
                     {
                         RestTickets = new Nullable<int>(0);
                     }
                     else
                     {
                         if (objContract.Number_Of_Tickets == null)
                         {
                             RestTickets = new Nullable<int>(0);
                         }
                         else
                         {
                             RestTickets = objContract.Number_Of_Tickets;
                         }

                     }
                   
                    txt_RestVacationTickets.Text = (RestTickets - (SumNumbeOfTickets +NumberOfFamilyTickets )).ToString();;

                }
                else
                {
                    // No employee: the ticket box, the hidden balance box and the grid are
                    // emptied.
                    txt_RestVacationTickets.Text = string.Empty;
                    VacationbalanceHidden.Text = string.Empty;
                    GridView_Vacation.DataSource = null;
                    GridView_Vacation.DataBind();
                }
            }



            catch
            {
                // Any failure, such as a contract with a missing date in BindDropDownContract,
                // shows an Arabic alert after the reload.
                ClientScript.RegisterStartupScript(this.Page.GetType(), "alert", "javascript:alert('حدث خطا اثناء التعديل تاكد من بيانات العقد وصحة البيانات الاخرى ');", true);
                


            }
        }

        #endregion

        /// <summary>
        /// Builds an RPT_VacationForm report for the clicked vacation and leaves it in
        /// Session["Report"]. The vacation's own contract supplies the contract dates and balance
        /// parameters; the employee's active contract supplies the Active* parameters, end date and
        /// base salary. The branches for setting value "1", any other value and no VacationReport
        /// setting run matching steps, so a change to one usually has to be repeated in the other
        /// two.
        /// </summary>
        protected void lnk_GV_PrintVacation_Click(object sender, EventArgs e)
        {
            // CommandArgument is parsed as the vacation id.
            var lnkPrintVacation = sender as LinkButton;
            var VacationId = Convert.ToInt64(lnkPrintVacation.CommandArgument);

            // The employee and the active contract come from the vacation's FK_Emp_ID, not from
            // the list selection.
            Vacation vac = employeeController.GetVacById(VacationId);

            var emp = employeeController.SelectByID((long)vac.FK_Emp_ID);
            Contract objContract = employeeController.GetActiveContractByEmpID((long)vac.FK_Emp_ID);


           // Only an active VacationReport setting for the session's branch counts; FirstOrDefault
           // returns null when there is none.
           Branch_Setting VacReport = context.Branch_Setting.FirstOrDefault(s => s.Setting.Sett_Name == "VacationReport" && s.Setting.Sett_Status == true && s.FK_Branch_ID == SessionData.Branch_ID);

            

            if (VacReport != null )
            {
                // Value "1" and any other value lead into matching code.
                if( VacReport .Branch_Sett_Value  == "1")
                {

                     XtraReport rpt = new Reports.RPT_VacationForm();

                     HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
                     String CutureID = Convert.ToString(aCookie?["CultureID"]);
                     // The report gets a data source only when CultureID is "1"; for other values
                     // only the parameters set below feed it.
                     if (CutureID == "1")
                     {
                         rpt .DataSource = employeeController.SelectEmploeeAllDataReport(( int)SessionData.Organization_ID, (long)emp.Emp_ID);

                     }
                    rpt.Parameters["OrgName"].Value = SessionData .Organization_Name ;
		            // Job title of the first position. If the employee has no position, the chain
		            // throws, the exception is swallowed, and the parameter keeps its default.
		            try 
	                {	        
                        rpt.Parameters["Jop_TitleName"].Value = emp.Employee_Position.FirstOrDefault().JobTitle.JobTitle_Name;
                    }                
                catch (Exception)
                {

                   
                }


                    // Each date string stays null unless the vacation has that date.
                    string Vac_DateFrom = null;
                    string Vac_DateTo = null;
                    string Vac_PeriodFrom = null;
                    string Vac_PeriodTo = null;
                    string Vac_Actual_Date = null;

                    if (objContract != null)
                    {
                        if (objContract.Contract_VacationDays != null)
                        {
                            // False-flag figure for the active contract, later added to that
                            // contract's Contract_VacationDays for ActiveRest_Vac_Balance: 2 + 30
                            // prints "32", and a null figure prints an empty string.
                            Nullable<int> RestTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition((long)vac.FK_Emp_ID, objContract.Contract_ID, false);


                            // With no contract on the vacation, the method returns after a
                            // notification and before Session["Report"] is assigned, so that key
                            // keeps whatever report it held before.
                            if (vac.Contract != null)
                            {
                                Nullable<int> RestTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition((long)vac.FK_Emp_ID, vac.Contract.Contract_ID, true);
                                if (RestTickets1 == null)
                                {
                                    RestTickets1 = 0;
                                }
                                if (RestTickets1 == null)
                                {
                                    RestTickets1 = 0;
                                }

                                Nullable<int> RestFamilyTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition((long)vac.FK_Emp_ID, vac.Contract.Contract_ID, true);

                                // Rest_Vac_Balance shows the true-flag figure for the vacation's
                                // own contract.
                                rpt.Parameters["Rest_Vac_Balance"].Value = RestFamilyTickets.ToString();

                                rpt.Parameters["ActiveRest_Vac_Balance"].Value = (RestTickets + objContract.Contract_VacationDays).ToString();

                            }
                            else
                            {
                                HttpCookie aCookieerror = HttpContext.Current.Request.Cookies["Culture"];
                                if (aCookieerror != null)
                                {
                                    String CutureIDerror = Convert.ToString(aCookieerror["CultureID"]);
                                    if (CutureIDerror == "1")
                                    {
                                        ShowNotification("alert", "please add this vacation to contract ", NotificationIcon.Alert);
                                    }
                                    else if (CutureIDerror == "0")
                                    {
                                        ShowNotification("تنبيه", " من فضلك قم بتعديل الاجازةواضافتهاعلي عقد ", NotificationIcon.Alert);
                                    }
                                    else
                                    {
                                        ShowNotification("alert", "please add this vacation to contract ", NotificationIcon.Alert);
                                    }
                                    
                                }
                                else 
                                {
                                    ShowNotification("alert", "please add this vacation to contract", NotificationIcon.Alert);
                                }
                                return;
                               
                         }


                        }
                       
                        // End date and base salary of the active contract, blank when absent.
                        if (objContract.Contract_EndDate != null)
                        {
                            rpt.Parameters["ActiveContract_EndDate"].Value = objContract.Contract_EndDate.Value.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            rpt.Parameters["ActiveContract_EndDate"].Value = "";
                        }
                        if (objContract.Contract_Base_Salary != null)
                            rpt.Parameters["Contract_Base_Salary"].Value = objContract.Contract_Base_Salary.ToString();
                        else
                            rpt.Parameters["Contract_Base_Salary"].Value = "";
                    }
                    else
                    {
                        // No active contract: the Active* parameters and the salary are blanked.
                        rpt.Parameters["ActiveRest_Vac_Balance"].Value = "";
                        rpt.Parameters["ActiveContract_EndDate"].Value = "";
                        rpt.Parameters["Contract_Base_Salary"].Value = "";
                        rpt.Parameters["ActiveRest_Vac_Balance"].Value = "";
                    }


                    // Unset vacation dates stay null and reach the report as null parameter
                    // values.
                    if (vac.Vac_Date_Start != null)
                    {
                        Vac_DateFrom = vac.Vac_Date_Start.Value.ToString("dd/MM/yyyy");
                    }
                    if (vac.Vac_Date_End != null)
                    {
                        Vac_DateTo = vac.Vac_Date_End.Value.ToString("dd/MM/yyyy");
                    }
                    if (vac.Period_From != null)
                    {
                        Vac_PeriodFrom = vac.Period_From.Value.ToString("dd/MM/yyyy");
                    }
                    if (vac.Period_To != null)
                    {
                        Vac_PeriodTo = vac.Period_To.Value.ToString("dd/MM/yyyy");
                    }
                    if (vac.Actual_Date != null)
                    {
                        Vac_Actual_Date = vac.Actual_Date.Value.ToString("dd/MM/yyyy");
                    }

                    // The contract dates printed are those of the vacation's own contract.
                    if (vac.Contract != null)
                    {
                        if (vac.Contract.Contract_StartDate != null)
                        {
                            rpt.Parameters["Contract_StartDate"].Value = vac.Contract.Contract_StartDate.Value.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            rpt.Parameters["Contract_StartDate"].Value = "";
                        }
                        if (vac.Contract.Contract_EndDate != null)
                        {
                            rpt.Parameters["Contract_EndDate"].Value = vac.Contract.Contract_EndDate.Value.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            rpt.Parameters["Contract_EndDate"].Value = "";
                        }
                        var RestOfTickets = employeeController.SelectAllVacationByContractID(Convert.ToInt64(vac.Employee.Emp_ID), Convert.ToInt64(vac.Contract.Contract_ID));
                        Nullable<int> Finaldeduction = new Nullable<int>(0);

                        foreach (var item in RestOfTickets)
                        {
                            Finaldeduction = Finaldeduction + item.Vac_Duration;
                        }


                        // Null or negative days and balance are replaced by 0 on the loaded
                        // contract, so the Contract_VacationDays parameter below can be null only
                        // through RestTickets1.
                        if (vac.Contract.Contract_VacationDays == null || vac.Contract.Contract_VacationDays < 0)
                        { vac.Contract.Contract_VacationDays = 0; }
                        if (vac.Contract.Contract_Vac_Balance == null || vac.Contract.Contract_Vac_Balance < 0)
                        { vac.Contract.Contract_Vac_Balance = 0; }

                        Nullable<int> TotalBalance = vac.Contract.Contract_VacationDays + vac.Contract.Contract_Vac_Balance;
                        if (TotalBalance <= 0)
                        {
                            TotalBalance = 0;
                        }






                        var numbers = vac.Contract.Contract_VacationDays + vac.Contract.Contract_Vac_Balance;


                        // The false-flag figure is read for the employee shown in the list, or for
                        // the vacation's employee when none is selected.
                        if (DropDownList_Employees.SelectedValue != "-1")
                        {
                            Nullable<int> RestTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), vac.Contract.Contract_ID, false);
                            rpt.Parameters["Rest_Vac_Days"].Value = RestTickets1 .ToString();

                            // Addition binds tighter than ==, and both bind tighter than ?:, so
                            // this prints "0" when the sum is null and the sum otherwise; 4 + 30
                            // prints "34".
                            rpt.Parameters["Contract_VacationDays"].Value = RestTickets1 + vac.Contract.Contract_VacationDays == null ? "0" : (RestTickets1 + vac.Contract.Contract_VacationDays).ToString();
                        }
                        else
                        {
                            Nullable<int> RestTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(emp.Emp_ID), vac.Contract.Contract_ID, false);
                            rpt.Parameters["Rest_Vac_Days"].Value = RestTickets1 .ToString();

                            rpt.Parameters["Contract_VacationDays"].Value = RestTickets1 + vac.Contract.Contract_VacationDays == null ? "0" : (RestTickets1 + vac.Contract.Contract_VacationDays).ToString();

                        }
                    }
                    else
                    {
                        rpt.Parameters["Contract_StartDate"].Value = "";
                        rpt.Parameters["Contract_EndDate"].Value = "";
                    }

                    // The parameter is left unset when the first work day is null.
                    if (vac.Employee.Emp_FirstWorkDay != null)
                    {
                        rpt.Parameters["Emp_FirstWorkDay"].Value = vac.Employee.Emp_FirstWorkDay.Value.ToString("dd/MM/yyyy");
                    }

                    rpt.Parameters["Vac_DateFrom"].Value = Vac_DateFrom;
                    rpt.Parameters["Vac_DateTo"].Value = Vac_DateTo;
                    rpt.Parameters["Vac_PeriodFrom"].Value = Vac_PeriodFrom;
                    rpt.Parameters["Vac_PeriodTo"].Value = Vac_PeriodTo;
                    rpt.Parameters["Vac_Actual_Date"].Value = Vac_Actual_Date;
                    // Employee code, type name, step name and contract type name fall back to ""
                    // when the related row is missing.
                    rpt.Parameters["Emp_Code"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Code : "");
                    rpt.Parameters["Vac_Type_Name"].Value = ((vac.Vacation_Type != null) ? vac.Vacation_Type.Vac_Type_Name : "");
                    rpt.Parameters["Vac_Step_Name"].Value = ((vac.Vacation_Steps != null) ? vac.Vacation_Steps.Vac_Step_Name : "");

                    if (vac.Contract != null)
                    {
                        rpt.Parameters["Vac_ContractName"].Value = ((vac.Contract.Contract_Type != null) ? vac.Contract.Contract_Type.Contract_Type_Name : "");
                    }
                    else
                    {
                        rpt.Parameters["Vac_ContractName"].Value = "";
                    
                    }


                    if (vac != null)
                    {
                        // Name language: "1" gives the English name, any other cookie value the
                        // Arabic name, and no cookie the English name. Unlike the notifications,
                        // an unknown value does not fall back to English here.
                        HttpCookie aCookieError = HttpContext.Current.Request.Cookies["Culture"];
                        if (aCookieError != null)
                        {
                            String CutureIDError = Convert.ToString(aCookieError["CultureID"]);
                            if (CutureIDError == "1")
                            {
                                rpt.Parameters["Emp_Name"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Name_En : "");
                            }
                            else
                            {
                                rpt.Parameters["Emp_Name"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Name_Ar : "");
                            }
                        }
                        else
                        {
                        rpt.Parameters["Emp_Name"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Name_En : "");
                        }
                    }
                    else
                    {
                        rpt.Parameters["Emp_Name"].Value ="";
                    }


                     // The report object itself is stored in session state.
                     Session["Report"] = rpt;
                }
                else
                {
                    // Branch for a VacationReport setting whose value is not "1"; its steps match
                    // the branch above.
                    XtraReport rpt = new Reports.RPT_VacationForm();
                    HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
                    String CutureID = Convert.ToString(aCookie?["CultureID"]);
                    if (CutureID == "1")
                    {
                        rpt.DataSource = employeeController.SelectEmploeeAllDataReport((int)SessionData.Organization_ID, (long)emp.Emp_ID);

                    }
                    rpt.Parameters["OrgName"].Value = SessionData.Organization_Name;
                    try
                    {
                        rpt.Parameters["Jop_TitleName"].Value = emp.Employee_Position.FirstOrDefault().JobTitle.JobTitle_Name;
                    }
                    catch (Exception)
                    {


                    }


                    string Vac_DateFrom = null;
                    string Vac_DateTo = null;
                    string Vac_PeriodFrom = null;
                    string Vac_PeriodTo = null;
                    string Vac_Actual_Date = null;

                    if (objContract != null)
                    {
                        if (objContract.Contract_VacationDays != null)
                        {
                            Nullable<int> RestTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition((long)vac.FK_Emp_ID, objContract.Contract_ID, false);


                            // Same contract requirement as above: returning here leaves
                            // Session["Report"] untouched.
                            if (vac.Contract != null)
                            {
                                Nullable<int> RestTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition((long)vac.FK_Emp_ID, vac.Contract.Contract_ID, true);
                                if (RestTickets1 == null)
                                {
                                    RestTickets1 = 0;
                                }
                                if (RestTickets1 == null)
                                {
                                    RestTickets1 = 0;
                                }

                                Nullable<int> RestFamilyTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition((long)vac.FK_Emp_ID, vac.Contract.Contract_ID, true);

                                rpt.Parameters["Rest_Vac_Balance"].Value = RestFamilyTickets.ToString();

                                rpt.Parameters["ActiveRest_Vac_Balance"].Value = (RestTickets + objContract.Contract_VacationDays).ToString();

                            }
                            else
                            {
                                HttpCookie aCookieerror = HttpContext.Current.Request.Cookies["Culture"];
                                if (aCookieerror != null)
                                {
                                    String CutureIDerror = Convert.ToString(aCookieerror["CultureID"]);
                                    if (CutureIDerror == "1")
                                    {
                                        ShowNotification("alert", "please add this vacation to contract ", NotificationIcon.Alert);
                                    }
                                    else if (CutureIDerror == "0")
                                    {
                                        ShowNotification("تنبيه", " من فضلك قم بتعديل الاجازةواضافتهاعلي عقد ", NotificationIcon.Alert);
                                    }
                                    else
                                    {
                                        ShowNotification("alert", "please add this vacation to contract ", NotificationIcon.Alert);
                                    }

                                }
                                else
                                {
                                    ShowNotification("alert", "please add this vacation to contract", NotificationIcon.Alert);
                                }
                                return;

                            }


                        }

                        if (objContract.Contract_EndDate != null)
                        {
                            rpt.Parameters["ActiveContract_EndDate"].Value = objContract.Contract_EndDate.Value.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            rpt.Parameters["ActiveContract_EndDate"].Value = "";
                        }
                        if (objContract.Contract_Base_Salary != null)
                            rpt.Parameters["Contract_Base_Salary"].Value = objContract.Contract_Base_Salary.ToString();
                        else
                            rpt.Parameters["Contract_Base_Salary"].Value = "";
                    }
                    else
                    {
                        rpt.Parameters["ActiveRest_Vac_Balance"].Value = "";
                        rpt.Parameters["ActiveContract_EndDate"].Value = "";
                        rpt.Parameters["Contract_Base_Salary"].Value = "";
                        rpt.Parameters["ActiveRest_Vac_Balance"].Value = "";
                    }


                    if (vac.Vac_Date_Start != null)
                    {
                        Vac_DateFrom = vac.Vac_Date_Start.Value.ToString("dd/MM/yyyy");
                    }
                    if (vac.Vac_Date_End != null)
                    {
                        Vac_DateTo = vac.Vac_Date_End.Value.ToString("dd/MM/yyyy");
                    }
                    if (vac.Period_From != null)
                    {
                        Vac_PeriodFrom = vac.Period_From.Value.ToString("dd/MM/yyyy");
                    }
                    if (vac.Period_To != null)
                    {
                        Vac_PeriodTo = vac.Period_To.Value.ToString("dd/MM/yyyy");
                    }
                    if (vac.Actual_Date != null)
                    {
                        Vac_Actual_Date = vac.Actual_Date.Value.ToString("dd/MM/yyyy");
                    }

                    if (vac.Contract != null)
                    {
                        if (vac.Contract.Contract_StartDate != null)
                        {
                            rpt.Parameters["Contract_StartDate"].Value = vac.Contract.Contract_StartDate.Value.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            rpt.Parameters["Contract_StartDate"].Value = "";
                        }
                        if (vac.Contract.Contract_EndDate != null)
                        {
                            rpt.Parameters["Contract_EndDate"].Value = vac.Contract.Contract_EndDate.Value.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            rpt.Parameters["Contract_EndDate"].Value = "";
                        }
                        var RestOfTickets = employeeController.SelectAllVacationByContractID(Convert.ToInt64(vac.Employee.Emp_ID), Convert.ToInt64(vac.Contract.Contract_ID));
                        Nullable<int> Finaldeduction = new Nullable<int>(0);

                        foreach (var item in RestOfTickets)
                        {
                            Finaldeduction = Finaldeduction + item.Vac_Duration;
                        }


                        if (vac.Contract.Contract_VacationDays == null || vac.Contract.Contract_VacationDays < 0)
                        { vac.Contract.Contract_VacationDays = 0; }
                        if (vac.Contract.Contract_Vac_Balance == null || vac.Contract.Contract_Vac_Balance < 0)
                        { vac.Contract.Contract_Vac_Balance = 0; }

                        Nullable<int> TotalBalance = vac.Contract.Contract_VacationDays + vac.Contract.Contract_Vac_Balance;
                        if (TotalBalance <= 0)
                        {
                            TotalBalance = 0;
                        }






                        var numbers = vac.Contract.Contract_VacationDays + vac.Contract.Contract_Vac_Balance;


                        if (DropDownList_Employees.SelectedValue != "-1")
                        {
                            Nullable<int> RestTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), vac.Contract.Contract_ID, false);
                            rpt.Parameters["Rest_Vac_Days"].Value = RestTickets1.ToString();

                            // Prints "0" only when the sum is null, by the same operator
                            // precedence as in the first branch.
                            rpt.Parameters["Contract_VacationDays"].Value = RestTickets1 + vac.Contract.Contract_VacationDays == null ? "0" : (RestTickets1 + vac.Contract.Contract_VacationDays).ToString();
                        }
                        else
                        {
                            Nullable<int> RestTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(emp.Emp_ID), vac.Contract.Contract_ID, false);
                            rpt.Parameters["Rest_Vac_Days"].Value = RestTickets1.ToString();

                            rpt.Parameters["Contract_VacationDays"].Value = RestTickets1 + vac.Contract.Contract_VacationDays == null ? "0" : (RestTickets1 + vac.Contract.Contract_VacationDays).ToString();

                        }
                    }
                    else
                    {
                        rpt.Parameters["Contract_StartDate"].Value = "";
                        rpt.Parameters["Contract_EndDate"].Value = "";
                    }

                    if (vac.Employee.Emp_FirstWorkDay != null)
                    {
                        rpt.Parameters["Emp_FirstWorkDay"].Value = vac.Employee.Emp_FirstWorkDay.Value.ToString("dd/MM/yyyy");
                    }

                    rpt.Parameters["Vac_DateFrom"].Value = Vac_DateFrom;
                    rpt.Parameters["Vac_DateTo"].Value = Vac_DateTo;
                    rpt.Parameters["Vac_PeriodFrom"].Value = Vac_PeriodFrom;
                    rpt.Parameters["Vac_PeriodTo"].Value = Vac_PeriodTo;
                    rpt.Parameters["Vac_Actual_Date"].Value = Vac_Actual_Date;
                    rpt.Parameters["Emp_Code"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Code : "");
                    rpt.Parameters["Vac_Type_Name"].Value = ((vac.Vacation_Type != null) ? vac.Vacation_Type.Vac_Type_Name : "");
                    rpt.Parameters["Vac_Step_Name"].Value = ((vac.Vacation_Steps != null) ? vac.Vacation_Steps.Vac_Step_Name : "");

                    if (vac.Contract != null)
                    {
                        rpt.Parameters["Vac_ContractName"].Value = ((vac.Contract.Contract_Type != null) ? vac.Contract.Contract_Type.Contract_Type_Name : "");
                    }
                    else
                    {
                        rpt.Parameters["Vac_ContractName"].Value = "";

                    }


                    if (vac != null)
                    {
                        HttpCookie aCookieError = HttpContext.Current.Request.Cookies["Culture"];
                        if (aCookieError != null)
                        {
                            String CutureIDError = Convert.ToString(aCookieError["CultureID"]);
                            if (CutureIDError == "1")
                            {
                                rpt.Parameters["Emp_Name"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Name_En : "");
                            }
                            else
                            {
                                rpt.Parameters["Emp_Name"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Name_Ar : "");
                            }
                        }
                        else
                        {
                            rpt.Parameters["Emp_Name"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Name_En : "");
                        }
                    }
                    else
                    {
                        rpt.Parameters["Emp_Name"].Value = "";
                    }


                    Session["Report"] = rpt;

                
                }
            }



            else 
            {
                // Branch with no active VacationReport setting for the branch; the steps match the
                // two branches above.
                XtraReport rpt = new Reports.RPT_VacationForm();
                HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
                String CutureID = Convert.ToString(aCookie?["CultureID"]);
                if (CutureID == "1")
                {
                    rpt.DataSource = employeeController.SelectEmploeeAllDataReport((int)SessionData.Organization_ID, (long)emp.Emp_ID);

                }
                rpt.Parameters["OrgName"].Value = SessionData.Organization_Name;
                try
                {
                    rpt.Parameters["Jop_TitleName"].Value = emp.Employee_Position.FirstOrDefault().JobTitle.JobTitle_Name;
                }
                catch (Exception)
                {


                }


                string Vac_DateFrom = null;
                string Vac_DateTo = null;
                string Vac_PeriodFrom = null;
                string Vac_PeriodTo = null;
                string Vac_Actual_Date = null;

                if (objContract != null)
                {
                    if (objContract.Contract_VacationDays != null)
                    {
                        Nullable<int> RestTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition((long)vac.FK_Emp_ID, objContract.Contract_ID, false);


                        if (vac.Contract != null)
                        {
                            Nullable<int> RestTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition((long)vac.FK_Emp_ID, vac.Contract.Contract_ID, true);
                            if (RestTickets1 == null)
                            {
                                RestTickets1 = 0;
                            }
                            if (RestTickets1 == null)
                            {
                                RestTickets1 = 0;
                            }

                            Nullable<int> RestFamilyTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition((long)vac.FK_Emp_ID, vac.Contract.Contract_ID, true);

                            rpt.Parameters["Rest_Vac_Balance"].Value = RestFamilyTickets.ToString();

                            rpt.Parameters["ActiveRest_Vac_Balance"].Value = (RestTickets + objContract.Contract_VacationDays).ToString();

                        }
                        else
                        {
                            HttpCookie aCookieerror = HttpContext.Current.Request.Cookies["Culture"];
                            if (aCookieerror != null)
                            {
                                String CutureIDerror = Convert.ToString(aCookieerror["CultureID"]);
                                if (CutureIDerror == "1")
                                {
                                    ShowNotification("alert", "please add this vacation to contract ", NotificationIcon.Alert);
                                }
                                else if (CutureIDerror == "0")
                                {
                                    ShowNotification("تنبيه", " من فضلك قم بتعديل الاجازةواضافتهاعلي عقد ", NotificationIcon.Alert);
                                }
                                else
                                {
                                    ShowNotification("alert", "please add this vacation to contract ", NotificationIcon.Alert);
                                }

                            }
                            else
                            {
                                ShowNotification("alert", "please add this vacation to contract", NotificationIcon.Alert);
                            }
                            // Returning here also leaves Session["Report"] unchanged.
                            return;

                        }


                    }

                    if (objContract.Contract_EndDate != null)
                    {
                        rpt.Parameters["ActiveContract_EndDate"].Value = objContract.Contract_EndDate.Value.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        rpt.Parameters["ActiveContract_EndDate"].Value = "";
                    }
                    if (objContract.Contract_Base_Salary != null)
                        rpt.Parameters["Contract_Base_Salary"].Value = objContract.Contract_Base_Salary.ToString();
                    else
                        rpt.Parameters["Contract_Base_Salary"].Value = "";
                }
                else
                {
                    rpt.Parameters["ActiveRest_Vac_Balance"].Value = "";
                    rpt.Parameters["ActiveContract_EndDate"].Value = "";
                    rpt.Parameters["Contract_Base_Salary"].Value = "";
                    rpt.Parameters["ActiveRest_Vac_Balance"].Value = "";
                }


                if (vac.Vac_Date_Start != null)
                {
                    Vac_DateFrom = vac.Vac_Date_Start.Value.ToString("dd/MM/yyyy");
                }
                if (vac.Vac_Date_End != null)
                {
                    Vac_DateTo = vac.Vac_Date_End.Value.ToString("dd/MM/yyyy");
                }
                if (vac.Period_From != null)
                {
                    Vac_PeriodFrom = vac.Period_From.Value.ToString("dd/MM/yyyy");
                }
                if (vac.Period_To != null)
                {
                    Vac_PeriodTo = vac.Period_To.Value.ToString("dd/MM/yyyy");
                }
                if (vac.Actual_Date != null)
                {
                    Vac_Actual_Date = vac.Actual_Date.Value.ToString("dd/MM/yyyy");
                }

                if (vac.Contract != null)
                {
                    if (vac.Contract.Contract_StartDate != null)
                    {
                        rpt.Parameters["Contract_StartDate"].Value = vac.Contract.Contract_StartDate.Value.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        rpt.Parameters["Contract_StartDate"].Value = "";
                    }
                    if (vac.Contract.Contract_EndDate != null)
                    {
                        rpt.Parameters["Contract_EndDate"].Value = vac.Contract.Contract_EndDate.Value.ToString("dd/MM/yyyy");
                    }
                    else
                    {
                        rpt.Parameters["Contract_EndDate"].Value = "";
                    }
                    var RestOfTickets = employeeController.SelectAllVacationByContractID(Convert.ToInt64(vac.Employee.Emp_ID), Convert.ToInt64(vac.Contract.Contract_ID));
                    Nullable<int> Finaldeduction = new Nullable<int>(0);

                    foreach (var item in RestOfTickets)
                    {
                        Finaldeduction = Finaldeduction + item.Vac_Duration;
                    }


                    if (vac.Contract.Contract_VacationDays == null || vac.Contract.Contract_VacationDays < 0)
                    { vac.Contract.Contract_VacationDays = 0; }
                    if (vac.Contract.Contract_Vac_Balance == null || vac.Contract.Contract_Vac_Balance < 0)
                    { vac.Contract.Contract_Vac_Balance = 0; }

                    Nullable<int> TotalBalance = vac.Contract.Contract_VacationDays + vac.Contract.Contract_Vac_Balance;
                    if (TotalBalance <= 0)
                    {
                        TotalBalance = 0;
                    }






                    var numbers = vac.Contract.Contract_VacationDays + vac.Contract.Contract_Vac_Balance;


                    if (DropDownList_Employees.SelectedValue != "-1")
                    {
                        Nullable<int> RestTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), vac.Contract.Contract_ID, false);
                        rpt.Parameters["Rest_Vac_Days"].Value = RestTickets1.ToString();

                        rpt.Parameters["Contract_VacationDays"].Value = RestTickets1 + vac.Contract.Contract_VacationDays == null ? "0" : (RestTickets1 + vac.Contract.Contract_VacationDays).ToString();
                    }
                    else
                    {
                        Nullable<int> RestTickets1 = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(emp.Emp_ID), vac.Contract.Contract_ID, false);
                        rpt.Parameters["Rest_Vac_Days"].Value = RestTickets1.ToString();

                        rpt.Parameters["Contract_VacationDays"].Value = RestTickets1 + vac.Contract.Contract_VacationDays == null ? "0" : (RestTickets1 + vac.Contract.Contract_VacationDays).ToString();

                    }
                }
                else
                {
                    rpt.Parameters["Contract_StartDate"].Value = "";
                    rpt.Parameters["Contract_EndDate"].Value = "";
                }

                if (vac.Employee.Emp_FirstWorkDay != null)
                {
                    rpt.Parameters["Emp_FirstWorkDay"].Value = vac.Employee.Emp_FirstWorkDay.Value.ToString("dd/MM/yyyy");
                }

                rpt.Parameters["Vac_DateFrom"].Value = Vac_DateFrom;
                rpt.Parameters["Vac_DateTo"].Value = Vac_DateTo;
                rpt.Parameters["Vac_PeriodFrom"].Value = Vac_PeriodFrom;
                rpt.Parameters["Vac_PeriodTo"].Value = Vac_PeriodTo;
                rpt.Parameters["Vac_Actual_Date"].Value = Vac_Actual_Date;
                rpt.Parameters["Emp_Code"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Code : "");
                rpt.Parameters["Vac_Type_Name"].Value = ((vac.Vacation_Type != null) ? vac.Vacation_Type.Vac_Type_Name : "");
                rpt.Parameters["Vac_Step_Name"].Value = ((vac.Vacation_Steps != null) ? vac.Vacation_Steps.Vac_Step_Name : "");

                if (vac.Contract != null)
                {
                    rpt.Parameters["Vac_ContractName"].Value = ((vac.Contract.Contract_Type != null) ? vac.Contract.Contract_Type.Contract_Type_Name : "");
                }
                else
                {
                    rpt.Parameters["Vac_ContractName"].Value = "";

                }


                if (vac != null)
                {
                    HttpCookie aCookieError = HttpContext.Current.Request.Cookies["Culture"];
                    if (aCookieError != null)
                    {
                        String CutureIDError = Convert.ToString(aCookieError["CultureID"]);
                        if (CutureIDError == "1")
                        {
                            rpt.Parameters["Emp_Name"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Name_En : "");
                        }
                        else
                        {
                            rpt.Parameters["Emp_Name"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Name_Ar : "");
                        }
                    }
                    else
                    {
                        rpt.Parameters["Emp_Name"].Value = ((vac.Employee != null) ? vac.Employee.Emp_Name_En : "");
                    }
                }
                else
                {
                    rpt.Parameters["Emp_Name"].Value = "";
                }


                Session["Report"] = rpt;

            }
        }

        /// <summary>
        /// Refreshes the form for the selected employee and binds the grid. The hidden balance box
        /// gets Emp_Vac_Balance, or Emp_VacationDays when that balance is null. Only the non-null
        /// case also resets the end date and family tickets, selects the active contract and
        /// refills the balance boxes. With no employee chosen it clears the boxes and calls
        /// ClearControlls, which also empties the contract list and drops any VacationId.
        /// </summary>
        private void DropDownList_Employees_SelectedIndexChanged()
        {
            // The remaining-ticket box is computed by the page and never typed, so it is kept
            // read-only.
            txt_RestVacationTickets.Enabled = false;
            if (DropDownList_Employees.SelectedIndex > 0)
            {
                Nullable<int> EmpVacBalance = employeeController.SelectByID(Convert.ToInt64(DropDownList_Employees.SelectedValue)).Emp_Vac_Balance;
                // A null Emp_Vac_Balance falls back to Emp_VacationDays, and this branch leaves
                // the contract and balance boxes untouched.
                if (EmpVacBalance == null)
                {
                    VacationbalanceHidden.Text = Convert.ToString(employeeController.SelectByID(Convert.ToInt64(DropDownList_Employees.SelectedValue)).Emp_VacationDays);
                }
                else
                {
                    EndContract_Lbl.Text = "";
                    txt_NoOfFamilyTickets.Text = "0";
                    VacationbalanceHidden.Text = Convert.ToString(employeeController.SelectByID(Convert.ToInt64(DropDownList_Employees.SelectedValue)).Emp_Vac_Balance);

                    Contract contracts = new Contract();
                    contracts = _contractControl.SelectContractByEmpID(Convert.ToInt64(DropDownList_Employees.SelectedValue));
                    Contract activeContract = employeeController.GetActiveContractByEmpID(Convert.ToInt64(DropDownList_Employees.SelectedValue));

                    if (activeContract != null)
                    {
                        // An id that is not in the current contract list makes this throw
                        // ArgumentOutOfRangeException, which this method does not catch.
                        DropDownList_contract.SelectedValue = activeContract.Contract_ID.ToString();
                    }

                    if (contracts != null)
                    {
                        Nullable<int> RestTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), contracts.Contract_ID, false);
                        Nullable<int> RestFamilyTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), contracts.Contract_ID, true);

                        // Same balance rule as elsewhere: the false-flag figure plus
                        // Contract_VacationDays for txt_Rest_Vac_Balance, the true-flag figure for
                        // Rest_Vac_Days, and a null sum shown as empty.
                        txt_Rest_Vac_Balance.Text = (RestTickets + contracts.Contract_VacationDays).ToString();
                        Rest_Vac_Days.Text = RestFamilyTickets.ToString();
                    }
                }
                // The grid is bound in either balance case, then the method returns before the
                // clearing code.
                BindGridView();
                return;
            }

            // No employee: every derived box is cleared and the whole form reset.
            VacationbalanceHidden.Text = string.Empty;
            txt_RestVacationTickets.Text = string.Empty;
            GridView_Vacation.DataSource = null;
            GridView_Vacation.DataBind();
            EndContract_Lbl.Text = "";
            Rest_Vac_Days.Text = "";
            txt_Rest_Vac_Balance.Text = "";
            ClearControlls();
        }

    protected void LinkButton_Clear_Click(object sender, EventArgs e)
    {
        ClearControlls();
    }

    /// <summary>
    /// Save flow: require a remaining-ticket figure, require a duration or a cash allowance, run
    /// BuildVacation, then update the row named by ViewState["VacationId"] or add a new one. Both
    /// paths end by refreshing from stored data. Update also stores a computed remaining balance on
    /// the employee's next contract; add stores the Rest_Vac_Days figure there.
    /// </summary>
    protected void LinkButton_Save_Click(object sender, EventArgs e)
    {

        HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
      
            // An empty remaining-ticket box means no employee or contract was loaded, so the save
            // stops here.
            if (txt_RestVacationTickets.Text == string.Empty)
            {

                if (aCookie != null)
                {

                    String CutureID = Convert.ToString(aCookie["CultureID"]);
                    if (CutureID == "1")
                    {
                        ShowNotification("alert", "annual vacation days must be entered in employee registration page ", NotificationIcon.Alert);
                    }
                    else if (CutureID == "0")
                    {
                        ShowNotification("تنبيه", " يجب ادخال عدد ايام الاجازة السنوية من صفحة تسجيل الموظفين ", NotificationIcon.Alert);
                    }
                    else
                    {
                        ShowNotification("alert", "annual vacation days must be entered in employee registration page ", NotificationIcon.Alert);
                    }
                }
                else
                {
                    ShowNotification("alert", "annual vacation days must be entered in employee registration page ", NotificationIcon.Alert);
                }
                return;
            }
            // Convert.ToInt32 of a null string is 0, so an empty allowance counts as 0. If
            // allowance and duration are both empty the save stops; allowance 5 with an empty
            // duration writes duration "0" and continues.
            string i = null;
            if (txtVacationAllowance.Text == "")
            {
                i = null;
            }
            else
            {
                i = txtVacationAllowance.Text;
            }

           if (( Convert.ToInt32(i ) == 0) && (TextBox_Duration.Text == ""))
            {

                // This message is always shown in Arabic, whatever the cookie says.
                ShowNotification("تنبيه", " من فضلك ادخل مده الاجازه او اصرف بدل الاجازه نقدا", NotificationIcon.Alert);
                return;
            }
           // Lets an allowance-only vacation get through BuildVacation's integer parsing of the
           // duration.
           if ((Convert.ToInt32(i) != 0) && (TextBox_Duration.Text == ""))
           {

                TextBox_Duration.Text = "0";
            }
            if (String.IsNullOrEmpty(txt_RestVacationTickets.Text))
            {

                if (aCookie != null)
                {

                    String CutureID = Convert.ToString(aCookie["CultureID"]);
                    if (CutureID == "1")
                    {
                        ShowNotification("Alert", " You Must Active Contract For This Employee First, and  Know Remaing Days ", NotificationIcon.Alert);
                    }
                    else if (CutureID == "0")
                    {
                        ShowNotification("تنبيه", " يجب تفعيل عقد لهذا الموظف أولاً ، و معرفة الرصيد المتبقى للأجازات", NotificationIcon.Alert);
                    }
                    else
                    {
                        ShowNotification("Alert", " يجب تفعيل عقد لهذا الموظف أولاً ، و لمعرفة الرصيد المتبقى للأجازات", NotificationIcon.Alert);
                    }
                }
                else
                {
                    ShowNotification("Alert", "  You Must Active Contract For This Employee First , and  Know Remaing Days  ", NotificationIcon.Alert);
                }
                return;


            }
            // "0" means BuildVacation has already shown why it refused.
            string CompnstBalance = BuildVacation();
            if (CompnstBalance == "0")
            {
                return;
            }

            // Update path, taken only for a stored positive vacation id.
            if (this.ViewState["VacationId"] != null && Convert.ToInt64(this.ViewState["VacationId"])>0 )
            {
                //Update
                long vac_id =  Convert.ToInt64(DropDownList_contract.SelectedValue);
                // vac_id above holds the selected contract id and is later written to
                // Fk_Contract_ID. RestBalance stays 0 when no vacation type is chosen.
                decimal RestBalance = new decimal(0);
                string VacType = DropDownList_VacationType.SelectedValue;
                // Balance for the next contract. For a deductible type it is the hidden balance
                // minus (Period_Txt + allowance), floored at 0: 30 - (10 + 5) = 15, and 30 - (25 +
                // 10) gives 0. For other types it is the hidden balance unchanged.
                if (VacType != "-1")
                {
                   Vacation_Type Vactype= employeeController.GetVacationByType(int.Parse(VacType));
                   if (Vactype.Is_Deductible == true && Vactype.Is_Deductible != null)
                   {
                       // Throws when the hidden balance box is empty; this code runs outside the
                       // try below.
                       decimal balance = Convert.ToDecimal(VacationbalanceHidden.Text);
                       decimal Duration = (String.IsNullOrEmpty(Period_Txt.Text) ? 0 : Convert.ToDecimal(Period_Txt.Text));
                       decimal VacAllowance = (String.IsNullOrEmpty(txtVacationAllowance.Text) ? 0 : Convert.ToDecimal(txtVacationAllowance.Text));
                       RestBalance = balance - (Duration + VacAllowance);
                       if (RestBalance < 0)
                       {
                           RestBalance = 0;
                       }
                   }
                   else
                   {
                       RestBalance = (String.IsNullOrEmpty(VacationbalanceHidden.Text) ? 0 : Convert.ToDecimal(VacationbalanceHidden.Text));
                   }

                }

                vacation.Fk_Contract_ID = vac_id;
                // Runs before the try, so a failure here propagates instead of showing the update
                // error notification.
                employeeController.UpdateEmpVacation(vacation);


                try
                {

                    long empid = Convert.ToInt64(DropDownList_Employees.SelectedValue);
                    DataLayer.Employee objEmployee = new DataLayer.Employee();

                    objEmployee = employeeController.SelectByID(empid);
                    // The employee row is written back unchanged; the Save that follows is the
                    // first Save after UpdateEmpVacation in this path.
                    employeeController.Update(objEmployee);
                    employeeController.Save();


                    // The contract after the selected one receives the computed balance.
                    // Convert.ToInt32 rounds a decimal to the nearest integer, with ties going to
                    // the even number.
                    Contract objContract = _contractControl.SelectNextContractByEmpID(Convert.ToInt64(DropDownList_Employees.SelectedValue), long.Parse(DropDownList_contract.SelectedValue));
                    if (objContract != null)
                    {
                        objContract.Contract_Vac_Balance = Convert.ToInt32(RestBalance);
                        _contractControl.Update(objContract);
                        _contractControl.Save();
                    }
                    HttpCookie aCookie1 = HttpContext.Current.Request.Cookies["Culture"];
                    if (aCookie1 != null)
                    {

                        String CutureID = Convert.ToString(aCookie1["CultureID"]);
                        if (CutureID == "1")
                        {
                            ShowNotification("Update", "updated successfully", NotificationIcon.Info);
                        }
                        else if (CutureID == "0")
                        {
                            ShowNotification("تعديل", "تم التعديل بنجاح", NotificationIcon.Info);
                        }
                        else
                        {
                            ShowNotification("Update", "updated successfully", NotificationIcon.Info);
                        }
                    }
                    else
                    {

                        ShowNotification("Update", "updated successfully", NotificationIcon.Info);
                    }

                    // Refreshes the balances, the contract selection and the grid from stored data
                    // after the update.
                    DropDownList_Employees_SelectedIndexChanged();

                    BindGridView();
                }
                catch (Exception ex)
                {
                    HttpCookie aCookie2 = HttpContext.Current.Request.Cookies["Culture"];
                    if (aCookie2 != null)
                    {

                        String CutureID = Convert.ToString(aCookie2["CultureID"]);
                        if (CutureID == "1")
                        {
                            ShowNotification("error", "error during update" + ex, NotificationIcon.Delete);
                        }
                        else if (CutureID == "0")
                        {
                            ShowNotification("خطا", "حدث خطا اثناء التعديل" + ex, NotificationIcon.Delete);
                        }
                        else
                        {
                            ShowNotification("error", "error during update" + ex, NotificationIcon.Delete);
                        }
                    }
                    else
                    {
                        ShowNotification("error", "error during update" + ex, NotificationIcon.Delete);
                    }
                }
            }
            else
            {
            // vac_id receives the selected contract id. AddEmpVacation runs outside the try, so
            // its failures are not turned into the save error notification.
            long vac_id = long.Parse(DropDownList_contract.SelectedValue);
            bool IsAllowed=(DropDownList_contract.SelectedValue == "-1");
            vacation.Fk_Contract_ID = vac_id;
            // Add
                employeeController.AddEmpVacation(vacation);

                try
                {
                    // For deductible types the employee row is marked for update; the Save below
                    // runs for every type.
                    if (
                        domainController.CheckVactionType_IsDeductible(Int32.Parse(DropDownList_VacationType.SelectedValue)) ==
                        true)
                    {
                        long empid1 = Convert.ToInt64(DropDownList_Employees.SelectedValue);
                        DataLayer.Employee objEmployee1 = new DataLayer.Employee();

                        objEmployee1 = employeeController.SelectByID(empid1);
                        employeeController.Update(objEmployee1);
                    }
                    employeeController.Save();


                    // Everything from here on runs after the Save above, so a failure here, such
                    // as GetContractById returning null, reports a save error for a vacation that
                    // is already stored.
                    Contract objContract = employeeController.GetContractById(Convert.ToInt64(DropDownList_Employees.SelectedValue), vac_id );
                    

                    var vacations = employeeController.SelectAllVacationByContractID(Convert.ToInt64(DropDownList_Employees.SelectedValue), vac_id);
                    if (objContract.Contract_VacationDays == null || objContract.Contract_VacationDays < 0)
                    { objContract.Contract_VacationDays = 0; }
                    if (objContract.Contract_Vac_Balance == null || objContract.Contract_Vac_Balance < 0)
                    { objContract.Contract_Vac_Balance = 0; }

                    Nullable<int> TotalBalance = objContract.Contract_VacationDays + objContract.Contract_Vac_Balance;
                    if (TotalBalance <= 0)
                    {
                        TotalBalance = 0;
                    }





                    // The balance boxes show the contract's false-flag and true-flag figures as
                    // returned by SelectAllPrevContractByEmpIDForAddition.
                    Nullable<int> RestTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), objContract.Contract_ID, false);
                    Nullable<int> RestFamilyTickets = _contractControl.SelectAllPrevContractByEmpIDForAddition(Convert.ToInt64(DropDownList_Employees.SelectedValue), objContract.Contract_ID, true);
                    txt_Rest_Vac_Balance.Text = RestTickets.ToString();
                    Rest_Vac_Days.Text = RestFamilyTickets.ToString();
                // The true-flag figure just shown in Rest_Vac_Days becomes the next contract's
                // Contract_Vac_Balance; an empty box makes Int32.Parse throw into the catch.
                Contract objContract1 = _contractControl.SelectNextContractByEmpID(Convert.ToInt64(DropDownList_Employees.SelectedValue), long.Parse(DropDownList_contract.SelectedValue));
                
                    if (objContract1 != null)
                    {
                        objContract1.Contract_Vac_Balance = Int32.Parse(Rest_Vac_Days.Text);
                        _contractControl.Update(objContract1);
                        _contractControl.Save();
                    }




                    HttpCookie aCookie1 = HttpContext.Current.Request.Cookies["Culture"];
                    if (aCookie1 != null)
                    {

                        String CutureID = Convert.ToString(aCookie1["CultureID"]);
                        if (CutureID == "1")
                        {
                            ShowNotification("save", "saved successfully", NotificationIcon.Info);
                            // Marks a successful add in this request; DeleteVacation reads this
                            // flag to skip its own notification.
                            this.ViewState["Update"] = true;
                        }
                        else if (CutureID == "0")
                        {
                            ShowNotification("حفظ", "تم الحفظ بنجاح", NotificationIcon.Info);
                            this.ViewState["Update"] = true;
                        }
                        else
                        {
                            ShowNotification("save", "saved successfully", NotificationIcon.Info );
                            this.ViewState["Update"] = true;
                        }
                    }
                    else
                    {
                        
                        ShowNotification("save", "saved successfully", NotificationIcon.Info );
                        this.ViewState["Update"] = true;
                    }


                    // Only the grid is rebound after an add; the balance boxes keep the values set
                    // above.
                    BindGridView();
                }
                catch (Exception ex)
                {
                    HttpCookie aCookie2 = HttpContext.Current.Request.Cookies["Culture"];
                    if (aCookie2 != null)
                    {

                        String CutureID = Convert.ToString(aCookie2["CultureID"]);
                        if (CutureID == "1")
                        {
                            ShowNotification("error", "error during save" + ex, NotificationIcon.Delete);
                        }
                        else if (CutureID == "0")
                        {
                            ShowNotification("خطا", "حدث خطا اثناء الحفظ" + ex, NotificationIcon.Delete);
                        }
                        else
                        {
                            ShowNotification("error", "error during save" + ex, NotificationIcon.Delete);
                        }
                    }
                    else
                    {
                        ShowNotification("error", "error during save" + ex, NotificationIcon.Delete);
                    }
                }
                if (this.ViewState["VacationId"] != null)
                {
                    DeleteVacation(Convert.ToInt64(this.ViewState["VacationId"]));
                }
            }
        }



    

    protected void LinkButton_Search_Click(object sender, EventArgs e)
    {
        SearchGridView();
    }

    /// <summary>
    /// CommandArgument is parsed as the vacation id to delete.
    /// </summary>
    protected void LinkButton_Geiddelete_Click(object sender, EventArgs e)
    {
        var lnkDelete = sender as LinkButton;
        DeleteVacation(Convert.ToInt64(lnkDelete.CommandArgument));
    }

    /// <summary>
    /// Paging rebinds for the chosen employee; with none chosen it only resets the form.
    /// </summary>
    protected void GridView_Vacation_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView_Vacation.PageIndex = e.NewPageIndex;
        if (DropDownList_Employees.SelectedIndex > 0)
            BindGridView();
        else
            SearchGridView();
    }

    /// <summary>
    /// Derives the vacation's end date and day count from the start date and the period. With
    /// ChoosePeroidType_DDL set to "y" the period is added as days, with "m" as months; then one
    /// day is taken off so the end date is inclusive. The inclusive day count goes into
    /// TextBox_Duration. The handler then warns when the duration exceeds the remaining balance,
    /// but does not block a later save.
    /// </summary>
    protected void Period_Txt_TextChanged(object sender, EventArgs e)
    {

        #region check
        // No remaining-ticket figure means no contract is loaded, so no end date is derived.
        if (String.IsNullOrEmpty(txt_RestVacationTickets.Text))
        {

            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("Alert", " You Must Active Contract For This Employee First, and  Know Remaing Days ", NotificationIcon.Alert);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("تنبيه", " يجب تفعيل عقد لهذا الموظف أولاً ، و معرفة الرصيد المتبقى للأجازات", NotificationIcon.Alert);
                }
                else
                {
                    ShowNotification("Alert", " يجب تفعيل عقد لهذا الموظف أولاً ، و لمعرفة الرصيد المتبقى للأجازات", NotificationIcon.Alert);
                }
            }
            else
            {
                ShowNotification("Alert", "  You Must Active Contract For This Employee First , and  Know Remaing Days  ", NotificationIcon.Alert);
            }
            return;


        }
        #endregion



        DateTime CalcFormYearDate;
        DateTime CalcFormMonthDate;
        double TotalDays;
        // Any mode other than "y" or "m" derives no end date, and the start/end check below then
        // decides what happens.
        if (ChoosePeroidType_DDL.SelectedValue == "y")
        {
            if (string.IsNullOrEmpty(Period_Txt.Text))
            {
                // An empty period becomes "0", which puts the end one day before the start; the
                // check further down then reports the start as later than the end and clears both
                // dates.
                Period_Txt.Text = "0";
            }
            DateTime s = DateTime.ParseExact(VacationStart_Lbl2.Value, "dd/MM/yyyy", new CultureInfo("en-US"));
            // Example: a start on day 1 of a month with period 10 ends on day 10, and the duration
            // becomes 10.
            CalcFormYearDate = s.AddDays(Convert.ToInt32(Period_Txt.Text));
            EndContract_Lbl.Text = CalcFormYearDate.AddDays(-1).ToString("dd/MM/yyyy");
        }
        if (ChoosePeroidType_DDL.SelectedValue == "m")
        {
            DateTime s = DateTime.ParseExact(VacationStart_Lbl2.Value, "dd/MM/yyyy", new CultureInfo("en-US"));
            // Example: a one-month period from the first of a month ends on that month's last day.
            // An empty period makes Convert.ToInt32 throw here, because only the "y" branch
            // substitutes "0".
            CalcFormMonthDate = s.AddMonths(Convert.ToInt32(Period_Txt.Text));
            EndContract_Lbl.Text = CalcFormMonthDate.AddDays(-1).ToString("dd/MM/yyyy");
        }
        // Scratch entity for the date arithmetic. It replaces the shared vacation field only for
        // this request, so it does not affect a later save, which happens in another postback.
        vacation = new Vacation();

        TotalDays = 0;
        if (!string.IsNullOrEmpty(VacationStart_Lbl2.Value) && !string.IsNullOrEmpty(EndContract_Lbl.Text))
        {
            vacation.Vac_Date_Start = DateTime.ParseExact(VacationStart_Lbl2.Value, "dd/MM/yyyy", new CultureInfo("en-US"));
            vacation.Vac_Date_End = DateTime.ParseExact(EndContract_Lbl.Text, "dd/MM/yyyy", new CultureInfo("en-US")); ;
            // Subtracting nullable dates gives a nullable TimeSpan; both dates were just assigned,
            // so .Value is present. Adding 1 makes the count inclusive.
            var totaldays = (vacation.Vac_Date_End - vacation.Vac_Date_Start).Value.TotalDays;
            TotalDays = totaldays + 1;
        }
        else
        {
            HttpCookie aCookie3 = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie3 != null)
            {

                String CutureID = Convert.ToString(aCookie3["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("error", " Please enter vacation start and end date ", NotificationIcon.Warning);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("خطأ", " برجاء ادخال تاريخ بدء ونهاية الاجازة ", NotificationIcon.Warning);
                }
                else
                {
                    ShowNotification("error", " Please enter vacation start and end date ", NotificationIcon.Warning);
                }
            }
            else
            {

                ShowNotification("error", " Please enter vacation start and end date ", NotificationIcon.Warning);
            }
            return;
        }

        // Start later than end: both dates are cleared and nothing else is derived.
        if (vacation.Vac_Date_End < vacation.Vac_Date_Start)
        {
            HttpCookie aCookie1 = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie1 != null)
            {

                String CutureID = Convert.ToString(aCookie1["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("error", "vacation start date as greater than vacation end date ", NotificationIcon.Warning);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("خطأ", " تاريخ بدأ الاجازة اكبر من تاريخ نهاية الاجازة ", NotificationIcon.Warning);
                }
                else
                {
                    ShowNotification("error", "vacation start date as greater than vacation end date ", NotificationIcon.Warning);
                }
            }
            else
            {

                ShowNotification("error", "vacation start date as greater than vacation end date ", NotificationIcon.Warning);
            }
            VacationStart_Lbl2.Value = "";
            EndContract_Lbl.Text = "";
            return;

        }
        // The duration box is filled before the employee check, so it shows a value even when that
        // check then refuses.
        TextBox_Duration.Text = TotalDays.ToString();



        #region check
        // Checked after the duration is written; returning here skips only the balance warning.
        if (DropDownList_Employees.SelectedValue == "-1")
        {
            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("Alert", " please choose employee first", NotificationIcon.Alert);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("تنبيه", "برجاء أختيار موظف ", NotificationIcon.Alert);
                }
                else
                {
                    ShowNotification("Alert", " please choose employee first", NotificationIcon.Alert);

                }
            }
            else
            {
                ShowNotification("Alert", " please choose employee first", NotificationIcon.Alert);

            }
            return;
        }

        if (String.IsNullOrEmpty(TextBox_Duration.Text))
        {

            TextBox_Duration.Text = "0";
        }
        // An empty balance counts as 0, so any positive duration then triggers the balance
        // warning.
        if (String.IsNullOrEmpty(txt_Rest_Vac_Balance.Text))
        {
            txt_Rest_Vac_Balance.Text = "0";
            Rest_Vac_Days.Text = "0";
        }
        if (String.IsNullOrEmpty(Txt_TotalVacations))
        {
         Txt_TotalVacations = "0";
        }

        // Example: duration 12 against a rest balance of 10 shows the warning, but execution
        // continues, so the request can still be saved.
        if (Convert.ToInt32(TextBox_Duration.Text) > (Convert.ToInt32(txt_Rest_Vac_Balance.Text) - Convert.ToInt32(Txt_TotalVacations)))
        {

            HttpCookie aCookieError = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookieError != null)
            {

                String CutureIDError = Convert.ToString(aCookieError["CultureID"]);
                if (CutureIDError == "1")
                {
                    ShowNotification("Alert", " requested vacation date is more than remaining vacation balance", NotificationIcon.Alert);
                }
                else if (CutureIDError == "0")
                {
                    ShowNotification("تنبيه", " عدد ايام الاجازة المطلوبة اكبر من عدد الايام المتبقية", NotificationIcon.Alert);
                }
                else
                {
                    ShowNotification("Alert", " requested vacation date is more than remaining vacation balance", NotificationIcon.Alert);
                }
            }
            else
            {
                ShowNotification("Alert", " requested vacation date is more than remaining vacation balance", NotificationIcon.Alert);
            }
        }
        // Only a chosen type (not "-1") is looked up. A deductible type gets the same floored
        // balance computation as txtVacationAllowance_TextChanged.
        string value = DropDownList_VacationType.SelectedValue;
        if (value != "-1")
        {
            decimal balance = new decimal(0);
            Vacation_Type Vactype = employeeController.GetVacationByType(int.Parse(value));
            if (Vactype.Is_Deductible == true && Vactype.Is_Deductible != null)
            {
                if (!String.IsNullOrEmpty(VacationbalanceHidden.Text))
                {
                    balance = Convert.ToDecimal(VacationbalanceHidden.Text);
                }

                decimal Duration = (String.IsNullOrEmpty(Period_Txt.Text) ? 0 : Convert.ToDecimal(Period_Txt.Text));
                decimal VacAllowance = (String.IsNullOrEmpty(txtVacationAllowance.Text) ? 0 : Convert.ToDecimal(txtVacationAllowance.Text));
                decimal RestBalance = balance - (Duration + VacAllowance);
                if (RestBalance < 0)
                {
                    RestBalance = 0;
                }
            }
        }

        #endregion 
    }




    /// <summary>
    /// Page method callable from client script; its body is empty.
    /// </summary>
    [WebMethod]
    public static void VacationStart_Lbl_TextChanged()
    {
    }


    /// <summary>
    /// Period entry is enabled only when a from-date is present. Clearing the end date, period and
    /// duration forces them to be derived again.
    /// </summary>
    protected void PeriodFrom_Lbl_TextChanged(object sender, EventArgs e)
    {
        if (PeriodFrom_Lbl.Text == "")
        {
            Period_Txt.Enabled = false;
        }
        else
        {
            Period_Txt.Enabled = true;
        }

        EndContract_Lbl.Text = "";
        Period_Txt.Text = "";
        TextBox_Duration.Text = "";
    }



    /// <summary>
    /// Same reset as PeriodFrom_Lbl_TextChanged, except that enabling period entry depends on the
    /// vacation start date.
    /// </summary>
    protected void PeriodEnd_Lbl_TextChanged(object sender, EventArgs e)
    {
        if (VacationStart_Lbl2.Value == "")
        {
            Period_Txt.Enabled = false;
        }
        else
        {
            Period_Txt.Enabled = true;
        }
        EndContract_Lbl.Text = "";
        Period_Txt.Text = "";
        TextBox_Duration.Text = "";
    }



    /// <summary>
    /// Stores the vacation id in ViewState["Vacc_ID"] for LinkButton_WorkDirectly_Click on a later
    /// postback, and presets the calendar to the vacation's end date. A vacation without an end
    /// date makes .Value throw.
    /// </summary>
    protected void LinkButton_ShowWorkDirectly_Click(object sender, EventArgs e)
    {

        var lnkShowWorkDirectly = sender as LinkButton;
        var Vac_ID = Convert.ToInt64(lnkShowWorkDirectly.CommandArgument);

        this.ViewState["Vacc_ID"] = Vac_ID;

        Vacation Vac_1 = employeeController.SelectVacationByID(Vac_ID);
        HijriCalender_WorkDecisionDate.SetGregorianDate(Vac_1.Vac_Date_End.Value.ToString("dd/MM/yyyy"), "dd/MM/yyyy");
    }



    /// <summary>
    /// Needs a picked date and a vacation stored by LinkButton_ShowWorkDirectly_Click; without the
    /// stored vacation it returns silently.
    /// </summary>
    protected void LinkButton_WorkDirectly_Click(object sender, EventArgs e)
    {
        if (!HijriCalender_WorkDecisionDate.Selected())
        {


            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("warning", "Sorry , You Must Choose Work Decision Date", NotificationIcon.Alert);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("تحذير", "عفواً ، يجب أختيار تاريخ مباشرة العمل أولاً", NotificationIcon.Alert);
                }
                else
                {
                    ShowNotification("warning", "Sorry , You Must Choose Work Decision Date", NotificationIcon.Alert);
                }
            }
            else
            {

                ShowNotification("warning", "Sorry , You Must Choose Work Decision Date", NotificationIcon.Alert);
            }
            return;


        }


        if (this.ViewState["Vacc_ID"] == null)
            return;


        var Vac_ID = Convert.ToInt64(this.ViewState["Vacc_ID"]);

        AddWorkDecison(Vac_ID);

    }



    /// <summary>
    /// Records the date an employee came back to work. The date must fall after the vacation start,
    /// and CheckEmpWorkDirectly must report no duplicate. The record is then saved, the employee's
    /// balance is adjusted by the unused or overrun days, and the vacation's end date is moved to
    /// the return date.
    /// </summary>
    private void AddWorkDecison(long Vac_ID)
    {
        // The calendar's Gregorian date is requested as dd/MM/yyyy text and parsed with en-US
        // rules.
        DateTime startdate = DateTime.ParseExact(HijriCalender_WorkDecisionDate.GetGregorianDate("dd/MM/yyyy"), "dd/MM/yyyy", new CultureInfo("en-US"));

        Vacation Vac = employeeController.SelectVacationByID(Vac_ID);

        // A return on or before the start day is refused, and nothing is saved.
        if (startdate <= Vac.Vac_Date_Start)
        {
            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("warning", "Sorry , You Work Decision Date Can't Be Before Or Equal To Vaccation End Start", NotificationIcon.Alert);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("تحذير", "عفواً ، تاريخ إقرار المباشرة لا يكمن أن يكون يساوى أو قبل تاريخ بداية الأجازة ", NotificationIcon.Alert);
                }
                else
                {
                    ShowNotification("warning", "Sorry , You Work Decision Date Can't Be Before Or Equal To Vaccation End Start", NotificationIcon.Alert);
                }
            }
            else
            {
                ShowNotification("warning", "Sorry , You Work Decision Date Can't Be Before Or Equal To Vaccation End Start", NotificationIcon.Alert);
            }
            return;
        }

        // The record carries the vacation, the return date, the current user and an active status.
        _WorkDirectly.FK_WorkDirectly_Vac_ID = Vac_ID;
        _WorkDirectly.WorkDirectly_ReturnDate = startdate;
        _WorkDirectly.WorkDirectly_UserID = SecurityModule.SecurityModuleWeb.CurrentUser.UserID;
        _WorkDirectly.WorkDirectly_Status = true;

       // Checked before AddEmpWorkDirectly; a true result stops with a notification and saves
       // nothing.
       bool IsDublicated =  employeeController.CheckEmpWorkDirectly(_WorkDirectly);

        if (IsDublicated == true)
        {
            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("warning", "Sorry , You Make Work Decision For This Vaccination Before That", NotificationIcon.Alert);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("تحذير", "عفواً ، تم مباشرة العمل لهذة الأجازة قبل ذلك", NotificationIcon.Alert);
                }
                else
                {
                    ShowNotification("warning", "Sorry , You Make Work Decision For This Vaccination Before That", NotificationIcon.Alert);
                }
            }
            else
            {
                ShowNotification("warning", "Sorry , You Make Work Decision For This Vaccination Before That", NotificationIcon.Alert);
            }
            return;
        }
        
        
        employeeController.AddEmpWorkDirectly(_WorkDirectly);
        // The work-return record is committed before the balance and vacation changes, which get
        // their own Saves.
        employeeController.Save();


        HttpCookie aCookie1 = HttpContext.Current.Request.Cookies["Culture"];
        if (aCookie1 != null)
        {

            String CutureID = Convert.ToString(aCookie1["CultureID"]);
            if (CutureID == "1")
            {
                ShowNotification("save", "Work Decicion Made successfully", NotificationIcon.Info );
            }
            else if (CutureID == "0")
            {
                ShowNotification("حفظ", "تم إقرار المباشرة بنجاح", NotificationIcon.Info );
            }
            else
            {
                ShowNotification("save", "Work Decicion Made successfully", NotificationIcon.Info );
            }
        }
        else
        {


            ShowNotification("save", "Work Decicion Made successfully", NotificationIcon.Info );
        }
        // Balance change = planned days minus used days, both counted from the start. Start day 1,
        // end day 11 and return day 6 give az = 10 and ac = 5, so 5 days are added back; a return
        // after the end subtracts days. This must run before Vac_Date_End is overwritten below, or
        // az would equal ac.
        int az = 0;
        int ac = 0;
        az = ((Vac.Vac_Date_End.Value).Subtract(Vac.Vac_Date_Start.Value)).Days;
        ac = (startdate.Subtract(Vac.Vac_Date_Start.Value)).Days;
        // A null balance converts to 0 before the adjustment.
        int amyConvert=Convert.ToInt32(employeeController.SelectByID(Convert.ToInt64(Vac.FK_Emp_ID)).Emp_Vac_Balance);

	     amyConvert += az; 
	     amyConvert -= ac; 
        Employee objEmployee = employeeController.SelectByID((long)Vac.FK_Emp_ID);
        objEmployee.Emp_Vac_Balance = amyConvert;
        employeeController.Update( objEmployee);
        employeeController.Save();

        // The vacation now ends on the return date.
        Vac.Vac_Date_End = startdate;
        employeeController.UpdateEmpVacation(Vac);
        employeeController.Save();


        employeeController.SelectEmploeeAllDataReport(SessionData.Organization_ID, (long) objEmployee.Emp_ID);
        
    }

   

    /// <summary>
    /// Lets a permitted user overwrite the employee's Emp_Vac_Balance with the number in
    /// txt_Rest_Vac_Balance. The checks run in this order: EditEmpVacBalance action present,
    /// balance box filled, employee chosen. Only the presence of the action is tested, not its
    /// status.
    /// </summary>
    protected void LinkButton_EditVacBalance_Click(object sender, EventArgs e)
    {

        SecurityModule.BusinessClasses.Action action = SecurityModule.SecurityModuleWeb.CurrentUser.UserActions
                                                        .Where(a => a.Action_Name == "EditEmpVacBalance").FirstOrDefault();

        if (action == null)
        {
            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("alert", "sorry, you dont have permission to Edit vacation Balance", NotificationIcon.Alert);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("تنبيه", "عفوا, لا تمتلك صلاحية تعديل رصيد اجازة", NotificationIcon.Alert);
                }
                else
                {
                    ShowNotification("alert", "sorry, you dont have permission to Edit vacation Balance", NotificationIcon.Alert);
                }
            }
            else
            {
                ShowNotification("alert", "sorry, you dont have permission to Edit vacation Balance", NotificationIcon.Alert);
            }
            return;
        }
        // The value to store is taken from the visible rest-balance box.
        if (String.IsNullOrEmpty(txt_Rest_Vac_Balance.Text))
        {
            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("alert", "sorry, you Must Enter Vaccation Balance for Employee First", NotificationIcon.Alert);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("تنبيه", "عفوا, يجب إدخال رصيد أجازة للموظف أولاً", NotificationIcon.Alert);
                }
                else
                {
                    ShowNotification("alert", "sorry, you Must Enter Vaccation Balance for Employee First", NotificationIcon.Alert);
                }
            }
            else
            {
                ShowNotification("alert", "sorry, you Must Enter Vaccation Balance for Employee First", NotificationIcon.Alert);

            }
            return;
        }
        if (DropDownList_Employees.SelectedValue == "-1")
        {
            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("alert", "sorry, you Must Choose Employee First", NotificationIcon.Alert);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("تنبيه", "عفوا, يجب أختيار موظف أولاً", NotificationIcon.Alert);
                }
                else
                {
                    ShowNotification("alert", "sorry, you Must Choose Employee First", NotificationIcon.Alert);
                }
            }
            else
            {
                ShowNotification("alert", "sorry, you Must Choose Employee First", NotificationIcon.Alert);

            }
            return;
        }

        var empId = Convert.ToInt64(DropDownList_Employees.SelectedValue);


        var emp = employeeController.SelectByID(empId);
        // Convert.ToInt32 throws on non-numeric text, and nothing in this handler catches it.
        emp.Emp_Vac_Balance = Convert.ToInt32(txt_Rest_Vac_Balance.Text);
        employeeController.Update(emp);
        employeeController.Save();

        HttpCookie aCookie1 = HttpContext.Current.Request.Cookies["Culture"];
        if (aCookie1 != null)
        {

            String CutureID = Convert.ToString(aCookie1["CultureID"]);
            if (CutureID == "1")
            {
                ShowNotification("save", "Edited successfully", NotificationIcon.Info);
            }
            else if (CutureID == "0")
            {
                ShowNotification("حفظ", "تم التعديل بنجاح", NotificationIcon.Info);
            }
            else
            {
                ShowNotification("save", "Edited successfully", NotificationIcon.Info );
            }
        }
        else
        {


            ShowNotification("save", "Edited successfully", NotificationIcon.Info );
        }


    }


    /// <summary>
    /// Runs on every request from Page_Load. Without the EditEmpVacBalance action the button is
    /// disabled; with it the button is enabled and made visible. Its visibility when the action is
    /// missing comes from the markup.
    /// </summary>
    private void CheckForEditVacBalance()
    {

        SecurityModule.BusinessClasses.Action action = SecurityModule.SecurityModuleWeb.CurrentUser.UserActions
                                                        .Where(a => a.Action_Name == "EditEmpVacBalance").FirstOrDefault();

        if (action == null)
        {
            this.LinkButton_EditVacBalance.Enabled = false;
            return;
        }
        else
        {
            this.LinkButton_EditVacBalance.Enabled = true;
            this.LinkButton_EditVacBalance.Visible = true;
        }
    }

    /// <summary>
    /// Looks up the employee by code, selects that employee and the current contract, and fills the
    /// ticket and balance boxes; any failure resets the employee to "-1" and clears the code. The
    /// closing call to the private DropDownList_Employees_SelectedIndexChanged then refreshes the
    /// form from the new selection and may overwrite the balance boxes set here.
    /// </summary>
    protected void TextBox_Employee_SearchByCode_TextChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(TextBox_Employee_SearchByCode.Text))
        {
            try
            {
               // Setting SelectedValue throws when the returned id is not in the employee list,
               // which lands in the catch.
               long EmpId = employeeController.SelectEmpId_ByCode(Convert.ToString(TextBox_Employee_SearchByCode.Text));
                DropDownList_Employees.SelectedValue = Convert.ToString(EmpId);

                BindDropDownContract();
                Contract contracts = new Contract();
                // The contract to preselect and to read the balances from.
                contracts = _contractControl.SelectContractByEmpID(Convert.ToInt64(DropDownList_Employees.SelectedValue));


                if (contracts != null)
                {
                    DropDownList_contract.SelectedValue = contracts.Contract_ID.ToString();
                }
                Bindtxt_RestVacationTickets();

                var Vacations = employeeController.SelectAllVacationByEmpId(Convert.ToInt64(DropDownList_Employees.SelectedValue));


                Nullable<int> Finaldeduction = new Nullable<int>(0);

                // Sums Vac_Duration over all of the employee's vacations on every contract; a
                // single null duration makes the sum null.
                foreach (var item in Vacations)
                {
                    Finaldeduction = Finaldeduction + item.Vac_Duration;
                }
                // Contract days and carried balance, each clamped to 0 when null or negative, make
                // up TotalBalance.
                if (contracts != null)
                {
                    if (contracts.Contract_VacationDays == null || contracts.Contract_VacationDays < 0)
                    { contracts.Contract_VacationDays = 0; }
                    if (contracts.Contract_Vac_Balance == null || contracts.Contract_Vac_Balance < 0)
                    { contracts.Contract_Vac_Balance = 0; }



                    // Example: 30 contract days plus a carried balance of 5 show 35, and durations
                    // of 10 and 7 leave 35 - 17 = 18 in Rest_Vac_Days.
                    Nullable<int> TotalBalance = contracts.Contract_VacationDays + contracts.Contract_Vac_Balance;


                    txt_Rest_Vac_Balance.Text = TotalBalance.ToString();

                    Rest_Vac_Days.Text = (TotalBalance - Finaldeduction).ToString();
                }
                else
                {
                    txt_Rest_Vac_Balance.Text = "";

                    Rest_Vac_Days.Text = "";
                }
            }
            catch
            {
                DropDownList_Employees.SelectedValue = "-1";

                TextBox_Employee_SearchByCode.Text = "";
            }
        }
        else
        {
            DropDownList_Employees.SelectedValue = "-1";

            TextBox_Employee_SearchByCode.Text = "";
        }

        // Always runs, even after a failed lookup, to refresh or clear the form.
        DropDownList_Employees_SelectedIndexChanged();
    }




    /// <summary>
    /// Opens the evacuation page for a vacation only if it has a contract, no Employee_Evacuation
    /// exists for it, and GetVacsInThisPeriod returns nothing for that contract. Each refusal shows
    /// an Arabic message. Response.Redirect ends the current response.
    /// </summary>
    protected void LinkButton_VacationLiquidation_Click(Object sender, EventArgs e)
    {

        LinkButton lnk = sender as LinkButton;
        // The link's CommandArgument is the vacation id, and the same id is passed on in the query
        // string.
        Vacation Vac = _contractControl.GetVacbyID(Convert.ToInt64(lnk.CommandArgument.ToString()));

        if (Vac != null)
        {
            if (Vac.Fk_Contract_ID != null)
            {
                // An existing Employee_Evacuation for this vacation and employee stops the flow.
                Employee_Evacuation Evac = _contractControl.GetVacOf_Evacation(Vac.Vac_ID, Vac.FK_Emp_ID);

                if (Evac == null)
                {
                    var VacList = _contractControl.GetVacsInThisPeriod(Vac.Fk_Contract_ID);

                    if (VacList != null)
                    {
                        // Any vacation returned for this contract period blocks the redirect.
                        if (VacList.Count > 0)
                        {
                            ShowNotification("Alert", "تم تصفية الاجازة علي هذاالعقد ", NotificationIcon.Alert);
                            return;
                        }
                        else
                        {
                            Response.Redirect("PG_EmployeeEvacuation.aspx?ID=" + lnk.CommandArgument.ToString());
                        }
                    }
                    else
                    {
                        Response.Redirect("PG_EmployeeEvacuation.aspx?ID=" + lnk.CommandArgument.ToString());
                    }
                }
                else
                {
                    ShowNotification("Alert", "تم تصفية هذه الاجازة علي هذاالعقد ", NotificationIcon.Alert);
                }
            }
            else
            {
                ShowNotification("Alert", "من فضلك قم ياضافة هذه الأجازة علي عقد ", NotificationIcon.Alert);
            }
        }

    }


    /// <summary>
    /// Grid edit link: stores the id so the next save updates that row, refuses vacations flagged
    /// Is_Settelment with a message, and otherwise fills the form.
    /// </summary>
    protected void LinkButton_GeidEdit_Click(object sender, EventArgs e)
    {
        var lnkEdit = sender as LinkButton;
        this.ViewState["VacationId"] = Convert.ToInt64(lnkEdit.CommandArgument);

        vacation = employeeController.SelectVacationByID(Convert.ToInt64(this.ViewState["VacationId"]));
        if (vacation.Is_Settelment == true)
        {
            ShowNotification("Alert", "من فضلك قم بتعديل الأجازة من شاشة البدلات غير الشهرية", NotificationIcon.Alert);
            return;
        }
        BindVacation();
        // Period entry may have been disabled by the date handlers, so it is switched back on for
        // editing.
        Period_Txt.Enabled = true;
    }

    /// <summary>
    /// For each data row, shows column 2 when the stored setting is "0" or any other value, and
    /// column 3 when it is "1". The column indexes are zero-based and follow the grid's column
    /// order. A missing setting in view state makes ToString throw.
    /// </summary>
    protected void GridView_Vacation_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            if (this.ViewState["isDisplayFNameAndLName"].ToString() == "0")
            {
               
                GridView_Vacation.Columns[2].Visible = true;
            }

            else if (this.ViewState["isDisplayFNameAndLName"].ToString() == "1")
            {
                GridView_Vacation.Columns[3].Visible = true;
            }

            else
            {
                GridView_Vacation.Columns[2].Visible = true;
            }
        }
    }

    /// <summary>
    /// Only warns when no employee is chosen; with an employee chosen it does nothing on the
    /// server.
    /// </summary>
    protected void LinkButton_AddVacationModel_Click(object sender, EventArgs e)
    {
        if (DropDownList_Employees.SelectedValue == "-1" && DropDownList_Employees.SelectedValue == "-1")
        {
            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("Alert", "Sorry, You Have to select employee first", NotificationIcon.Alert);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("تنبيه", "عفوا, اختر موظف اولا ", NotificationIcon.Alert);
                }
                else
                {
                    ShowNotification("Alert", "Sorry, You Have to select employee first", NotificationIcon.Alert);
                }
            }
            else
            {
                ShowNotification("Alert", "Sorry, You Have to select employee first", NotificationIcon.Alert);
            }
        }
    }
    /// <summary>
    /// After an asynchronous upload, stores the upload control itself in
    /// Session["AsyncFileUploadPDF"] when it holds a file.
    /// </summary>
    protected void FileUploadJquery_UploadedComplete(object sender, AjaxControlToolkit.AsyncFileUploadEventArgs e)
    {
        var Files = Request.Files;
        if (FileUploadJquery.HasFile)
        {
            Session["AsyncFileUploadPDF"] = this.FileUploadJquery;
        }
    }

    /// <summary>
    /// The server's current date as eight digits in ddMMyyyy form.
    /// </summary>
    static string CurrentFolder
    {
        get { return DateTime.Now.ToString("ddMMyyyy"); }
    }


    protected void LinkButton_Upload_Click(object sender, EventArgs e)
    {


        UploadAttachments();
    }

    //Upload  Attachment within grid of request
    private void UploadAttachments()
    {
        // Each posted file with content is checked against the extension list, renamed to a new
        // GUID plus its extension so the stored name does not depend on the client's name, copied
        // to both local folders and then to FTP, and recorded through InsertFile. A failed save or
        // FTP upload skips that file. With no Organization_ID the copies are skipped, but the file
        // row is still inserted.
        HttpFileCollection uploadedFiles = Request.Files;

        for (int i = 0; i < uploadedFiles.Count; i++)
        {
            if (i < uploadedFiles.Count)
            {
                HttpPostedFile postedFile = uploadedFiles[i];
                if (postedFile.ContentLength > 0)
                {
                    // Extensions are compared after ToLower, so ".PDF" passes; a refused file gets
                    // a notification and the loop moves on.
                    if (!new[] { ".jpeg", ".jpg", ".png", ".gif", ".bmp", ".zip", ".rar", ".doc", ".pdf", ".xlsx", ".docx" }.Contains(Path.GetExtension(postedFile.FileName).ToLower()))
                    {
                        ShowNotification("attention", "Not allowed extension", NotificationIcon.Alert);
                        continue;
                    }
                    string filename = Guid.NewGuid() + Path.GetExtension(postedFile.FileName);
                    // The client's original name is kept for BuildFile's File_Name and the GUID
                    // name in Session["adsFile"] for File_Server_Name; with several files, each
                    // iteration overwrites both before its own InsertFile.
                    this.ViewState["filename"] = postedFile.FileName;
                    Session["adsFile"] = filename;
                    if (SessionData.Organization_ID != null)
                    {
                        try
                        {
                            // Folder-creation errors are swallowed; a missing folder then shows up
                            // as a failed SaveAs below.
                            if (!System.IO.Directory.Exists(Server.MapPath(OrgLogoFileLocalpath)))
                                System.IO.Directory.CreateDirectory(Server.MapPath(OrgLogoFileLocalpath));
                            if (!System.IO.Directory.Exists(Server.MapPath(OrgLogoFileLocalTempPath)))
                                System.IO.Directory.CreateDirectory(Server.MapPath(OrgLogoFileLocalTempPath));
                            if (!System.IO.Directory.Exists(Server.MapPath(OrgLogoThumbnailsFileLocalTempPath)))
                                System.IO.Directory.CreateDirectory(Server.MapPath(OrgLogoThumbnailsFileLocalTempPath));

                        }
                        catch (Exception ex)
                        {

                        }
                        try
                        {
                            // FTP target: the value of branch setting 1, then "//EMPFILES/", then
                            // the GUID file name.
                            string strProjectsImgFileFtppath = _configurationsController.SelectByID(1).Branch_Sett_Value + "//EMPFILES/";
                            // Two local copies are written, and the temp copy is the one uploaded.
                            postedFile.SaveAs(Server.MapPath(OrgLogoFileLocalpath + filename));
                            postedFile.SaveAs(Server.MapPath(OrgLogoFileLocalTempPath + filename));
                            UploadToFTP(strProjectsImgFileFtppath + filename,
                                        Server.MapPath(OrgLogoFileLocalTempPath + filename),
                                        _configurationsController.SelectByID(2).Branch_Sett_Value,
                                        _configurationsController.SelectByID(3).Branch_Sett_Value);
                        }
                        catch (Exception ex)
                        {
                            ShowNotification("error", "error during save ", NotificationIcon.Delete);
                            continue;
                        }

                    }
                    Session["adsFile"] = filename;
                    // Runs for each accepted file, including when Organization_ID is null and no
                    // copy was written.
                    InsertFile();
                }
            }
        }
    }

    // Upload to FTP server
    private void UploadToFTP(string strFtpFilePath, string strLocalFilePath, string strUserName, string strPassword)
    {
        // Copies the local file to the FTP request stream in 1024-byte chunks until Read returns
        // 0.
        byte[] buffer = new byte[1024];
        FtpWebRequest OrgLog = (FtpWebRequest)WebRequest.Create(strFtpFilePath);

        OrgLog.Method = WebRequestMethods.Ftp.UploadFile;
        OrgLog.Credentials = new NetworkCredential(strUserName, strPassword);
        // OpenOrCreate creates an empty file if the local path is missing, in which case zero
        // bytes are uploaded.
        FileStream orgLogFile = new FileStream(strLocalFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        OrgLog.EnableSsl = false;
        Stream orgLogRequestStream = OrgLog.GetRequestStream();

        int bytesRead;
        while ((bytesRead = orgLogFile.Read(buffer, 0, buffer.Length)) > 0)
        {
            orgLogRequestStream.Write(buffer, 0, bytesRead);
        }
        // Closing the request stream ends the data sent; the local file is closed afterwards.
        orgLogRequestStream.Close();
        orgLogFile.Close();
    }


    /// <summary>
    /// Builds the file row from the current upload state, adds it and reports the result of Save;
    /// an exception from Save is shown as a save error.
    /// </summary>
    private void InsertFile()
    {
        // BuildFile must run first, because AddFile takes the _file that BuildFile creates.
        BuildFile();
        _empControl.AddFile(_file);
        try
        {
            _empControl.Save();

            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("saved", "saved successfully ", NotificationIcon.Info);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("حفظ", "تم الحفظ بنجاح ", NotificationIcon.Info);
                }
                else
                {
                    ShowNotification("saved", "saved successfully ", NotificationIcon.Info );
                }
            }
            else
            {


                ShowNotification("saved", "saved successfully ", NotificationIcon.Info);
            }
        }
        catch (Exception ex)
        {

            HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("error", "error during save ", NotificationIcon.Delete);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("خطا", "حدث خطا اثناء الحفظ ", NotificationIcon.Delete);
                }
                else
                {
                    ShowNotification("error", "error during save ", NotificationIcon.Delete);
                }
            }
            else
            {


                ShowNotification("error", "error during save ", NotificationIcon.Delete);
            }

        }
    }
    private void BuildFile()
    {
        // File_Name holds the client's original name from view state.
        _file = new DataLayer.File()
        {

            File_Name = Convert.ToString(this.ViewState["filename"]),
        };
        // Fixed file type id for these attachments.
        _file.FK_File_Type_ID = 29;
        // The file is linked to an employee, as both FK_Emp_ID and File_Reference, only when one
        // is selected.
        if (DropDownList_Employees.SelectedIndex > 0)
        {
            _file.FK_Emp_ID = Convert.ToInt64(DropDownList_Employees.SelectedValue);
        _file.File_Reference = Convert.ToInt64(DropDownList_Employees.SelectedValue);
        }
        
        _file.File_Description = TextBox_FileDesc.Text;
        // Server-side GUID name set by UploadAttachments.
        _file.File_Server_Name = Convert.ToString(Session["adsFile"]);
        _file.File_Status = true;  
             
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    { }
    /// <summary>
    /// Recomputes the remaining-ticket box when a ticket count changes. It refuses negative counts,
    /// adds the tickets already taken to both requested counts, compares the total with the
    /// contract's Number_Of_Tickets and shows the remainder. When the request exceeds the contract
    /// it shows a reduced figure and an error instead. The box is updated only when the Culture
    /// cookie is present.
    /// </summary>
    protected void txt_NoOfTickets_TextChanged(object sender, EventArgs e)
    {

        HttpCookie aCookie = HttpContext.Current.Request.Cookies["Culture"];

        Nullable<int> [] RestTickets = new Nullable<int>[2];
        RestTickets = employeeController.SelectContract_By_Contract_Id(System.Convert.ToInt64(DropDownList_contract.SelectedValue));

        // Negative taken counts are clamped to 0. A null one makes the sums null, so RestTickets1
        // < 0 is false and the remainder, empty for null, is shown.
        if (RestTickets[0] < 0 && RestTickets[0] != null)
        {
            RestTickets[0] = 0;
        }

        if (RestTickets[1] < 0 && RestTickets[1] != null)
        {
            RestTickets[1] = 0;
        }

        Contract objContract = employeeController.GetContractById(Convert.ToInt64(DropDownList_Employees.SelectedValue), Convert.ToInt64(DropDownList_contract.SelectedValue));
        // Empty counts become "0"; a negative count stops after a notification, without updating
        // the box.
        if (txt_NoOfTickets.Text == "")
        {
            txt_NoOfTickets.Text = "0";
        }
        else if (Convert.ToInt32(txt_NoOfTickets.Text) < 0)
        {
            if (aCookie != null)
            {
                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("info", "Please ,Insert No of Tickets more than Zero", NotificationIcon.Error);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("ملاحظة", "  من فصلك ادخل عدد التذاكر اكبر من صفر ", NotificationIcon.Error);
                }
                else
                {
                    ShowNotification("info", "Please ,Insert No of Tickets more than Zero", NotificationIcon.Error);
                }
            }
            return;
        }



        if (txt_NoOfFamilyTickets.Text == "")
        {
            txt_NoOfFamilyTickets.Text = "0";
            
        }

        else if (Convert.ToInt32(txt_NoOfFamilyTickets.Text) < 0)
        {
            if (aCookie != null)
            {

                String CutureID = Convert.ToString(aCookie["CultureID"]);
                if (CutureID == "1")
                {
                    ShowNotification("info", "Please ,Insert No of Family Tickets more than Zero", NotificationIcon.Error);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("ملاحظة", "  من فصلك ادخل عدد التذاكر العائلية اكبر من صفر ", NotificationIcon.Error);
                }
                else
                {
                    ShowNotification("info", "Please ,Insert No of Family Tickets more than Zero", NotificationIcon.Error);
                }
            }
            return; 
            
        }

         // A null ticket count converts to 0 allowed tickets; a null contract makes this line
         // throw.
         int Alloewed = Convert.ToInt32(objContract.Number_Of_Tickets);
         Nullable<int> Rest = (RestTickets[0] + (Convert.ToInt32(txt_NoOfTickets.Text))) + (RestTickets[1] + (Convert.ToInt32(txt_NoOfFamilyTickets.Text)));
         Nullable<int> RestTickets1 = Alloewed - Rest;

         Nullable<int> RestActualTickets = new Nullable<int>(0);
         Nullable<int> RestActualFamilyTickets = new Nullable<int>(0);

         // Example: 6 allowed with 1 and 1 taken leaves 4 actually left. Requesting 3 and 2 gives
         // a total of 7, so RestTickets1 is -1; neither request exceeds 4, and since 3 > 2 the box
         // shows 4 - 2 = 2 alongside the error.
         RestActualTickets = Convert.ToInt32(objContract.Number_Of_Tickets) - (RestTickets[0] + RestTickets[1]);

         // If either request alone exceeds what is actually left, the figure shown is that amount
         // left; otherwise it is the amount left minus the smaller of the two requests.
         if ((RestActualTickets < Convert.ToInt32(txt_NoOfTickets.Text)) || (RestActualTickets < Convert.ToInt32(txt_NoOfFamilyTickets.Text)))
        {
            RestActualFamilyTickets = RestActualTickets;
        }
        else
        {
            
            if (Convert.ToInt32(txt_NoOfTickets.Text) > Convert.ToInt32(txt_NoOfFamilyTickets.Text))
            {
                RestActualFamilyTickets = (RestActualTickets - Convert.ToInt32(txt_NoOfFamilyTickets.Text));
            }

            else
            {
                RestActualFamilyTickets = (RestActualTickets - Convert.ToInt32(txt_NoOfTickets.Text));
            }
        }

        if (aCookie != null)
        {

            String CutureID = Convert.ToString(aCookie["CultureID"]);

            // Over the contract: show the reduced figure and an error. Otherwise show the plain
            // remainder.
            if (RestTickets1 < 0)
            {
                txt_RestVacationTickets.Text = RestActualFamilyTickets.ToString();
                if (CutureID == "1")
                {
                    ShowNotification("info", "Sorry, Number of Rest Tickets is less than Number of Required Tickets", NotificationIcon.Error);
                }
                else if (CutureID == "0")
                {
                    ShowNotification("ملاحظة", "  عفوا, عدد التذاكر المتيقيه اقل من العدد المطلوب ", NotificationIcon.Error);
                }
                else
                {
                    ShowNotification("info", "Sorry, Number of Rest Tickets is less than Number of Required Tickets", NotificationIcon.Error);
                }

                return;

            }
            else { txt_RestVacationTickets.Text = RestTickets1.ToString(); }
        }

    }


    /// <summary>
    /// Computes the balance left after the period and the cash allowance, floored at 0: 20 - (8 +
    /// 4) gives 8, and 5 - (8 + 4) gives 0.
    /// </summary>
    protected void txtVacationAllowance_TextChanged(object sender, EventArgs e)
    {
        decimal balance = 0;
        if (!String.IsNullOrEmpty(VacationbalanceHidden.Text))
        {
            balance = Convert.ToDecimal(VacationbalanceHidden.Text);
        }

        decimal Duration = (String.IsNullOrEmpty(Period_Txt.Text) ? 0 : Convert.ToDecimal(Period_Txt.Text));
        decimal VacAllowance = (String.IsNullOrEmpty(txtVacationAllowance.Text) ? 0 : Convert.ToDecimal(txtVacationAllowance.Text));
        decimal RestBalance = balance - (Duration + VacAllowance);
        if (RestBalance < 0)
        {
            RestBalance = 0;
        }
    }
}

}
