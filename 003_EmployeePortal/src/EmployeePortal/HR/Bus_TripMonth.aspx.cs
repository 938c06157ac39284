/*
 * Lets the signed-in employee request, edit, delete, search and page through vacation records on
 * one page. The record being edited lives in Session["Vacation"] and the add-or-update choice in
 * Session["toEdit"]. BuildVacation copies the form into that record and BindVacation copies it
 * back to the form. Save first runs the balance checks in GetVacationDays and then calls
 * AddNewVacation or UpdateVacation. Those methods persist the record through EmployeeController
 * and then reload the grid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using BusinessControllers;
using System.Globalization;
using System.Data.SqlClient;
using System.ServiceModel.Security;
using System.ServiceModel;
using HRMS.Common.CommonClasses;


/// <summary>
/// A plain holder for an id, a date kept as text and a contract name.
/// </summary>
public class temp
{
    public long Id { get; set; }
    public string Date { get; set; }
    public string Contract_Name { get; set; }
}

namespace EmployeePortal.HR
{
    public partial class PG_Vacation : System.Web.UI.Page
    {
        #region Fields
        private readonly HRMS_CMS.PortalLocalization _PortalLocalization = new HRMS_CMS.PortalLocalization();
        private EmployeeController employeeController = new EmployeeController();
        private DomainController domain = new DomainController();
        private Vacation vacation;
        private bool toEdit = false;
        #endregion
        #region Methodes
        #region Override Methods
        /// <summary>
        /// Sets the portal culture before the base call, so the request's culture is in place
        /// before the page's controls are built.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }

        #endregion

        #region Events
        /// <summary>
        /// Runs only on the first request. Postbacks keep the form and grid state so that the
        /// button handlers can read it.
        /// </summary>
        private void OnLoad()
        {
            #region PG_Vacation Load
            if (!IsPostBack)
            {
                LoadFunction();
                // Starts each new visit in add mode. Save reads this flag to choose between insert
                // and update.
                Session["toEdit"] = toEdit;

                FillVacationGridView();
            }
            #endregion
        }



        #region Load 
        private void LoadFunction()
        {
            // The vacation field is never assigned in this class, so this clears any record left
            // in session from an earlier visit. BindVacation then creates a new one.
            Session["Vacation"] = vacation;

            FillVacationType();
            BindVacation();
        }
        #endregion

        #region FillControls
        private void FillVacationType()
        {
            DropDownList_VacationType.DataSource = domain.SelectAllVacationType();
            DropDownList_VacationType.DataTextField = "Vac_Type_Name";
            DropDownList_VacationType.DataValueField = "Vac_Type_ID";
            DropDownList_VacationType.DataBind();
        }

        private void FillVacationGridView()
        {
            GridView_Vacation.DataSource = null;
            GridView_Vacation.DataSource = employeeController.SelectAllVacation();
            GridView_Vacation.DataBind();
        }

        #endregion

        #region Object<-->Controlls
        /// <summary>
        /// Reuses the record already in session, so an edit changes the record that
        /// SelectVacationByID loaded. Otherwise a new one is created. The pickers must give text in
        /// dd/MM/yyyy form, or ParseExact throws. An empty duration box makes Convert.ToInt32 throw
        /// a FormatException. Every build resets the step to 1, the create date to now and the
        /// status to true.
        /// </summary>
        private void BuildVacation()
        {
            Session["Vacation"] = (Vacation)Session["Vacation"] ?? new Vacation();
            ((Vacation)(Session["Vacation"])).FK_Vac_Type_ID = Convert.ToInt32(DropDownList_VacationType.SelectedValue);
            ((Vacation)(Session["Vacation"])).FK_Emp_ID =HRMS.Common.CommonClasses.SessionData.Employee_ID;
            ((Vacation)(Session["Vacation"])).Vac_Date_Start = DateTime.ParseExact(HijirCalender_EntryDateFrom.getGregorianDateText, "dd/MM/yyyy", new CultureInfo("en-US"));
            ((Vacation)(Session["Vacation"])).Vac_Date_End = DateTime.ParseExact(HijirCalender_To.getGregorianDateText, "dd/MM/yyyy", new CultureInfo("en-US"));
            ((Vacation)(Session["Vacation"])).Vac_Duration = Convert.ToInt32(TextBox_Duration.Text);
            ((Vacation)(Session["Vacation"])).FK_Vac_Step_ID = 1;
            ((Vacation)(Session["Vacation"])).Vac_CreateDate = DateTime.Now;
            ((Vacation)(Session["Vacation"])).Vac_Status = true;

        }
        /// <summary>
        /// Pushes the session record into the form. The date values are formatted as yyyy-MM-dd and
        /// parsed back, which gives the picker a date at midnight with no time part.
        /// </summary>
        private void BindVacation()
        {
            Session["Vacation"] = (Vacation)Session["Vacation"] ?? new Vacation();
            DropDownList_VacationType.SelectedValue = ((Vacation)(Session["Vacation"])).FK_Vac_Type_ID.ToString();
            if (((Vacation)(Session["Vacation"])).Vac_Date_Start != null)
            {
                HijirCalender_EntryDateFrom.SelectedCalendareDate = Convert.ToDateTime((((Vacation)Session["Vacation"]).Vac_Date_Start.Value.ToString("yyyy-MM-dd")));
            }
            if (((Vacation)(Session["Vacation"])).Vac_Date_End != null)
            {
                HijirCalender_To.SelectedCalendareDate = Convert.ToDateTime((((Vacation)Session["Vacation"]).Vac_Date_End.Value.ToString("yyyy-MM-dd")));
            }
            TextBox_Duration.Text = ((Vacation)(Session["Vacation"])).Vac_Duration.ToString();

        }
        #endregion

        #region Add/Update
        /// <summary>
        /// BuildVacation and AddEmpVacation run before the try, so only failures in Save lead to
        /// the error alert. Any other exception leaves this method.
        /// </summary>
        private void AddNewVacation()
        {
            BuildVacation();
            employeeController.AddEmpVacation((Vacation)(Session["Vacation"]));
            try
            {
                employeeController.Save();

                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('تم الحفظ بنجاح');", true);
                FillVacationGridView();
            }
            catch (Exception)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('حدث خطا اثناء الحفظ');", true);
            }
        }

        private void UpdateVacation()
        {
            BuildVacation();
            employeeController.UpdateEmpVacation((Vacation)(Session["Vacation"]));

            try
            {
                employeeController.Save();
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('تم التعديل بنجاح');", true);
              
                FillVacationGridView();

            }
            catch (Exception)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('حدث خطا اثناء التعديل  ');", true);
            }
        } 
        #endregion

        #region EDit/ Delete
        /// <summary>
        /// Loads the record into session and switches Save into update mode. The flag stays true
        /// until the page is first loaded again or Clear is clicked.
        /// </summary>
        private void SelectVacationByID(int id)
        {

            Session["Vacation"] = employeeController.SelectVacationByID(id);
            Session["toEdit"] = true;
        }

        private void SelectVacationByIDTodelete(int id)
        {

            Session["Vacation"] = employeeController.SelectVacationByID(id);
         
        }

        /// <summary>
        /// EmployeeController.Save is not wrapped here, so a failed delete leaves this method as an
        /// exception.
        /// </summary>
        private void DeleteVacation(int id)
        {
            employeeController.DeleteVacation(id);

            employeeController.Save();

            FillVacationGridView();


        } 
        #endregion

        #endregion 

        #region Helping Method
        #region Save-Delete-Edit-ClearControlls
        /// <summary>
        /// A record is written only when GetVacationDays returns true. The session flag then
        /// decides between update and insert.
        /// </summary>
        private void Save()
        {
            if (GetVacationDays())
            {
                if (Convert.ToBoolean(Session["toEdit"]))
                {
                    UpdateVacation();
                }
                else
                {
                    AddNewVacation();
                }
            }
        }

        /// <summary>
        /// The grid's link button carries the record id in CommandArgument. An id of 0 is ignored.
        /// </summary>
        private void DeleteVacation(Object sender)
        {
            LinkButton lnk = sender as LinkButton;
            int id = Convert.ToInt32(lnk.CommandArgument);
            if (id == 0)
            {
                return;
            }
            DeleteVacation(id);
        }

        private void ClearControlls()
        {
            DropDown_Employee.SelectedIndex = 0;
            DropDownList_VacationType.SelectedIndex = 0;
            HijirCalender_EntryDateFrom.Clear();
            HijirCalender_To.Clear();
            TextBox_Duration.Text = string.Empty;
            Session["toEdit"] = false;
        }

        /// <summary>
        /// Only step 1 records are loaded into the form for editing. Steps 2, 3 and 4 show an alert
        /// instead. Because each branch tests a different step value, at most one branch runs for a
        /// record.
        /// </summary>
        private void EditVacation(Object sender)
        {

            LinkButton lnk = sender as LinkButton;
            int id = Convert.ToInt32(lnk.CommandArgument);
            if (employeeController.SelectVacationByID(id).FK_Vac_Step_ID == 1 && employeeController.SelectVacationByID(id).FK_Vac_Step_ID != null)
            {
                if (id == 0)
                {
                    return;
                }
                else
                {
                    SelectVacationByID(id);
                    BindVacation();


                }
            }
            if (employeeController.SelectVacationByID(id).FK_Vac_Step_ID == 3 && employeeController.SelectVacationByID(id).FK_Vac_Step_ID != null)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('لا يمكن تعديل الاجازة حيث تم قبولها ');", true);

            }
            if (employeeController.SelectVacationByID(id).FK_Vac_Step_ID == 2 && employeeController.SelectVacationByID(id).FK_Vac_Step_ID != null)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('لا يمكن تعديل الاجازة حيث تم رفضها ');", true);
                return;
            }
            if (employeeController.SelectVacationByID(id).FK_Vac_Step_ID == 4 && employeeController.SelectVacationByID(id).FK_Vac_Step_ID != null)
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('لا يمكن تعديل الاجازة حيث تم تاجيلها ');", true);
            }

        }
        #endregion

        #region Pagging
        /// <summary>
        /// The new page index is set before rebinding so the grid draws that page. Rebinding comes
        /// from SelectAllVacation, so paging shows the full list and not the last search result.
        /// </summary>
        private void PagingVacation(System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            GridView_Vacation.PageIndex = e.NewPageIndex;
            FillVacationGridView();
        }

        #endregion

        #region Events
        #region GridView Button Events
        protected void LinkButton_GridEdits_Click(object sender, EventArgs e)
        {
            EditVacation(sender);
        }

        protected void LinkButton_Geiddelete_Click(object sender, EventArgs e)
        {
            DeleteVacation(sender);
        }

        #endregion

        #region Save_Clear Buttons
        /// <summary>
        /// The grid is refilled even when validation in Save blocked the write.
        /// </summary>
        protected void LinkButton_Save_Click(object sender, EventArgs e)
        {
        
            Save();
            FillVacationGridView();
           
        }

        protected void LinkButton_Clear_Click(object sender, EventArgs e)
        {
            ClearControlls();

        }
        #endregion 

        #region PageChanging
        protected void GridView_Vacation_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            PagingVacation(e);
        }

      
        #endregion

        #region Page Bindings
        protected void Page_Load(object sender, EventArgs e)
        {
            OnLoad();
        }

        #endregion

        #region Search Vacation
        protected void LinkButton_Search_Click(object sender, EventArgs e)
        {
            SearchGridView();
        }

        /// <summary>
        /// An empty picker gives DateTime.MinValue, whose sortable form is the compared text. That
        /// side of the range goes to SearchVacation as null.
        /// </summary>
        private void SearchGridView()
        {
            DateTime? dateFrom;
            DateTime? dateTo;

            if (HijirCalender_From.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
            {
                dateFrom = DateTime.ParseExact(HijirCalender_From.getGregorianDateText, "dd/MM/yyyy", new CultureInfo("en-US"));
            }
            else
            {
                dateFrom = null;
            }

            if (HijirCalender_vacTo.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
            {
                dateTo = DateTime.ParseExact(HijirCalender_vacTo.getGregorianDateText, "dd/MM/yyyy", new CultureInfo("en-US"));
            }
            else
            {
                dateTo = null;
            }

            GridView_Vacation.DataSource = null;
            GridView_Vacation.DataSource = employeeController.SearchVacation(dateFrom, dateTo);
            GridView_Vacation.DataBind();
        }

        #endregion
        #endregion

        protected void TextBox_EndDate_TextChanged(object sender, EventArgs e)
        {
            CalculateDuration();
        }
        /// <summary>
        /// The duration is whole days between the two dates, with the end day not counted. A start
        /// on day 1 and an end on day 5 give 4. Nothing changes until both pickers hold a date.
        /// </summary>
        private void CalculateDuration()
        {
            if (HijirCalender_EntryDateFrom.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00" && HijirCalender_To.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
            {
                TextBox_Duration.Text = (DateTime.ParseExact(HijirCalender_To.getGregorianDateText, "dd/MM/yyyy", new CultureInfo("en-US")) - DateTime.ParseExact(HijirCalender_EntryDateFrom.getGregorianDateText, "dd/MM/yyyy", new CultureInfo("en-US"))).Days.ToString();
            }
        }

        /// <summary>
        /// Runs the same calculation as CalculateDuration with the two checks in the other order.
        /// </summary>
        protected void TextBox_StartDate_TextChanged(object sender, EventArgs e)
        {
            if (HijirCalender_To.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00" && HijirCalender_EntryDateFrom.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
            {
                TextBox_Duration.Text = (DateTime.ParseExact(HijirCalender_To.getGregorianDateText, "dd/MM/yyyy", new CultureInfo("en-US")) - DateTime.ParseExact(HijirCalender_EntryDateFrom.getGregorianDateText, "dd/MM/yyyy", new CultureInfo("en-US"))).Days.ToString();
            }
        }

        /// <summary>
        /// Returns false when the request breaks any rule. Each alert uses the same type and key
        /// "alert", so ScriptManager keeps only the first one registered and later failures show no
        /// extra message. currentVacationDays is a nullable int, so when it is null every
        /// greater-than comparison with it is false and those checks pass.
        /// </summary>
        private bool GetVacationDays()
        {
            
                int? currentVacationDays = employeeController.SelectByID((long)HRMS.Common.CommonClasses.SessionData.Employee_ID).Emp_VacationDays;


                int? allVacation = 0;
                bool flag = true;

                if (Convert.ToInt32(TextBox_Duration.Text) > currentVacationDays)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('عدد ايام الاجازة المطلوبة اكبر من عدد الايام المسموح بها');", true);
                    flag = false;
                }

                // For a new request, the method scans every record that SelectAllVacation returns.
                // Any record at step 1 or 4 blocks the request, and the durations of step 3
                // records are summed. In edit mode the sum stays 0, so only the first check
                // applies.
                if (!Convert.ToBoolean(Session["toEdit"]))
                {

                    foreach (Vacation v in employeeController.SelectAllVacation())
                    {
                        if (v.FK_Vac_Step_ID != null)
                        {
                            if (v.FK_Vac_Step_ID == 1 || v.FK_Vac_Step_ID == 4)
                            {
                                ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('عفوا , لا يمكن طلب اجازة حيث يوجد طلب مسبقا لم يتم الموافقة عليه');", true);
                                flag = false;
                            }

                            if (v.FK_Vac_Step_ID == 3)
                            {
                                allVacation = allVacation + v.Vac_Duration;
                            }
                        }
                    }
                }

                // With an allowance of 30 days, approved durations of 20 and a new request of 12,
                // the total is 32, which is over 30, so the request is refused.
                if (allVacation + Convert.ToInt32(TextBox_Duration.Text) > currentVacationDays)
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "alert", "alert('عدد ايام الاجازة المطلوبة اكبر من عدد الايام المتبقية');", true);
                    flag = false;
                }

                return flag;
            
        }
        #endregion
        #endregion
    }
}
