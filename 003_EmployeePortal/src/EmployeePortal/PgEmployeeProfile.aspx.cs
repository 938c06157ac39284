/*
 * Shows the signed-in employee's profile and handles its actions. LoadFunctions fills personal and
 * document labels from the employee record and binds the contacts, addresses and positions grids.
 * The positions grid also gets vacation-balance columns. The photo is fetched from a remote server
 * into a local folder before it is shown. Page_Load runs LoadFunctions on every request and clears
 * the password boxes only on the first. An uploaded photo gets a GUID name and is saved into a
 * dated local folder. It is then pushed to two remote paths, and its name is stored in
 * Session["adsFile"] and on the employee record through the shared _employee field.
 */
using BusinessControllers.Controllers;
using DataLayer;
using HRMS.BusinessControllers;
using HRMS_CMS;
using HRMS.Common;
using CommonClasses = HRMS.Common.CommonClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.UI;
using BusinessControllers;
using System.Net;
using Telerik.Web.UI;
using SecurityModule;
using Contract = DataLayer.Contract;

namespace EmployeePortal
{
    public partial class PgEmployeeProfile : System.Web.UI.Page
    {
        private readonly PortalLocalization _PortalLocalization = new PortalLocalization();
        /// <summary>
        /// ASP.NET calls this before Page_Load, so the localization helper's culture setup is in
        /// place before any label or date text below is produced.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }

        private readonly EmployeeController _employeeController = new EmployeeController();
        private readonly OrganizationSettingsController _configurationsController = new OrganizationSettingsController();
        private readonly ContractController _contractControl = new ContractController();

        private DataLayer.Employee _employee;
        /// <summary>
        /// This is used only by UploadFileAs_Http, which creates the folder if it does not exist.
        /// </summary>
        private string EmpTempFile = "~/TempFiles/Temp/";
        /// <summary>
        /// The name is recomputed from the clock on every read, as a two-digit day, a two-digit
        /// month and a four-digit year with no separators. It names the local folder that holds the
        /// current day's uploads.
        /// </summary>
        private static string CurrentFolder => System.DateTime.Now.ToString("ddMMyyyy");

        protected void Page_Load(object sender, EventArgs e)
        {
            // Password boxes are emptied only on the first request. LoadFunctions below runs on
            // postbacks too, so labels and grids are refilled every time.
            if (!IsPostBack)
            {
                LBtn_Clear_Click(null, null);
            }
            LoadFunctions();
        }

        private void LoadFunctions()
        {
            // A blank Employee stands in when the session has no employee ID, or one whose record
            // is gone, so the label assignments below do not dereference null.
            _employee = _employee ?? new DataLayer.Employee();
            if (CommonClasses.SessionData.Employee_ID != null)
            {
                _employee = _employeeController.SelectByID((long)CommonClasses.SessionData.Employee_ID) ?? _employee;
            }
            Label_FullName.Text = _employee.Emp_First_Name + " " + _employee.Emp_Middle_Name + " " + _employee.Emp_Last_Name;

            if (_employee.Nationality != null)
                Label_Nationality.Text = _employee.Nationality.Nat_Name;
            // Gender codes "M" and "F" map to Arabic words for male and female. Any other value
            // leaves the label as it is.
            if (_employee.Emp_Gender == "M")
                Label_Gender.Text = "ذكر";
            if (_employee.Emp_Gender == "F")
                Label_Gender.Text = "انثي";

            if (_employee.Emp_DOB != null)
                Label_DOB.Text = _employee.Emp_DOB.Value.ToString("yyyy/MM/dd");

            if (_employee.Marital_Status != null)
                Label_MaritalStatus.Text = _employee.Marital_Status.Mari_Stat_Name;

            Label_PassportNo.Text = _employee.Emp_Passport_No;
            if (_employee.Emp_Passport_Expiration_Date != null)
                Label_PassportExpirationDate.Text = _employee.Emp_Passport_Expiration_Date.Value.ToString("yyyy/MM/dd");

            Label_DrivingLicenceNo.Text = _employee.Emp_Driving_License_No;
            if (_employee.Emp_Driving_License_Expiration_Date != null)
                Label_DrivingLicenseExpirationDate.Text = _employee.Emp_Driving_License_Expiration_Date.Value.ToString("yyyy/MM/dd");

            Label_EmpCode.Text = _employee.Emp_Code;
            Label_IqamaNo.Text = _employee.Emp_Iqama_No;
            if (_employee.Emp_Iqama_Expiration_Date != null)
                Label_IqamaExpirationDate.Text = _employee.Emp_Iqama_Expiration_Date.Value.ToString("yyyy/MM/dd");

            Label_Visa_No.Text = _employee.Emp_Visa_No;
            if (_employee.Emp_Visa_Expiration_Date != null)
                Label_VisaExpirationDate.Text = _employee.Emp_Visa_Expiration_Date.Value.ToString("yyyy/MM/dd");

            // A stored photo name triggers a download from the remote server into a local folder.
            // Without one, the default avatar image is used.
            if (!string.IsNullOrEmpty(_employee.Emp_PhotoPath))
            {
                ShowPhoto_EmpHeaderPhoto(_employee.Emp_PhotoPath);
            }
            else
                EmpProfilePhoto.ImageUrl = "~/HR/images/avatar.jpg ";

            if (_employee.Academic_Grade != null)
                Label_AcademicGradeID.Text = _employee.Academic_Grade.Academic_Grade_Name;

            // A null flag leaves the checkbox in its current state.
            if (_employee.Emp_IsUnderTraining != null)
                CheckBox_IsUnderTraining.Checked = (bool)_employee.Emp_IsUnderTraining;

            BindContactsGridView();

            BindAddressGridView();

            BindEmpPostionGridview();
        }

        private void BindContactsGridView()
        {
            // With no employee ID in the session there are no contacts to show.
            if (CommonClasses.SessionData.Employee_ID > 0)
            {
                GridView_Contact.DataSource = null;
                GridView_Contact.DataSource = _employeeController.SelectEmployee_Contact((long)CommonClasses.SessionData.Employee_ID);
                GridView_Contact.DataBind();
            }
        }

        private void BindAddressGridView()
        {
            GridView_Address.DataSource = null;
            // Convert.ToInt64 turns a missing session ID into 0, so the query runs with 0 instead
            // of being skipped as it is for contacts.
            GridView_Address.DataSource = _employeeController.SelectEmployee_Address(Convert.ToInt64(CommonClasses.SessionData.Employee_ID));
            GridView_Address.DataBind();
        }

        private void BindEmpPostionGridview()
        {
            GridView_Position.DataSource = null;
            var result = _employeeController.SelectEmployeePositionsByEmpID(Convert.ToInt64(CommonClasses.SessionData.Employee_ID));
            DataTable dtEmployeePosition = new DataTable();
            // Positions become a DataTable so that the extra columns can be added. An empty or
            // null result gives a table with no rows, and the balance values below are then never
            // written.
            dtEmployeePosition = LINQToDataTable(result);
            // Columns added without a type hold strings, so the numeric balance values below are
            // stored as text, for example 2.5 becomes "2.5".
            dtEmployeePosition.Columns.Add("allVacBalance");//allVacBalance
            dtEmployeePosition.Columns.Add("Restvacations");//restvacations
            dtEmployeePosition.Columns.Add("EmpCountVac");
            dtEmployeePosition.Columns.Add("EmpMonthVac");
            // If anything in this block throws, the exception is dropped and GridView_Position is
            // left unbound for this request.
            try
            {
                GetVacationBalanceByEmployee_New_Result RetVacBalance = _employeeController.GETVacationBalanceByEmployee_New(Convert.ToInt64(CommonClasses.SessionData.Employee_ID));
                var allVacBalance = RetVacBalance.CountractsVacCount;
                var restvac = RetVacBalance.restvac;
                var VacationDays = RetVacBalance.VacationDays;
                decimal EmpMonthVac = 0;
                if (result != null)
                    foreach (var item in result)
                    {
                        if (item.contract != null)
                        {
                            int? ConTractVac = item.contract.Contract_VacationDays != null ? item.contract.Contract_VacationDays : 0;
                            // A contract with null vacation days has already been turned into 0,
                            // so only positions whose contract has non-zero days change
                            // EmpMonthVac. The last such position wins.
                            if (ConTractVac != 0 || ConTractVac == null)
                            {
                                // Monthly accrual is the yearly days divided by 12 and rounded to
                                // two places. For example, 30 gives 2.5 and 21 gives 1.75.
                                EmpMonthVac = Math.Round(((decimal)ConTractVac / 12), 2);
                            }
                        }
                    }
                if (dtEmployeePosition != null && dtEmployeePosition.Rows.Count > 0)
                {
                    // Only the first position row carries the balances; every other row keeps
                    // these columns empty.
                    dtEmployeePosition.Rows[0]["allVacBalance"] = allVacBalance;
                    dtEmployeePosition.Rows[0]["Restvacations"] = restvac;
                    dtEmployeePosition.Rows[0]["EmpCountVac"] = VacationDays;
                    dtEmployeePosition.Rows[0]["EmpMonthVac"] = EmpMonthVac;
                }

                GridView_Position.DataSource = dtEmployeePosition;
                GridView_Position.DataBind();
            }
            catch { }
        }

        private int CalculateEmployeevacation(DateTime EmpJoinDate)
        {
            DateTime todate = System.DateTime.Now;
            // The elapsed span is turned into a DateTime counted from year 1, so Year - 1 gives
            // whole years. JDate is the most recent anniversary of the join date.
            int Years = new DateTime(System.DateTime.Now.Subtract(EmpJoinDate).Ticks).Year - 1;
            DateTime JDate = EmpJoinDate.AddYears(Years);
            int j = 0;
            // The loop counts the whole months that have passed since that anniversary. For
            // example, 2 years, 3 months and 10 days after joining gives Years 2 and j 3: the
            // fourth month reaches past now, so j is 3 and the result is 27.
            for (int i = 1; i <= 12; i++)
            {
                if (JDate.AddMonths(i) == todate)
                {
                    j = i;
                    break;
                }
                else if (JDate.AddMonths(i) >= todate)
                {
                    j = i - 1;
                    break;
                }
            }
            int ltoatalmonths = j + (Years * 12);
            return ltoatalmonths;
        }

        #region Event Handlers

        /// <summary>
        /// These link handlers only redirect. Response.Redirect with one argument ends the
        /// response, so nothing after it runs.
        /// </summary>
        protected void LinkButton_Complaints_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/HR/PG_EmployeeComplaints.aspx");
        }

        protected void LinkButton_Warnings_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/HR/PG_EmployeeWarning_View.aspx");
        }

        protected void LinkButton_Requests_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/HR/PG_Employee_Request.aspx");
        }

        protected void LinkButton_Vacations_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/HR/PG_Vacation.aspx");
        }
        #endregion
        #region Methods
        private void ShowPhoto_EmpHeaderPhoto(string PhotoName)
        {
            try
            {
                if (PhotoName.Length > 0)
                {
                    string photoName = PhotoName;
                    // Settings 1, 2 and 3 are read for the session's branch. Setting 1 plus
                    // "//EMPIMAGES/" is the remote folder, and 2 and 3 are passed to DrawImage as
                    // user name and password.
                    long BranchId = (long)CommonClasses.SessionData.Branch_ID;
                    string Final_EmpImagesPath = this._configurationsController.SelectByID(1, System.Convert.ToInt64(BranchId)).Branch_Sett_Value + "//EMPIMAGES/";

                    // The file is copied under ~/HR/LocalFiles/ with its own name, and the image
                    // then points at that local copy. Any failure, including DrawImage's rethrow,
                    // is caught below and leaves the image URL unchanged.
                    DrawImage(photoName, Final_EmpImagesPath, this._configurationsController.SelectByID(2, BranchId).Branch_Sett_Value, this._configurationsController.SelectByID(3, BranchId).Branch_Sett_Value, "~/HR/LocalFiles/" + photoName);
                    EmpProfilePhoto.ImageUrl = @"~/HR/LocalFiles/" + photoName;
                    EmpProfilePhoto.DataBind();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Simple method converting an IEnumerable to a DataTable.
        /// </summary>
        public DataTable LINQToDataTable<T>(IEnumerable<T> varlist)
        {
            DataTable dtReturn = new DataTable();

            // column names 
            PropertyInfo[] oProps = null;

            // A null list, like an empty one, returns a table with no columns and no rows.
            if (varlist == null) return dtReturn;

            foreach (T rec in varlist)
            {
                // Use reflection to get property names, to create table, Only first time, others will follow 
                if (oProps == null)
                {
                    // The columns come from the runtime type of the first element. Later elements
                    // are read with these same PropertyInfo objects, so they must be of that type.
                    oProps = ((Type)rec.GetType()).GetProperties();
                    foreach (PropertyInfo pi in oProps)
                    {
                        Type colType = pi.PropertyType;

                        // DataColumn cannot take Nullable<T>, so the column uses T. Null values
                        // are stored below as DBNull.Value.
                        if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition()
                             == typeof(Nullable<>)))
                        {
                            colType = colType.GetGenericArguments()[0];
                        }

                        dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                    }
                }

                DataRow dr = dtReturn.NewRow();

                foreach (PropertyInfo pi in oProps)
                {
                    dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue(rec,
                    null);
                }

                dtReturn.Rows.Add(dr);
            }
            return dtReturn;
        }

        #endregion
        #region "Attached Files"
        private void DrawImage(string fileName, string ftpServerIP, string ftpUserID, string ftpPassword, string outputName)
        {
            try
            {
                // The remote file is fetched from the concatenation of the folder and the file
                // name. File.Create replaces any local file of the same name.
                using (WebClient request = new WebClient())
                {
                    request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
                    byte[] fileData = request.DownloadData(string.Format("{0}{1}", ftpServerIP, fileName));

                    using (FileStream file = System.IO.File.Create(Server.MapPath(outputName)))
                        file.Write(fileData, 0, fileData.Length);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #endregion

        protected void LinkButton_Files_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/HR/PG_EmployeeFiles_View.aspx");
        }

        protected void LBtn_UpdatePassword_Click(object sender, EventArgs e)
        {
            // Both boxes must have text; otherwise the click does nothing.
            if (!String.IsNullOrEmpty(TxtBox_CurrentPassword.Text) && !String.IsNullOrEmpty(TxtBox_NewPassword.Text))
            {
                try
                {
                    SecurityModuleWeb.CurrentUser.ChangePassword(TxtBox_CurrentPassword.Text, TxtBox_NewPassword.Text);

                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alert", "alert('تم تحديث البيانات بنجاح');", true);
                }
                catch (Exception ex)
                {
                    // Only an exception whose message is exactly "old password is incorrect"
                    // produces the Arabic wrong-current-password alert. Any other failure shows
                    // nothing, and success shows an Arabic data-updated alert.
                    if (ex.Message == "old password is incorrect")
                        ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alert", "alert('كلمة المرور الحالية غير صحيحة');", true);
                }
            }
        }

        /// <summary>
        /// This is also called with null arguments from Page_Load and UploadAttachments, so it must
        /// not use its parameters.
        /// </summary>
        protected void LBtn_Clear_Click(object sender, EventArgs e)
        {
            TxtBox_CurrentPassword.Text = string.Empty;
            TxtBox_NewPassword.Text = string.Empty;
        }

        protected void LinkButton_Notifications_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/HR/PG_EmployeeNotifications.aspx");
        }

        protected void BtnChangePhoto_Click(object sender, EventArgs e)
        {
            ModalPopupExtender_UploadPhoto.Show();
        }

        protected void LinkButton_Upload_Click(object sender, EventArgs e)
        {
            // HasFile checks only this control, but UploadAttachments goes through every file in
            // the request.
            if (FileUploadControl.HasFile)
            {
                UploadAttachments();
                // Redirecting to the same URL starts a fresh first request, so the profile reloads
                // with the new photo name.
                Response.Redirect(Request.Url.ToString());
            }

        }

        private void DownloadAttachment(string photoName)
        {
            try
            {
                // A non-empty name sets the image URL to setting 1 plus "//TempFiles/Temp/" plus
                // the name, but only when the session has an organization ID. It also stores the
                // name in Session["adsFile"].
                if (photoName.Length > 0)
                {
                    string FileName = photoName;

                    if (CommonClasses.SessionData.Organization_ID != null)
                    {
                        string fullpath = this._configurationsController.SelectByID(1).Branch_Sett_Value + "//TempFiles/Temp/" + photoName;
                        EmpProfilePhoto.ImageUrl = @fullpath;
                        Session["adsFile"] = FileName;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void UploadAttachments()
        {
            // This value is built again inside the loop before it is used.
            string Final_TempPath = this._configurationsController.SelectByID(1).Branch_Sett_Value + "//TempFiles/Temp/";

            // Save Uploaded Files
            HttpFileCollection hfc = Request.Files;
            for (int i = 0; i < hfc.Count; i++)
            {
                HttpPostedFile hpf = hfc[i];


                // Empty uploads are skipped silently.
                if (hpf.ContentLength > 0)
                {
                    string str = Path.GetExtension(hpf.FileName);

                    // The extension check is case-insensitive against a fixed list. A file with no
                    // extension gives an empty string and falls through to the warning.
                    if (str.ToLower() == ".jpeg" || str.ToLower() == ".jpg" || str.ToLower() == ".png" || str.ToLower() == ".gif" || str.ToLower() == ".bmp" || str.ToLower() == ".docx" || str.ToLower() == ".doc" || str.ToLower() == ".zip" || str.ToLower() == ".rar")
                    {
                        // The stored name is a new GUID followed by the original extension in its
                        // original case, so repeated uploads never collide.
                        string photoName = Guid.NewGuid() + Path.GetExtension(hpf.FileName);
                        Session["adsFile"] = photoName;

                        if (CommonClasses.SessionData.Organization_ID != null)
                        {
                            //Part.2 How to Save ----
                            #region "How to Save"
                            string Final_EmpImagesPathAs_Ftp = this._configurationsController.SelectByID(1).Branch_Sett_Value + "//EMPIMAGES/";
                            // This has to run before SaveAs because it makes sure today's folder
                            // exists. On a day whose folder already exists, it also deletes every
                            // other folder directly under TempFiles except ContractTemplates.
                            ManageLocalFiles();
                            hpf.SaveAs(Server.MapPath("~/TempFiles/" + CurrentFolder + "//" + photoName));


                            //تحميل بحجم عادي
                            UploadToFTP(Final_EmpImagesPathAs_Ftp + photoName, Server.MapPath("~/TempFiles/" + CurrentFolder + "//" + photoName), _configurationsController.SelectByID(2).Branch_Sett_Value, _configurationsController.SelectByID(3).Branch_Sett_Value);

                            //نسخة احتياطية للعرض في الموقع
                             Final_TempPath = this._configurationsController.SelectByID(1).Branch_Sett_Value + "//TempFiles/Temp/";
                            // A second copy goes to setting 1 plus "//TempFiles/Temp/", the path
                            // that DownloadAttachment points the image at.
                            UploadFileAs_Http(Final_TempPath, Final_EmpImagesPathAs_Ftp, photoName, _configurationsController.SelectByID(2).Branch_Sett_Value, _configurationsController.SelectByID(3).Branch_Sett_Value);


                            #endregion
                        }
                        Session["adsFile"] = photoName;




                        //عرض الصوره في الموقع
                        this.DownloadAttachment(Convert.ToString(Session["adsFile"]));

                        //حفظ الصوره اسم الصوره في جدول الموظف
                        _employee = _employee ?? new DataLayer.Employee();
                        // The record is saved even when the session has no organization ID and the
                        // uploads above were skipped. With several accepted files, each one
                        // overwrites Emp_PhotoPath, so the last one wins.
                        if (CommonClasses.SessionData.Employee_ID != null)
                        {
                            _employee = _employeeController.SelectByID((long)CommonClasses.SessionData.Employee_ID);
                        }

                        _employee.Emp_PhotoPath = Convert.ToString(Session["adsFile"]);
                        _employeeController.Update(_employee);
                        _employeeController.Save();

                        LBtn_Clear_Click(null, null);
                    }
                    else
                    {
                        // The message language comes from the Culture cookie: "0" shows Arabic
                        // and "1" shows English. If the cookie is missing or holds another value,
                        // nothing is shown.
                        HttpCookie code_language = Request.Cookies["Culture"];
                        if (code_language != null)
                        {
                            if (code_language["CultureID"] == "0")
                            {
                                ShowNotification("انتباة", "غير مسموح", CommonClasses.NotificationIcon.Warning);
                            }
                            else if (code_language["CultureID"] == "1")
                            {
                                ShowNotification("attention", "Not allowed extension", CommonClasses.NotificationIcon.Warning);
                            }
                        }
                    }
                }
            }
        }

        protected void UploadFileAs_Http(string Ftp_Httpfullpath, string ftpfullpath, string FileName2, string UserName, string Password)
        {
            try
            {
                // Errors from creating the local folder are dropped, and the upload is attempted
                // anyway.
                if (!Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(EmpTempFile)))
                {
                    Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath(EmpTempFile));
                }
            }
            catch (Exception ex)
            {

            }
            try
            {
                // The file is read from the current day's folder, so that folder must still be the
                // one SaveAs wrote to. Upload failures are dropped.
                FTPClass.uploadfile(Server.MapPath("~/TempFiles/" + CurrentFolder + "//" + FileName2), Ftp_Httpfullpath, UserName, Password);
            }
            catch (Exception ex)
            {

            }

        }

        private void ManageLocalFiles()
        {
            // The folder list is taken before today's folder is checked, and GetDirectories throws
            // if TempFiles itself is missing. On the first call of a day, today's folder is only
            // created and older folders stay. The next call on the same day deletes them.
            string[] directories = Directory.GetDirectories(Server.MapPath("~/TempFiles/"), "*", SearchOption.TopDirectoryOnly);
            //سم الفولدر اليوم الحالي
            string todayFolder = System.DateTime.Now.ToString("ddMMyyyy");
            //اذا وجد فولدر اليوم
            if (Directory.Exists(Server.MapPath("~/TempFiles/") + todayFolder))
            {

                //مسح جميع الفولدرات القديمه 
                foreach (string dir in directories)
                {
                    // Paths are compared as plain strings against MapPath results, so only an
                    // exact match is kept. Only the folders directly under TempFiles are listed, so
                    // the folders inside the kept ones stay.
                    if (dir != Server.MapPath("~/TempFiles/") + todayFolder && dir != Server.MapPath("~/TempFiles/") + "ContractTemplates")
                        Directory.Delete(dir, true);
                }
            }
            else
            {
                //انشاء فولدر اليوم الحالي
                Directory.CreateDirectory(Server.MapPath("~/TempFiles/") + todayFolder);
            }

        }

        private void UploadToFTP(string strFtpFilePath, string strLocalFilePath, string strUserName, string strPassword)
        {
            //Create a Web Request to the ftp URL
            byte[] buffer = new byte[1024];
            // The target is a full FTP file path, so the request uploads to that one file name.
            FtpWebRequest ftpReq = WebRequest.Create(strFtpFilePath) as FtpWebRequest;
            //Set the Method to Upload
            ftpReq.Method = WebRequestMethods.Ftp.UploadFile;
            //Set your username and password
            ftpReq.Credentials = new NetworkCredential(strUserName, strPassword);
            // OpenOrCreate creates an empty local file if none exists, and an empty file is then
            // uploaded.
            FileStream fs = new FileStream(strLocalFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            ftpReq.EnableSsl = false;
            //get the stream of the webrequest
            Stream strm = ftpReq.GetRequestStream();
            //Send the data in 1KB blocks 
            int bytesRead;
            // The file is sent in blocks of at most 1024 bytes, and the last block may be shorter.
            while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) > 0)
            {
                strm.Write(buffer, 0, bytesRead);
            }

            fs.Close();
            strm.Close();
        }

        private void ShowNotification(String title, String msg, CommonClasses.NotificationIcon icon = CommonClasses.NotificationIcon.Ok)
        {
            //show Message
            RadNotification1.TitleIcon = icon.ToString();
            RadNotification1.ContentIcon = icon.ToString();
            RadNotification1.Title = title;
            RadNotification1.Text = msg;
            RadNotification1.Show();
        }
    }
}
