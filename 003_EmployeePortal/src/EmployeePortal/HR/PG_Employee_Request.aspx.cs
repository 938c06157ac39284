/*
 * Runs a page where the signed-in employee files, edits and withdraws HR requests, with input
 * fields built at run time from the attributes of the chosen request type. Choosing a type builds
 * the fields and sets a view-state flag. On each later postback Page_PreLoad rebuilds the same
 * controls, so their posted values reach them before the click handlers read them. Saving either
 * updates the request held in session, or adds a new one that is routed through the type's first
 * workflow step or marked final-approved when workflow is bypassed. Any uploaded attachment then
 * goes to an FTP server and is linked to the employee's newest request. The grid lists the
 * employee's requests, and edit and delete load a request by the id carried on the clicked button.
 */
using BusinessControllers;
using BusinessControllers.Controllers;
using DataLayer;
using HRMS.Common;
using CommonClasses = HRMS.Common.CommonClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace EmployeePortal.HR
{
    public partial class PG_Employee_Request : System.Web.UI.Page
    {
        readonly EmployeeController _employeeController = new EmployeeController();
        readonly DepartmentController _departmentController = new DepartmentController();
        /// <summary>
        /// Not readonly because RequestSave replaces it with a new instance before adding a new
        /// request.
        /// </summary>
        RequestsController ReqControl = new RequestsController();

        /// <summary>
        /// Branch settings are read by id here: 1 supplies the FTP base path, and 2 and 3 are
        /// passed to UploadToFTP as user name and password.
        /// </summary>
        readonly BranchSettingsController _configurationsController = new BranchSettingsController();
        readonly HRMS_CMS.PortalLocalization _PortalLocalization = new HRMS_CMS.PortalLocalization();

        #region Propertities
        /// <summary>
        /// Id of the request being edited, kept in Session so it survives the postback between
        /// clicking edit and clicking save; null means the next save creates a new request.
        /// </summary>
        long? Req_ID
        {
            get { return (long?)Session["Req_ID"]; }
            set { Session["Req_ID"] = value; }
        }

        /// <summary>
        /// Request loaded for editing, kept in Session alongside Req_ID; Clear sets both back to
        /// null.
        /// </summary>
        private Employee_Request EmpReq_Entity
        {
            get { return (Employee_Request)Session["EmpReq_Entity"]; }
            set { Session["EmpReq_Entity"] = value; }
        }

        /// <summary>
        /// Scratch values set by RequestSave; unlike the two session properties they live only as
        /// long as the page instance handling one request.
        /// </summary>
        private Request_Type request_Type;
        private Request_WorkFlow request_WorkFlow;
        private Employee_Position employee_Position;


        #endregion
        #region Methods  
        /// <summary>
        /// Portal localization is applied first, then the base page behaviour runs.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }
        /// <summary>
        /// Reuses the request in session or starts a new one, then stamps the selected type, the
        /// current time, an active status and the signed-in employee as owner.
        /// </summary>
        private void Fill_EmpRequestEntity()
        {
            EmpReq_Entity = EmpReq_Entity ?? new Employee_Request();

            EmpReq_Entity.FK_Req_Type_ID = Convert.ToInt32(DropDownList_ReqType.SelectedValue);

            EmpReq_Entity.Emp_Req_Date = DateTime.Now;
            EmpReq_Entity.Emp_Req_Status = true;
            EmpReq_Entity.FK_Emp_ID = Convert.ToInt64(CommonClasses.SessionData.Employee_ID.Value);
        }
        /// <summary>
        /// Saves the posted file from the page's upload control to ~/TempFiles under GuidName, then
        /// sends that copy to strFtpFilePath with an FTP STOR using the given credentials. Only the
        /// posted entry whose key equals the upload control's UniqueID is handled, so other posted
        /// files are skipped; with no posted files nothing happens.
        /// </summary>
        public void UploadToFTP(string GuidName, string strFtpFilePath, string strLocalFilePath, string strUserName, string strPassword)
        {


            var req = System.Web.HttpContext.Current.Request;
            System.Net.WebClient client = new System.Net.WebClient();
            if (System.Web.HttpContext.Current.Request.Files.Count > 0)
            {
                List<string> ftpPaths = new List<string>();
                foreach (string key in req.Files)
                {
                    if (key != FileUploadControl.UniqueID) continue;
                    var t = req.Files[key];
                    var filename = System.Web.HttpContext.Current.Server.MapPath("~/" + t.FileName);
                    var filename2 = System.Web.HttpContext.Current.Server.MapPath("~/TempFiles/" + GuidName);
                    // The temporary copy has to exist on disk before WebClient.UploadFile can read
                    // it.
                    t.SaveAs(filename2);
                    ftpPaths.Add(strFtpFilePath);
                    client.Credentials = new System.Net.NetworkCredential(strUserName, strPassword);

                    var yourcustomfilename = new System.IO.FileInfo(filename2).Name;
                    client.UploadFile(strFtpFilePath, "STOR", filename2);
                }
            }

        }
        /// <summary>
        /// When editing, only the request type is changed on the loaded entity; field values are
        /// copied separately in RequestSave.
        /// </summary>
        private void Fill_EditedEmpRequestEntity()
        {
            EmpReq_Entity.FK_Req_Type_ID = Convert.ToInt32(DropDownList_ReqType.SelectedValue);
        }



        /// <summary>
        /// Shows every request returned for the signed-in employee; runs after saves and deletes
        /// and on first load, so the grid reflects the latest data.
        /// </summary>
        private void GridBind()
        {


            GridView_Requests.DataSource = null;
            GridView_Requests.DataSource = ReqControl.SelectAllReq(Convert.ToInt64(CommonClasses.SessionData.Employee_ID.Value));

            GridView_Requests.DataBind();




        }
        /// <summary>
        /// Runs only when a type past the first list item is chosen and the view-state flag says
        /// the dynamic fields exist. An id in Req_ID means an edit. Otherwise the string from
        /// TakeActionWithoutWorkflow picks the path: "0" routes the new request to an approver from
        /// the first workflow step, and "1" saves it already final-approved. Early returns after a
        /// warning skip the grid refresh at the end.
        /// </summary>
        private void RequestSave()
        {
            if (DropDownList_ReqType.SelectedIndex > 0 && ViewState["isTextBoxCreated"] != null && Convert.ToInt32(ViewState["isTextBoxCreated"]) == 1)
            {

                long? Fk_EmpID = null;
                // The first step is the one with Req_WF_Order 1; it is null when the type has no
                // such step, which leads to the no-workflow warning below.
                request_WorkFlow = ReqControl.GetRequestWorkFlow(Convert.ToInt32(DropDownList_ReqType.SelectedValue)).FirstOrDefault(o => o.Req_WF_Order == 1);
                request_Type = ReqControl.Select_RequestType_ByID(Convert.ToInt32(DropDownList_ReqType.SelectedValue));
                if (Req_ID != null)
                {
                    // Reloads the request by id, then overwrites each stored value from the
                    // control whose id equals its attribute name; values with no matching control
                    // keep their old content.
                    EmpReq_Entity = ReqControl.SelectByID(Req_ID.Value);
                    Fill_EditedEmpRequestEntity();
                    foreach (Requset_Value value in EmpReq_Entity.Requset_Value)
                    {
                        Control field = Panel_Controls.FindControl(value.Request_Attribute.Req_Attrib_Name);
                        if (field is TextBox)
                        {
                            value.Req_Val_Value = ((TextBox)field).Text;
                        }
                        else if (field is DropDownList && ((DropDownList)field).SelectedItem != null)
                        {
                            // Stores the item text; options are created with Text equal to Value,
                            // so ControlsEditedBind can reselect the item by SelectedValue.
                            value.Req_Val_Value = ((DropDownList)field).SelectedItem.Text;
                        }
                    }
                    ReqControl.Update(EmpReq_Entity);
                    ReqControl.Save();
                    ShowNotification("ارسال طلب", "تم ارسال الطلب بنجاح", CommonClasses.NotificationIcon.Ok);
                }
                else if (ReqControl.TakeActionWithoutWorkflow() == "0")
                {
                    // The approver is taken from the first rule that applies on the step: head of
                    // the department of the employee's first position, the employee's direct
                    // manager, a fixed employee id other than -1, or the holder of a position id
                    // above 0. If no rule applies, Fk_EmpID stays null and the request is still
                    // saved.
                    if (request_WorkFlow != null)
                    {
                        if (request_WorkFlow.Req_Head_Manager == true && request_WorkFlow.Req_Head_Manager != null)
                        {
                            // Only the first position returned for the employee is used; with
                            // none, the save ends with a warning.
                            employee_Position = _employeeController.SelectEmployeePositionsByEmpID(Convert.ToInt64(CommonClasses.SessionData.Employee_ID))?.FirstOrDefault();
                            if (employee_Position != null)
                            {
                                Department_Head head = _departmentController.SelectDepartment_Head(employee_Position.Branch_Department.Branch_Dept_ID);
                                if (head != null)
                                {
                                    Fk_EmpID = head.FK_Emp_ID;
                                }
                                else
                                {
                                    RadNotification1.Title = "خطأ";
                                    RadNotification1.Text = "لا يوجد مدير للادارة المذكورة";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                    return;
                                }
                            }
                            else
                            {
                                ShowNotification("خطأ", "لا يوجد موظف في الموقع الوظيفي التالي مخول بالموافقة", CommonClasses.NotificationIcon.Warning);
                                return;
                            }
                        }
                        else if (request_WorkFlow.Req_Direct_Manager == true && request_WorkFlow.Req_Direct_Manager != null)
                        {
                            // Reads the direct manager from the employee record; a null manager id
                            // ends the save with a warning.
                            Fk_EmpID = _employeeController.SelectByID(Convert.ToInt64(CommonClasses.SessionData.Employee_ID)).FK_Manager_Emp_ID;
                            if (Fk_EmpID == null)
                            {
                                RadNotification1.Title = "خطأ";
                                RadNotification1.Text = "لا يوجد مدير مباشر للموظف الحالي";
                                RadNotification1.ContentIcon = "warning";
                                RadNotification1.TitleIcon = "warning";
                                RadNotification1.Show();
                                return;
                            }
                        }
                        else if (request_WorkFlow.Req_Emp_ID != null && request_WorkFlow.Req_Emp_ID != -1 && request_WorkFlow.Req_Emp_ID != null)
                        {
                            Fk_EmpID = Convert.ToInt64(request_WorkFlow.Req_Emp_ID);
                        }
                        else if (request_WorkFlow.FK_Position_ID != null && request_WorkFlow.FK_Position_ID > 0)
                        {
                            // Takes the employee holding the step's position; if no one holds it,
                            // the save ends with a warning.
                            employee_Position = _employeeController.SelectEmployeePositionByPositionID(Convert.ToInt64(request_WorkFlow.FK_Position_ID));
                            if (employee_Position != null)
                            {
                                Fk_EmpID = employee_Position.FK_Emp_ID;
                            }
                            else
                            {
                                RadNotification1.Title = "خطأ";
                                RadNotification1.Text = "لا يوجد موظف على الدرجة الوظيفية المذكورة في مسير الاعمال";
                                RadNotification1.ContentIcon = "warning";
                                RadNotification1.TitleIcon = "warning";
                                RadNotification1.Show();
                                return;
                            }
                        }


                        // The add and save below go through a new controller instance, not the one
                        // used for the workflow and type lookups above.
                        ReqControl = new RequestsController();
                        Employee_Request newentity = new Employee_Request()
                        {
                            Emp_Req_Date = DateTime.Now,
                            FK_Emp_ID = CommonClasses.SessionData.Employee_ID,
                            FK_Req_Type_ID = Convert.ToInt32(DropDownList_ReqType.SelectedValue),
                            Emp_Req_Status = true
                        };

                        // Builds one value per attribute of the type from the control whose id is
                        // the attribute name: a text box gives its text, a drop-down gives its
                        // selected item text, and a value with nothing read is still added, empty.
                        List<Request_Attribute> attributes = ReqControl.GetRequestAttributes(Convert.ToInt32(DropDownList_ReqType.SelectedValue)).ToList();
                        foreach (Request_Attribute attrib in attributes)
                        {
                            var value = new Requset_Value();
                            value.FK_Req_Attrib_ID = attrib.Req_Attrib_ID;
                            if (Panel_Controls.FindControl((attrib.Req_Attrib_Name)).GetType() == typeof(TextBox))
                            {
                                value.Req_Val_Value = ((TextBox)Panel_Controls.FindControl(attrib.Req_Attrib_Name)).Text;
                            }
                            if (Panel_Controls.FindControl((attrib.Req_Attrib_Name)).GetType() == typeof(DropDownList))
                            {
                                if (((DropDownList)Panel_Controls.FindControl((attrib.Req_Attrib_Name))).SelectedItem != null)
                                {
                                    value.Req_Val_Value = ((DropDownList)Panel_Controls.FindControl((attrib.Req_Attrib_Name))).SelectedItem.Text;
                                }
                            }
                            newentity.Requset_Value.Add(value);
                        }
                        // Everything from the workflow lookup to the attachment upload shares one
                        // catch, which tells the two failure stages apart by the request id.
                        try
                        {
                            long? ReqWorkflowID = Convert.ToInt64(ReqControl.GetRequestWorkFlow(Convert.ToInt32(DropDownList_ReqType.SelectedValue)).FirstOrDefault().Req_WF_ID);
                            // The trace entry ties the request to the workflow step and the
                            // resolved approver; its date, status and reason all start null.
                            var traceArray = new Request_Trace()
                            {
                                FK_Req_WF_ID = ReqWorkflowID,
                                FK_Emp_ID = Fk_EmpID,
                                Req_Trace_DateTime = null,
                                Req_Trace_Status = null,
                                Req_Trace_Reason = null,
                            };

                            if (request_WorkFlow.Req_Emp_ID != null)
                            {
                                traceArray.Req_Trace_Status = null;
                            }
                            newentity.Request_Trace.Add(traceArray);

                            ReqControl.Add(newentity);
                            ReqControl.Save();
                            // Runs after Save, so the request just added already has the
                            // employee's highest id when UploadAttachments looks it up.
                            UploadAttachments();
                            RadNotification1.Title = "ارسال طلب";
                            RadNotification1.Text = "تم ارسال الطلب بنجاح";
                            RadNotification1.ContentIcon = "ok";
                            RadNotification1.TitleIcon = "ok";
                            RadNotification1.Show();

                        }
                        catch (Exception ex)
                        {
                            RadNotification1.Title = "فشل";
                            // A positive Emp_Req_ID means Save went through and the failure came
                            // later, in the attachment step. The message then says the request was
                            // sent but the attachment was not uploaded, and appends the exception
                            // text; otherwise a generic save error is shown.
                            RadNotification1.Text = newentity.Emp_Req_ID > 0 ? "تم ارسال الطلب ولم يتم رفع المرفق: " + ex.Message : "حدث خطأ عند الحفظ";
                            RadNotification1.ContentIcon = "delete";
                            RadNotification1.TitleIcon = "delete";
                            RadNotification1.Show();
                        }
                    }
                    else
                    {
                        RadNotification1.Title = "خطأ";
                        RadNotification1.Text = "لا يوجد مسير أعمال لهذا الطلب من فضلك قم بمراسلة الادارة";
                        RadNotification1.ContentIcon = "warning";
                        RadNotification1.TitleIcon = "warning";
                        RadNotification1.Show();
                    }
                }
                else if (ReqControl.TakeActionWithoutWorkflow() == "1")
                {
                    // Picks the executing employee from the request type itself: a fixed id other
                    // than -1 first, else the holder of a position id above 0.
                    if (request_Type.Fk_ExecEmp_ID != null && request_Type.Fk_ExecEmp_ID != -1)
                    {
                        Fk_EmpID = Convert.ToInt64(request_Type.Fk_ExecEmp_ID);
                    }
                    else if (request_Type.FK_Position_ID != null && request_Type.FK_Position_ID > 0)
                    {
                        employee_Position = _employeeController.SelectEmployeePositionByPositionID(Convert.ToInt64(request_Type.FK_Position_ID));
                        if (employee_Position != null)
                        {
                            Fk_EmpID = employee_Position.FK_Emp_ID;
                        }
                    }


                    ReqControl = new RequestsController();
                    // Marked final-approved at creation and given no trace entry.
                    Employee_Request newentity = new Employee_Request()
                    {
                        Emp_Req_Date = DateTime.Now,
                        FK_Emp_ID = CommonClasses.SessionData.Employee_ID,
                        FK_Req_Type_ID = Convert.ToInt32(DropDownList_ReqType.SelectedValue),
                        Emp_Req_Status = true,
                        Emp_FinalApprove = true
                    };

                    List<Request_Attribute> attributes = ReqControl.GetRequestAttributes(Convert.ToInt32(DropDownList_ReqType.SelectedValue)).ToList();
                    foreach (Request_Attribute attrib in attributes)
                    {
                        var value = new Requset_Value();
                        value.FK_Req_Attrib_ID = attrib.Req_Attrib_ID;
                        if (Panel_Controls.FindControl((attrib.Req_Attrib_Name)).GetType() == typeof(TextBox))
                        {
                            value.Req_Val_Value = ((TextBox)Panel_Controls.FindControl((attrib.Req_Attrib_Name))).Text;
                        }
                        else if ((Panel_Controls.FindControl((attrib.Req_Attrib_Name))).GetType() == typeof(DropDownList))
                        {
                            if (((DropDownList)Panel_Controls.FindControl((attrib.Req_Attrib_Name))).SelectedItem != null)
                            {
                                value.Req_Val_Value = ((DropDownList)Panel_Controls.FindControl((attrib.Req_Attrib_Name))).SelectedItem.Text;
                            }
                        }
                        newentity.Requset_Value.Add(value);
                    }
                    try
                    {
                        ReqControl.Add(newentity);
                        ReqControl.Save();
                        UploadAttachments();
                        RadNotification1.Title = "ارسال طلب";
                        RadNotification1.Text = "تم ارسال الطلب بنجاح";
                        RadNotification1.ContentIcon = "ok";
                        RadNotification1.TitleIcon = "ok";
                        RadNotification1.Show();
                    }
                    catch (Exception ex)
                    {
                        RadNotification1.Title = "فشل";
                        RadNotification1.Text = newentity.Emp_Req_ID > 0 ? "تم ارسال الطلب ولم يتم رفع المرفق: " + ex.Message : "حدث خطأ عند الحفظ";
                        RadNotification1.ContentIcon = "delete";
                        RadNotification1.TitleIcon = "delete";
                        RadNotification1.Show();
                    }
                }
                
            }
            // Refreshes the list whether or not a save happened, except when an approver lookup
            // returned early.
            GridBind();
        }
        /// <summary>
        /// For each posted entry that belongs to the upload control in Panel_Controls, checks the
        /// extension against a fixed case-insensitive list, uploads the file to FTP under a new
        /// GUID name and records an attachment row. A rejected extension shows a notice in Arabic
        /// or English, chosen from the Culture cookie.
        /// </summary>
        private void UploadAttachments()
        {
            var ss = Request.Files;
            for (var i = 0; i < ss.Count; i++)
            {
                FileUpload FileUploadControl = (FileUpload)Panel_Controls.FindControl("FileUploadControl");


                if (FileUploadControl.HasFile && ss.GetKey(i) == FileUploadControl.UniqueID) // Mono's FileUpload has no PostedFiles
                {

                    var Myext = System.IO.Path.GetExtension(FileUploadControl.FileName);

                    if (Myext.ToLower() == ".jpeg" || Myext.ToLower() == ".jpg" || Myext == ".xlsx" || Myext.ToLower() == ".png" || Myext.ToLower() == ".docx" || Myext.ToLower() == ".xlsx" || Myext.ToLower() == ".doc" || Myext.ToLower() == ".gif" || Myext.ToLower() == ".bmp" || Myext.ToLower() == ".zip" || Myext.ToLower() == ".rar" || Myext.ToLower() == ".pdf")
                    {
                        // The extension keeps its original casing: for a file "scan.PDF" the
                        // stored name is a new GUID followed by ".PDF".
                        string adsFile = Guid.NewGuid() + (System.IO.Path.GetExtension(FileUploadControl.FileName));
                        Session["adsFile"] = adsFile;
                        // Without an organization id in session the FTP step is skipped, but the
                        // attachment row is still written.
                        if (CommonClasses.SessionData.Organization_ID.HasValue)
                        {
                            // The remote path is the base path from branch setting 1, then
                            // "//EMPIMAGES/", then the GUID name.
                            string str = _configurationsController.SelectByID(1).Branch_Sett_Value + "//EMPIMAGES/";
                            UploadToFTP(adsFile, str + adsFile, Server.MapPath("~/TempFiles/" + adsFile),
                                _configurationsController.SelectByID(2).Branch_Sett_Value,
                                _configurationsController.SelectByID(3).Branch_Sett_Value);
                        }


                        Emp_Request_Attachment AttachmentEntity = new Emp_Request_Attachment();

                        var MainEntity = new Employee_Request();

                        MainEntity.Emp_Req_Date = DateTime.Now;
                        MainEntity.FK_Emp_ID = CommonClasses.SessionData.Employee_ID;
                        MainEntity.FK_Req_Type_ID = Convert.ToInt32(DropDownList_ReqType.SelectedValue);
                        MainEntity.Emp_Req_Status = true;
                        MainEntity.Emp_FinalApprove = true;

                        HRMSNewEntities entity = new HRMSNewEntities();

                        // Attaches to the employee's request with the highest Emp_Req_ID: with
                        // requests 10, 14 and 22 on record, the attachment gets 22. Last() throws
                        // when the employee has no requests, and the caller's catch reports it.
                        var result = entity.Employee_Request.Where(r => r.FK_Emp_ID == MainEntity.FK_Emp_ID).OrderBy(r => r.Emp_Req_ID).ToList();

                        AttachmentEntity.Fk_Emp_Req_ID = result.Last().Emp_Req_ID;
                        // Original_file_name holds the GUID name used on the server, and Filename
                        // holds the name the user uploaded.
                        AttachmentEntity.Original_file_name = Convert.ToString(Session["adsFile"]);
                        AttachmentEntity.Filename = Convert.ToString(FileUploadControl.FileName);
                        entity.Emp_Request_Attachment.Add(AttachmentEntity);
                        entity.SaveChanges();
                    }
                    else
                    {
                        // CultureID "0" gives the Arabic notice and "1" the English one; a missing
                        // cookie or any other id shows nothing.
                        HttpCookie myCookie = new HttpCookie("MyCookie");
                        myCookie = Request.Cookies["Culture"];
                        if (myCookie != null)
                        {
                            if (myCookie["CultureID"] == "0")
                            {
                                ShowNotification("انتباة", "غير مسموح", CommonClasses.NotificationIcon.Info);
                            }
                            else if (myCookie["CultureID"] == "1")
                            {
                                ShowNotification("attention", "Not allowed extension", CommonClasses.NotificationIcon.Info);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The enum member's name is used for both icon strings, so NotificationIcon.Warning
        /// becomes "Warning".
        /// </summary>
        private void ShowNotification(String title, string msg, CommonClasses.NotificationIcon icon = CommonClasses.NotificationIcon.None)
        {
            RadNotification1.TitleIcon = icon.ToString();
            RadNotification1.ContentIcon = icon.ToString();
            RadNotification1.Title = title;
            RadNotification1.Text = msg;
            RadNotification1.Show();
        }

        /// <summary>
        /// Called from Page_Init on every request: the upload control and its label are set hidden
        /// here, and the selected-index handler shows them when a type is chosen. On first load it
        /// also fills the type list, clears Req_ID and binds the grid.
        /// </summary>
        private void LoadFunctions()
        {
            FileUploadControl.Visible = false;
            Label2.Visible = false;
            if (!IsPostBack)
            {
                DropDownList_ReqType.DataSource = ReqControl.SelectRequestType();
                DropDownList_ReqType.DataBind();

                Req_ID = null;
                GridBind();
            }
        }
        /// <summary>
        /// Binds the data, moves to the new page index, then binds again so the grid renders that
        /// page.
        /// </summary>
        private void GridIndexChanging(GridViewPageEventArgs e)
        {

            GridBind();
            GridView_Requests.PageIndex = e.NewPageIndex;
            GridView_Requests.DataBind();


        }
        /// <summary>
        /// Resets the edit state and removes all dynamic fields; setting SelectedValue to "-1"
        /// needs an item with that value in the type list.
        /// </summary>
        private void Clear()
        {
            Req_ID = null;
            EmpReq_Entity = null;
            DropDownList_ReqType.SelectedValue = "-1";
            Panel_Controls.Controls.Clear();

        }
        /// <summary>
        /// Rebuilds the form for the loaded request. It selects the request's type and removes the
        /// old field cells, then clears the flag so the selected-index handler builds the fields
        /// again. Last, it copies each stored value into the control named after its attribute.
        /// </summary>
        private void ControlsEditedBind()
        {
            DropDownList_ReqType.SelectedValue = EmpReq_Entity.FK_Req_Type_ID.ToString();
            // Only the div cells are removed; each cell holds its label and input, so the fields
            // go with it.
            Panel_Controls.Controls.OfType<HtmlGenericControl>().ToList().ForEach(cell => Panel_Controls.Controls.Remove(cell));
            ViewState["isTextBoxCreated"] = null;
            DropDownList_ReqType_SelectedIndexChanged(DropDownList_ReqType, EventArgs.Empty);
            foreach (Requset_Value value in EmpReq_Entity.Requset_Value)
            {
                Control field = Panel_Controls.FindControl(value.Request_Attribute.Req_Attrib_Name);
                if (field is TextBox)
                {
                    ((TextBox)field).Text = value.Req_Val_Value;
                }
                else if (field is DropDownList)
                {
                    ((DropDownList)field).SelectedValue = value.Req_Val_Value;
                }
            }
        }
        /// <summary>
        /// The clicked LinkButton's CommandArgument carries the request id; the loaded request
        /// stays in session for the later save.
        /// </summary>
        private void GridEdit(object sender)
        {

            LinkButton left1 = sender as LinkButton;
            Req_ID = Convert.ToInt64(left1.CommandArgument);

            EmpReq_Entity = ReqControl.SelectByID(Convert.ToInt64(Req_ID));
            ControlsEditedBind();
        }
        /// <summary>
        /// Withdraws a request by setting Emp_Req_Status to false; the row itself is kept. A
        /// missing request, or one owned by another employee, just resets the edit state and
        /// refreshes the grid.
        /// </summary>
        private void GridDelete(object sender)
        {
            LinkButton left1 = sender as LinkButton;
            Req_ID = Convert.ToInt64(left1.CommandArgument);

            EmpReq_Entity = ReqControl.SelectByID(Convert.ToInt64(Req_ID));
            if (EmpReq_Entity == null || EmpReq_Entity.FK_Emp_ID != CommonClasses.SessionData.Employee_ID)
            {
                EmpReq_Entity = null;
                Req_ID = null;
                GridBind();
                return;
            }
            EmpReq_Entity.Emp_Req_Status = false;
            ReqControl.Update(EmpReq_Entity);
            ReqControl.Save();
            GridBind();
            // Confirms the deletion with a browser alert registered as a client script block.
            ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alert", "alert('" + "تم الحذف بنجاح" + "');", true);
        }


        #endregion
        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        protected void Page_Init(object sender, EventArgs e)
        {
            LoadFunctions();
        }
        /// <summary>
        /// Rebuilds the dynamic fields on each postback after a type was chosen. By PreLoad the
        /// view state and the type list's posted selection are loaded, and controls added here
        /// still get their posted values in the later post-data pass, so the click handlers read
        /// what the user typed. The ids must match those created in
        /// DropDownList_ReqType_SelectedIndexChanged.
        /// </summary>
        protected void Page_PreLoad(object sender, EventArgs e)
        {
            if (ViewState["isTextBoxCreated"] != null && ((int)(ViewState["isTextBoxCreated"])) == 1)
            {
                List<Request_Attribute> attributes = ReqControl.GetRequestAttributes(Convert.ToInt32(DropDownList_ReqType.SelectedValue)).ToList();
                foreach (Request_Attribute attrib in attributes)
                {
                    if (ViewState["isTextBoxCreated"] != null && ((int)(ViewState["isTextBoxCreated"])) == 1)
                    {
                        Label label = new Label();
                        label.ID = "lbl" + attrib.Req_Attrib_Name;
                        label.Text = attrib.Req_Attrib_Lable;
                        label.CssClass = "control-label";
                        // Number fields call the client function jsDecimals on each key press; an
                        // attribute type not listed here gets neither label nor input.
                        if (attrib.Req_Attrib_Type == "Number")
                        {
                            HtmlGenericControl cell = new HtmlGenericControl("DIV");
                            cell.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(cell);
                            TextBox txt = new TextBox();
                            txt.ID = attrib.Req_Attrib_Name;
                            txt.Attributes.Add("onkeydown", "return jsDecimals(event);");
                            txt.Attributes.Add("required", "true");
                            cell.Controls.Add(label);
                            cell.Controls.Add(txt);
                        }
                        else if (attrib.Req_Attrib_Type == "Text")
                        {
                            HtmlGenericControl cell = new HtmlGenericControl("DIV");
                            cell.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(cell);
                            TextBox txt = new TextBox();
                            txt.ID = attrib.Req_Attrib_Name;
                            txt.Attributes.Add("required", "true");
                            cell.Controls.Add(label);
                            cell.Controls.Add(txt);
                        }
                        else if (attrib.Req_Attrib_Type == "Date")
                        {
                            HtmlGenericControl cell = new HtmlGenericControl("DIV");
                            cell.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(cell);
                            TextBox txt = new TextBox();
                            txt.ID = attrib.Req_Attrib_Name;
                            txt.Attributes.Add("required", "true");
                            txt.CssClass = "datepicker";
                            cell.Controls.Add(label);
                            cell.Controls.Add(txt);
                        }
                        else if (attrib.Req_Attrib_Type == "BigText")
                        {
                            HtmlGenericControl cell = new HtmlGenericControl("DIV");
                            cell.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(cell);
                            TextBox txt = new TextBox();
                            txt.ID = attrib.Req_Attrib_Name;
                            txt.TextMode = TextBoxMode.MultiLine;
                            txt.Attributes.Add("required", "true");
                            cell.Controls.Add(label);
                            cell.Controls.Add(txt);
                        }
                        else if (attrib.Req_Attrib_Type == "Select")
                        {
                            HtmlGenericControl cell = new HtmlGenericControl("DIV");
                            cell.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(cell);
                            DropDownList ddl = new DropDownList();
                            ddl.ID = attrib.Req_Attrib_Name;
                            ddl.Attributes.Add("required", "true");
                            // Options are '|'-separated and each one is used as both text and
                            // value, so "A|B|C" yields three items.
                            string[] options = attrib.Req_Attrib_Options.Split(new char[] { '|' });
                            options.ToList().ForEach((i) =>
                            {
                                ddl.Items.Add(new ListItem() { Text = i, Value = i });
                            });
                            cell.Controls.Add(label);
                            cell.Controls.Add(ddl);
                        }

                    }
                }
            }
        }


        /// <summary>
        /// Clear runs after every save attempt, so the form resets even when a warning stopped the
        /// save.
        /// </summary>
        protected void LinkButton_Save_Click(object sender, EventArgs e)
        {
            RequestSave();
            Clear();
        }

        protected void LinkButton_New_Click(object sender, EventArgs e)
        {
            Clear();
        }
        protected void LinkButton_Edit_Click(object sender, EventArgs e)
        {
            GridEdit(sender);
        }
        protected void LinkButton_Delete_Click(object sender, EventArgs e)
        {
            // The delete is followed by Clear, which drops the edit state GridDelete put in
            // session.
            GridDelete(sender);
            Clear();
        }


        protected void GridView_Requests_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridIndexChanging(e);
        }



        #endregion

        /// <summary>
        /// Builds the fields only while the flag is null, that is, on the first choice of a type or
        /// after ControlsEditedBind resets it. When the flag is already 1, Page_PreLoad has built
        /// the fields for the newly posted type, and this handler only shows the upload control.
        /// Choosing "-1" removes the fields.
        /// </summary>
        protected void DropDownList_ReqType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(DropDownList_ReqType.SelectedValue) != -1)
            {
                List<Request_Attribute> attributes = ReqControl.GetRequestAttributes(Convert.ToInt32(DropDownList_ReqType.SelectedValue)).ToList();
                foreach (Request_Attribute attrib in attributes)
                {
                    Label label = new Label();
                    label.ID = "lbl" + attrib.Req_Attrib_Name;
                    label.Text = attrib.Req_Attrib_Lable;
                    label.CssClass = "control-label";
                    if (ViewState["isTextBoxCreated"] == null)
                    {
                        // Remembers the chosen type in view state through RequestType.
                        RequestType = Convert.ToInt32(DropDownList_ReqType.SelectedValue);
                        if (attrib.Req_Attrib_Type == "Number")
                        {
                            HtmlGenericControl cell = new HtmlGenericControl("DIV");
                            cell.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(cell);
                            TextBox txt = new TextBox();
                            txt.ID = attrib.Req_Attrib_Name;
                            txt.Attributes.Add("onkeydown", "return jsDecimals(event);");
                            txt.Attributes.Add("required", "true");
                            cell.Controls.Add(label);
                            cell.Controls.Add(txt);
                        }
                        else if (attrib.Req_Attrib_Type == "Text")
                        {
                            HtmlGenericControl cell = new HtmlGenericControl("DIV");
                            cell.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(cell);
                            TextBox txt = new TextBox();
                            txt.ID = attrib.Req_Attrib_Name;
                            txt.Attributes.Add("required", "true");
                            cell.Controls.Add(label);
                            cell.Controls.Add(txt);
                        }
                        else if (attrib.Req_Attrib_Type == "Date")
                        {
                            HtmlGenericControl cell = new HtmlGenericControl("DIV");
                            cell.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(cell);
                            TextBox txt = new TextBox();
                            txt.ID = attrib.Req_Attrib_Name;
                            txt.Attributes.Add("required", "true");
                            txt.CssClass = "datepicker";
                            cell.Controls.Add(label);
                            cell.Controls.Add(txt);
                        }
                        else if (attrib.Req_Attrib_Type == "BigText")
                        {
                            HtmlGenericControl cell = new HtmlGenericControl("DIV");
                            cell.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(cell);
                            TextBox txt = new TextBox();
                            txt.ID = attrib.Req_Attrib_Name;
                            txt.TextMode = TextBoxMode.MultiLine;
                            txt.Attributes.Add("required", "true");
                            cell.Controls.Add(label);
                            cell.Controls.Add(txt);
                        }
                        else if (attrib.Req_Attrib_Type == "Select")
                        {
                            HtmlGenericControl cell = new HtmlGenericControl("DIV");
                            cell.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(cell);
                            DropDownList ddl = new DropDownList();
                            ddl.ID = attrib.Req_Attrib_Name;
                            ddl.Attributes.Add("required", "true");
                            string[] options = attrib.Req_Attrib_Options.Split(new char[] { '|' });
                            options.ToList().ForEach((i) =>
                            {
                                ddl.Items.Add(new ListItem() { Text = i, Value = i });
                            });
                            cell.Controls.Add(label);
                            cell.Controls.Add(ddl);
                        }
                    }
                }
                Label2.Visible = true;
                FileUploadControl.Visible = true;
                // Set after the loop so that later postbacks rebuild the fields in Page_PreLoad.
                ViewState["isTextBoxCreated"] = 1;
            }
            else
            {
                Panel_Controls.Controls.Clear();
            }
        }

        #region Enum

        /// <summary>
        /// Convert.ToInt32 of a missing entry yields 0, so the value reads 0 until a type has been
        /// chosen.
        /// </summary>
        public int RequestType
        {
            get { return Convert.ToInt32(ViewState["_SelectedType"]); }
            set { ViewState["_SelectedType"] = value; }
        }

        #endregion
    }
}
