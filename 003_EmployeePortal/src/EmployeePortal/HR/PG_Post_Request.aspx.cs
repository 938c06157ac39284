/*
 * Lets an employee pick a request type, fills a panel with input controls built from that type's
 * attribute rows, and on save stores the request with its attribute values and, when one is
 * posted, an uploaded attachment. Page_Load binds the type list with a placeholder, and the
 * type-change handler builds the controls and sets a ViewState flag. Page_PreLoad then rebuilds
 * the same controls on each later postback, so their posted values are bound before the save click
 * runs. Save reads a setting to choose between a workflow route, which resolves a first approver
 * and adds a trace row, and a direct route, which marks the request finally approved. After the
 * request is saved, UploadAttachments copies the file to TempFiles, sends it over FTP when an
 * organization is in session, and records an attachment row tied to the employee's newest request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
#region References
using BusinessControllers.Controllers;
using DataLayer;
using System.Data.SqlClient;
using BusinessControllers;
using HRMS.Common;
using System.Data.Entity;
using HRMS.Common.CommonClasses;
using CommonClasses = HRMS.Common.CommonClasses;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Data.Entity.Validation;
using HRMS_CMS;
#endregion

namespace EmployeePortal.HR
{
    public partial class PG_Post_Request : System.Web.UI.Page
    {

        # region Fields

        private DomainController dmoains = new DomainController();
        private DepartmentController _departmentController = new DepartmentController();
        /// <summary>
        /// Requests controller used for types, attributes, workflows and saving; Save replaces it
        /// with a fresh instance before adding a request.
        /// </summary>
        private RequestsController ReqControl = new RequestsController();
        private EmployeeController _employeeController = new EmployeeController();
        /// <summary>
        /// Localization helper, called from InitializeCulture.
        /// </summary>
        private readonly PortalLocalization _PortalLocalization = new PortalLocalization();
        /// <summary>
        /// Branch settings read by ID in UploadAttachments, where settings 1, 2 and 3 supply the
        /// FTP base path, user name and password.
        /// </summary>
        private readonly BranchSettingsController _configurationsController = new BranchSettingsController();
        private DataLayer.Request_Trace_Auto request_Trace_Auto;
        private DataLayer.Request_WorkFlow request_WorkFlow;
        private DataLayer.Employee_Position employee_Position;
        private DataLayer.Request_Type request_Type;
        private DataLayer.Emp_Request_Attachment _file;
        private DataLayer.Employee _employee;

        # endregion

        # region Properties / Indexers

        private string OrgLogoFileLocalTempPath = "~/TempFiles/";
        private string OrgLogoFileLocalpath = "~/Uploaded_Files/";


        /// <summary>
        /// Selected request type kept in ViewState so it survives postbacks; only the type-change
        /// handler writes it, and Convert.ToInt32 turns an unset (null) entry into 0.
        /// </summary>
        public int RequestType
        {
            set { ViewState["_SelectedType"] = value; }
            get { return Convert.ToInt32(ViewState["_SelectedType"]); }
        }

        #endregion

        # region Methods

        private readonly EmployeeController _empControl = new EmployeeController();

        /// <summary>
        /// Shows the shared notification with the enum's name as both title icon and content icon;
        /// callers that pass no icon get Info.
        /// </summary>
        private void ShowNotification(string title, string msg,
                                                CommonClasses.NotificationIcon icon = CommonClasses.NotificationIcon.Info)
        {
            RadNotification1.TitleIcon = icon.ToString();
            RadNotification1.ContentIcon = icon.ToString();
            RadNotification1.Title = title;
            RadNotification1.Text = msg;
            RadNotification1.Show();
        }

        #endregion

        # region Virtual / Page Events

        /// <summary>
        /// Sets the portal culture first and then lets the base page finish culture setup, so both
        /// run before controls are built.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            // Hidden on every request; only the type-change handler shows them again, so after any
            // other postback, including a save, the upload area stays hidden.
            Label2.Visible = false;
            FileUploadControl.Visible = false;
            // Multipart encoding is needed for the browser to send the file from FileUploadControl
            // in Request.Files.
            this.Page.Form.Attributes.Add("enctype", "multipart/form-data");
            // The type list is bound only on the first load; on postbacks its items come back from
            // view state.
            if (!IsPostBack)
            {

                // The request types offered depend on the employee ID held in session.
                DropDownList_RequestType.DataSource =
                    ReqControl.SelectEmployeeRequestTypeNew(
                        Convert.ToInt64(CommonClasses.SessionData.Employee_ID));

                DropDownList_RequestType.DataBind();

                // The placeholder has value -1; Save treats index 0 as no choice, and the change
                // handler clears the panel for -1. CultureID "0" gets the Arabic text, and any
                // other value or a missing cookie gets the English one.
                HttpCookie Culture = Request.Cookies["Culture"];
                if (Culture != null)
                {
                    if (Culture["CultureID"] == "0")
                    {
                        //Arabic 
                        DropDownList_RequestType.Items.Insert(0, new ListItem("-- أختر --", "-1"));
                    }
                    else
                    {
                        //English 
                        DropDownList_RequestType.Items.Insert(0, new ListItem("-- Choose --", "-1"));
                    }
                }
                else
                    DropDownList_RequestType.Items.Insert(0, new ListItem("-- Choose --", "-1"));
            }

        }


        /// <summary>
        /// Builds one labelled input per attribute of the chosen type, but only the first time;
        /// once the ViewState flag is set, Page_PreLoad has already rebuilt the controls for the
        /// posted type, and this handler only reveals the upload area.
        /// </summary>
        protected void DropDownList_RequestType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 is the placeholder; clearing the panel removes any controls PreLoad built for
            // this postback.
            if (Convert.ToInt32(DropDownList_RequestType.SelectedValue) == -1)
            {
                Panel_Controls.Controls.Clear();
                return;
            }

            // Attributes are loaded for the chosen type in the order the controller returns them,
            // and that order becomes the order of the inputs on screen.
            List<Request_Attribute> requestAttributes = ReqControl.GetRequestAttributes(Convert.ToInt32(DropDownList_RequestType.SelectedValue)).ToList();
            foreach (Request_Attribute att in requestAttributes)
            {
                // The label ID is "lbl" plus the attribute name, so an attribute named Amount
                // gives label lblAmount beside input Amount; Save looks inputs up by the bare
                // name.
                Label lbl = new Label()
                {
                    ID = "lbl" + att.Req_Attrib_Name,
                    Text = att.Req_Attrib_Lable,
                    CssClass = "control-label"
                };

                // A null flag means no controls have been built in this page's view state yet;
                // once the flag is set, this loop adds nothing to the panel.
                if (ViewState["isTextBoxCreated"] == null)
                {


                    RequestType = Convert.ToInt32(DropDownList_RequestType.SelectedValue);
                    // Type names are matched exactly; an attribute whose type is none of these
                    // five strings gets no control, so Save will not find one for it.
                    if (att.Req_Attrib_Type == "Number")
                    {

                        HtmlGenericControl div = new HtmlGenericControl("DIV");
                        div.Attributes.Add("class", "control-group");
                        Panel_Controls.Controls.Add(div);


                        TextBox txt = new TextBox() { ID = att.Req_Attrib_Name };
                        // Each keystroke goes through the client function jsDecimals; returning
                        // false from onkeydown cancels the key.
                        txt.Attributes.Add("onkeydown", "return jsDecimals(event);");
                        // The required attribute is rendered into the HTML, so the browser blocks
                        // submission while the box is empty.
                        txt.Attributes.Add("required", "true");

                        div.Controls.Add(lbl);
                        div.Controls.Add(txt);
                    }
                    else if (att.Req_Attrib_Type == "Text")
                    {
                        HtmlGenericControl div = new HtmlGenericControl("DIV");
                        div.Attributes.Add("class", "control-group");
                        Panel_Controls.Controls.Add(div);

                        TextBox txt = new TextBox() { ID = att.Req_Attrib_Name };
                        txt.Attributes.Add("required", "true");

                        div.Controls.Add(lbl);
                        div.Controls.Add(txt);
                    }
                    else if (att.Req_Attrib_Type == "Date")
                    {
                        HtmlGenericControl div = new HtmlGenericControl("DIV");
                        div.Attributes.Add("class", "control-group");
                        Panel_Controls.Controls.Add(div);


                        // Only the datepicker CSS class is set here; any picker behaviour comes
                        // from client script keyed on that class.
                        TextBox txt = new TextBox() { ID = att.Req_Attrib_Name, CssClass = "datepicker" };
                        txt.Attributes.Add("required", "true");

                        div.Controls.Add(lbl);
                        div.Controls.Add(txt);
                    }
                    else if (att.Req_Attrib_Type == "BigText")
                    {
                        HtmlGenericControl div = new HtmlGenericControl("DIV");
                        div.Attributes.Add("class", "control-group");
                        Panel_Controls.Controls.Add(div);

                        // MultiLine renders a textarea instead of a single-line input.
                        TextBox txt = new TextBox() { ID = att.Req_Attrib_Name, TextMode = TextBoxMode.MultiLine };
                        txt.Attributes.Add("required", "true");

                        div.Controls.Add(lbl);
                        div.Controls.Add(txt);
                    }
                    else if (att.Req_Attrib_Type == "Select")
                    {
                        HtmlGenericControl div = new HtmlGenericControl("DIV");
                        div.Attributes.Add("class", "control-group");
                        Panel_Controls.Controls.Add(div);

                        DropDownList ddl = new DropDownList() { ID = att.Req_Attrib_Name };
                        ddl.Attributes.Add("required", "true");

                        // Options are one pipe-separated string, so "Yes|No" gives two items, each
                        // with the same text and value; Save stores the selected item's text.
                        string[] args = att.Req_Attrib_Options.Split('|');

                        args.ToList().ForEach(i =>
                        {
                            ddl.Items.Add(new ListItem()
                            {
                                Text = i,
                                Value = i
                            });
                        }
                       );

                        div.Controls.Add(lbl);
                        div.Controls.Add(ddl);
                    }

                }






            }
            // Shown after every type selection, including the case where nothing new was built.
            Label2.Visible = true;
            FileUploadControl.Visible = true;
            // The flag is set even when the attribute list is empty; PreLoad and Save read it on
            // later postbacks.
            ViewState["isTextBoxCreated"] = 1;



        }
        /// <summary>
        /// When this runs, the rebuilt dynamic controls already hold the user's input, because
        /// PreLoad recreated them before the second postback-data pass.
        /// </summary>
        protected void Button_Save_Click(object sender, EventArgs e)
        {
            FileUpload fileUpload = (FileUpload)Panel_Controls.FindControl("fileUpload1");

            Save();
        }

        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static void test(string Name, string fileData)
        {
        }

        /// <summary>
        /// Stores a request for the selected type along one of two routes chosen by
        /// TakeActionWithoutWorkflow: "0" resolves the first approver from workflow step 1 and adds
        /// a trace row, while "1" stores the request as finally approved with no trace. Any other
        /// setting value does nothing. Every error path shows a warning and returns before anything
        /// is written.
        /// </summary>
        private void Save()
        {
            // Index 0 is the placeholder; the flag shows that the attribute controls exist on this
            // postback.
            if (DropDownList_RequestType.SelectedIndex > 0 && ViewState["isTextBoxCreated"] != null)
            {
                if ((int)ViewState["isTextBoxCreated"] == 1)
                {
                    long? managerEmp_ID = null;

                    // Only the step with order 1 is used to pick who acts first.
                    request_WorkFlow =
        ReqControl.GetRequestWorkFlow(Convert.ToInt32(DropDownList_RequestType.SelectedValue))
                  .FirstOrDefault(o => o.Req_WF_Order == 1);



                    request_Type =
                          ReqControl.Select_RequestType_ByID(
                              Convert.ToInt32(DropDownList_RequestType.SelectedValue));

                    // "0" sends the request through the workflow.
                    if (ReqControl.TakeActionWithoutWorkflow() == "0")
                    {
                        // With no order-1 step the type has no workflow; the else branch shows a
                        // warning and stores nothing.
                        if (request_WorkFlow != null)
                        {
                            // Approver choice runs in order: the head-manager flag, then the
                            // direct-manager flag, else an employee or position named on the step.
                            if (request_WorkFlow.Req_Head_Manager == true)
                            {
                                // Only the employee's first position counts, and its branch
                                // department supplies the head.
                                employee_Position =
                             _employeeController.SelectEmployeePositionsByEmpID(
                                 Convert.ToInt64(CommonClasses.SessionData.Employee_ID))
                      ?.FirstOrDefault();

                                if (employee_Position != null)
                                {
                                    // The department head's employee becomes the approver; with no
                                    // head set, the save stops with a warning.
                                    DataLayer.Department_Head departmentHead = _departmentController.SelectDepartment_Head(employee_Position.Branch_Department.Branch_Dept_ID);

                                    if (departmentHead != null)
                                    {
                                        managerEmp_ID = departmentHead.FK_Emp_ID;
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
                                    // Reached when the employee has no position, so no department
                                    // can be looked up.
                                    ShowNotification("خطأ", "لا يوجد موظف في الموقع الوظيفي التالي مخول بالموافقة", CommonClasses.NotificationIcon.Warning);
                                    return;
                                }
                            }
                            else if (request_WorkFlow.Req_Direct_Manager == true)
                            {
                                // The direct manager comes from the employee's own record; a null
                                // manager stops the save with a warning.
                                managerEmp_ID = _employeeController.SelectByID(Convert.ToInt64(CommonClasses.SessionData.Employee_ID)).FK_Manager_Emp_ID;
                                if (managerEmp_ID == null)
                                {

                                    RadNotification1.Title = "خطأ";
                                    RadNotification1.Text = "لا يوجد مدير مباشر للموظف الحالي";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                    return;
                                }
                            }
                            else//Single_Employee
                            {
                                // -1 is treated like null for the employee, and position IDs must
                                // be positive; when neither is set, managerEmp_ID stays null and
                                // the trace is stored with no employee.
                                if (request_WorkFlow.Req_Emp_ID != null && request_WorkFlow.Req_Emp_ID != -1)
                                {
                                    managerEmp_ID = request_WorkFlow.Req_Emp_ID.Value;
                                }
                                else if (request_WorkFlow.FK_Position_ID != null && request_WorkFlow.FK_Position_ID > 0)
                                {
                                    // Whoever holds the step's position becomes the approver; no
                                    // holder stops the save.
                                    employee_Position = _employeeController.SelectEmployeePositionByPositionID(Convert.ToInt64(request_WorkFlow.FK_Position_ID));
                                    if (employee_Position != null)
                                    {
                                        managerEmp_ID = employee_Position.FK_Emp_ID;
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

                            }

                            // A new controller is created, so the add and save below go through it
                            // rather than through the one used for the lookups above.
                            ReqControl = new RequestsController();

                            // Emp_Req_Status starts true; unlike the direct route,
                            // Emp_FinalApprove is not set here.
                            var employee_Request = new Employee_Request
                            {
                                Emp_Req_Date = DateTime.Now,
                                FK_Emp_ID = CommonClasses.SessionData.Employee_ID,
                                FK_Req_Type_ID = Convert.ToInt32(DropDownList_RequestType.SelectedValue),
                                Emp_Req_Status = true
                            };

                            // Attributes are fetched again, and each must map to a control PreLoad
                            // rebuilt under the same Req_Attrib_Name.
                            var requestAttributes = ReqControl.GetRequestAttributes(Convert.ToInt32(DropDownList_RequestType.SelectedValue)).ToList();
                            foreach (Request_Attribute att in requestAttributes)
                            {
                                var requset_Value = new Requset_Value();
                                requset_Value.FK_Req_Attrib_ID = att.Req_Attrib_ID;
                                // Exact type match: a TextBox gives its text and a DropDownList
                                // its selected item's text; a list with no selection leaves the
                                // value null.
                                if (Panel_Controls.FindControl(att.Req_Attrib_Name).GetType() == typeof(TextBox))

                                    requset_Value.Req_Val_Value =
                                                ((TextBox)Panel_Controls.FindControl(att.Req_Attrib_Name)).Text;
                                else if (Panel_Controls.FindControl(att.Req_Attrib_Name).GetType() == typeof(DropDownList))
                                {
                                    if (((DropDownList)Panel_Controls.FindControl(att.Req_Attrib_Name)).SelectedItem != null)
                                        requset_Value.Req_Val_Value =
                                              ((DropDownList)Panel_Controls.FindControl(att.Req_Attrib_Name)).SelectedItem.Text;
                                }

                                // Values are attached to the request's collection and saved
                                // together with it.
                                employee_Request.Requset_Value.Add(requset_Value);
                            }

                            try
                            {
                                // This takes the first workflow row the controller returns, while
                                // the approver above came from the step with order 1.
                                long? req_WorkFlow_ID = ReqControl.GetRequestWorkFlow(Convert.ToInt32(DropDownList_RequestType.SelectedValue)).FirstOrDefault().Req_WF_ID;

                                var request_trace = new Request_Trace()
                                {
                                    FK_Req_WF_ID = req_WorkFlow_ID,
                                    FK_Emp_ID = managerEmp_ID,
                                };
                                // When the step names an employee ID, -1 included, the trace
                                // status is set to null explicitly; otherwise it keeps the
                                // entity's default.
                                if (request_WorkFlow.Req_Emp_ID != null)
                                {
                                    request_trace.Req_Trace_Status = null;
                                }

                                employee_Request.Request_Trace.Add(request_trace);

                                // Request, values and trace are added and saved together;
                                // attachments are handled only after this save, so the new request
                                // is the employee's newest.
                                ReqControl.Add(employee_Request);
                                ReqControl.Save();


                                // UploadAttachments links the file to the employee's highest
                                // request ID, which at this point is the request just saved.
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
                                // A positive Emp_Req_ID means the request got a key before the
                                // failure, so the message reports the request as sent with the
                                // attachment failed and appends the exception text; otherwise a
                                // generic save error is shown.
                                RadNotification1.Text = employee_Request.Emp_Req_ID > 0 ? "تم ارسال الطلب ولم يتم رفع المرفق: " + ex.Message : "حدث خطأ عند الحفظ";
                                RadNotification1.ContentIcon = "delete";
                                RadNotification1.TitleIcon = "delete";
                                RadNotification1.Show();
                            }
                        }
                        else
                        {
                            // The type has no workflow; the request is not stored.
                            RadNotification1.Title = "خطأ";
                            RadNotification1.Text = "لا يوجد مسير أعمال لهذا الطلب من فضلك قم بمراسلة الادارة";
                            RadNotification1.ContentIcon = "warning";
                            RadNotification1.TitleIcon = "warning";
                            RadNotification1.Show();
                            return;

                        }
                    }
                    else if (ReqControl.TakeActionWithoutWorkflow() == "1")
                    {

                        // The executor is Fk_ExecEmp_ID unless it is null or -1, else the holder
                        // of the type's position; managerEmp_ID is filled here, but this route
                        // adds no trace, so it is not stored.
                        if (request_Type.Fk_ExecEmp_ID != null && request_Type.Fk_ExecEmp_ID != -1)
                        {
                            managerEmp_ID = request_Type.Fk_ExecEmp_ID.Value;
                        }
                        else
                            if (request_Type.FK_Position_ID != null && request_Type.FK_Position_ID > 0)
                            {
                                employee_Position = _employeeController.SelectEmployeePositionByPositionID(Convert.ToInt64(request_Type.FK_Position_ID));
                                if (employee_Position != null)
                                {
                                    managerEmp_ID = employee_Position.FK_Emp_ID;
                                }
                            }


                        // A fresh controller is used for the add and save, as on the workflow
                        // route.
                        ReqControl = new RequestsController();
                        // Marked finally approved when it is created.
                        var employee_Request = new Employee_Request
                        {
                            Emp_Req_Date = DateTime.Now,
                            FK_Emp_ID = CommonClasses.SessionData.Employee_ID,
                            FK_Req_Type_ID = Convert.ToInt32(DropDownList_RequestType.SelectedValue),
                            Emp_Req_Status = true,
                            Emp_FinalApprove = true
                        };

                        // Attribute values are collected exactly as on the workflow route.
                        var requestAttributes = ReqControl.GetRequestAttributes(Convert.ToInt32(DropDownList_RequestType.SelectedValue)).ToList();
                        foreach (Request_Attribute att in requestAttributes)
                        {
                            var requset_Value = new Requset_Value();
                            requset_Value.FK_Req_Attrib_ID = att.Req_Attrib_ID;
                            if (Panel_Controls.FindControl(att.Req_Attrib_Name).GetType() == typeof(TextBox))
                                requset_Value.Req_Val_Value =
                                            ((TextBox)Panel_Controls.FindControl(att.Req_Attrib_Name)).Text;
                            else if (Panel_Controls.FindControl(att.Req_Attrib_Name).GetType() == typeof(DropDownList))
                            {
                                if (((DropDownList)Panel_Controls.FindControl(att.Req_Attrib_Name)).SelectedItem != null)
                                    requset_Value.Req_Val_Value =
                                          ((DropDownList)Panel_Controls.FindControl(att.Req_Attrib_Name)).SelectedItem.Text;
                            }

                            employee_Request.Requset_Value.Add(requset_Value);
                        }

                        // Same save-then-upload order and the same error-message rule as the
                        // workflow route.
                        try
                        {
                            ReqControl.Add(employee_Request);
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
                            RadNotification1.Text = employee_Request.Emp_Req_ID > 0 ? "تم ارسال الطلب ولم يتم رفع المرفق: " + ex.Message : "حدث خطأ عند الحفظ";
                            RadNotification1.ContentIcon = "delete";
                            RadNotification1.TitleIcon = "delete";
                            RadNotification1.Show();
                        }
                    }


                }
            }

        }


        /// <summary>
        /// Streams a local file to an FTP URL in 1 KB chunks in passive, binary mode without
        /// keeping the connection open. OpenOrCreate means a missing local path produces an empty
        /// file and a zero-byte upload. A 2,500-byte file is sent as writes of 1024, 1024 and 452
        /// bytes.
        /// </summary>
        public static void UploadToFtp(string strFtpFilePath, string strLocalFilePath,
                                                                         string strUserName, string strPassword)
        {

            //Creating buffer.
            byte[] buffer = new byte[1024];

            //Starting FTP connection.
            FtpWebRequest requestFTPUploader = (FtpWebRequest)FtpWebRequest.Create(strFtpFilePath);

            //Type of proceeding.
            requestFTPUploader.Method = WebRequestMethods.Ftp.UploadFile;

            //User authentication.
            requestFTPUploader.Credentials = new NetworkCredential(strUserName.Normalize(), strPassword.Normalize());

            //File Info.
            FileStream fileStreamReader = new FileStream(strLocalFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            requestFTPUploader.UsePassive = true;
            requestFTPUploader.UseBinary = true;
            requestFTPUploader.KeepAlive = false;
            //RequesStream containes file.
            System.IO.Stream RequestedStream = requestFTPUploader.GetRequestStream();


            int bytesRead;
            // Read returns 0 at end of file, which ends the loop; each write sends only the bytes
            // actually read.
            while ((bytesRead = fileStreamReader.Read(buffer, 0, buffer.Length)) > 0)
            {
                RequestedStream.Write(buffer, 0, bytesRead);

            }
            // Closing the request stream completes the upload.
            RequestedStream.Close();
        }



        /// <summary>
        /// Day, month and four-digit year with no separators, eight characters in all, taken from
        /// the server's local clock on every read.
        /// </summary>
        private static string CurrentFolder
        {
            get { return DateTime.Now.ToString("ddMMyyyy"); }
        }

        /// <summary>
        /// Handles the file posted from FileUploadControl after the request has been saved. It
        /// checks the extension, names the file with a GUID, sends it to FTP when an organization
        /// is in session, and adds an attachment row. Other posted files are skipped by the key
        /// check.
        /// </summary>
        private void UploadAttachments()
        {

            HttpFileCollection fileCollection = Request.Files;

            for (int i = 0; i < fileCollection.Count; i++)
            {


                // FindControl on the panel reaches the page-level upload control through the
                // panel's naming container.
                FileUpload fileUpload = (FileUpload)Panel_Controls.FindControl("FileUploadControl");
                // Matching the posted key to the control's UniqueID limits the work to that one
                // file, even though the loop runs once per posted file.
                if (fileUpload.HasFile && fileCollection.GetKey(i) == fileUpload.UniqueID) // Mono's FileUpload has no PostedFiles
                {

                    // The extension check is case-insensitive; a file with no extension gives an
                    // empty string and is rejected.
                    var ext = Path.GetExtension(fileUpload.FileName);
                    if (ext.ToLower() == ".jpeg" || ext.ToLower() == ".jpg" || ext == ".xlsx" ||
                        ext.ToLower() == ".png" || ext.ToLower() == ".docx" || ext.ToLower() == ".xlsx" ||
                        ext.ToLower() == ".doc" || ext.ToLower() == ".gif" ||
                        ext.ToLower() == ".bmp" || ext.ToLower() == ".zip" ||
                        ext.ToLower() == ".rar" || ext.ToLower() == ".pdf")
                    {
                        // A new GUID plus the original extension, so report.PDF becomes a GUID
                        // followed by .PDF; this name is used for the temp copy, the FTP path and
                        // Original_file_name.
                        var guidName = Guid.NewGuid() + Path.GetExtension(fileUpload.FileName);

                        // Session carries the GUID name to the attachment row below.
                        Session["adsFile"] = guidName;

                        // Without an organization in session the FTP step is skipped, but the
                        // attachment row is still written.
                        if (CommonClasses.SessionData.Organization_ID != null)
                        {
                            var organization =
                                _configurationsController.SelectByID(1);
                            // Setting 1 holds the FTP base; files go under its EMPIMAGES folder
                            // with the GUID name appended.
                            string strFtpFilePath = organization.Branch_Sett_Value + "//EMPIMAGES/";
                            var strLocalFilePath = Server.MapPath("~/TempFiles/" + guidName);
                            string strUserName = _configurationsController.SelectByID(2).Branch_Sett_Value;
                            string strPassword = _configurationsController.SelectByID(3).Branch_Sett_Value;
                            // This instance overload saves the posted file to TempFiles first and
                            // then uploads that copy.
                            UploadToFTP(guidName, strFtpFilePath + guidName, strLocalFilePath, strUserName, strPassword);
                        }

                        var objectProduct = new Emp_Request_Attachment();



                        var employee_Request = new Employee_Request
                        {
                            Emp_Req_Date = DateTime.Now,
                            FK_Emp_ID = CommonClasses.SessionData.Employee_ID,
                            FK_Req_Type_ID = Convert.ToInt32(DropDownList_RequestType.SelectedValue),
                            Emp_Req_Status = true,
                            Emp_FinalApprove = true
                        };


                        HRMSNewEntities DataBase = new HRMSNewEntities();
                        var currentEmployeeId = CommonClasses.SessionData.Employee_ID;
                        // The attachment belongs to the employee's request with the highest ID;
                        // First throws if the employee has none, and Save's catch reports it.
                        var ownRequest = DataBase.Employee_Request
                            .Where(r => r.FK_Emp_ID == currentEmployeeId)
                            .OrderByDescending(r => r.Emp_Req_ID)
                            .First();
                        objectProduct.Fk_Emp_Req_ID = ownRequest.Emp_Req_ID;
                        // Original_file_name gets the GUID name, and Filename gets the name sent
                        // by the browser.
                        objectProduct.Original_file_name = Convert.ToString(Session["adsFile"]);
                        objectProduct.Filename = Convert.ToString(fileUpload.FileName);

                        // A separate entities context writes the attachment, apart from the
                        // controller that saved the request.
                        DataBase.Emp_Request_Attachment.Add(objectProduct);
                        DataBase.SaveChanges();
                    }
                    else
                    {
                        // The rejection notice follows the culture cookie; with no cookie, or a
                        // CultureID other than 0 or 1, nothing is shown.
                        HttpCookie Culture = Request.Cookies["Culture"];
                        if (Culture != null)
                        {
                            if (Culture["CultureID"] == "0")
                            {
                                ShowNotification("انتباة", "غير مسموح", CommonClasses.NotificationIcon.Error);
                                //Arabic 

                            }
                            else if (Culture["CultureID"] == "1")
                            {
                                ShowNotification("attention", "Not allowed extension", CommonClasses.NotificationIcon.Error);
                                //English 

                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// For a non-empty name with an organization in session, builds the file's FTP path and
        /// records the name in Session["adsFile"]; any exception, including a null name, is caught
        /// and ignored.
        /// </summary>
        private void DownloadAttachment(string photoName)
        {

            try
            {

                if (photoName.Length > 0)
                {
                    String MyFileName = photoName;


                    if (CommonClasses.SessionData.Organization_ID != null)
                    {
                        var organization =
                            _configurationsController.SelectByID(1);
                        string strFtpFilePath = organization.Branch_Sett_Value + "//EMPIMAGES/" + photoName;
                        Session["adsFile"] = MyFileName;




                    }
                }

            }
            catch (Exception)
            {


            }
        }

        /// <summary>
        /// Saves the posted upload to ~/TempFiles/ under GuidName and sends that copy to
        /// strFtpFilePath with an FTP STOR through WebClient. Only the posted entry keyed by
        /// FileUploadControl's UniqueID is processed.
        /// </summary>
        private void UploadToFTP(string GuidName, string strFtpFilePath, string strLocalFilePath, string strUserName, string strPassword)
        {
            WebClient client = new WebClient();
            if (HttpContext.Current.Request.Files.Count > 0)
            {
                var fileLocalPathList = new List<string>();

                var files = HttpContext.Current.Request.Files;
                // Iterating Request.Files yields the posted field names, which are compared with
                // the upload control's UniqueID.
                foreach (string t in files)
                {
                    if (t != FileUploadControl.UniqueID) continue;
                    var file = files[t];


                    var s1 = HttpContext.Current.Server.MapPath("~/" + file.FileName);
                    var s2 = HttpContext.Current.Server.MapPath("~/TempFiles/" + GuidName);

                    // Saving first gives WebClient a local file to read from.
                    file.SaveAs(s2);
                    fileLocalPathList.Add(strFtpFilePath);
                    client.Credentials = new NetworkCredential(strUserName, strPassword);

                    FileInfo info = new FileInfo(s2);
                    string fileName = info.Name;
                    // STOR is the FTP store command; the credentials set just above are sent with
                    // it.
                    client.UploadFile(strFtpFilePath, "STOR", s2);
                }
            }
        }








        /// <summary>
        /// Adds _file through the employee controller and saves, then reports the result in the
        /// cookie's culture: CultureID "0" gets Arabic, "1" or any other value gets English, and a
        /// missing cookie also gets English. Only the save and the success notice are inside the
        /// try, so a failure in BuildFile or Add_AttFile is not caught here.
        /// </summary>
        private void InsertFile()
        {

            BuildFile();

            _empControl.Add_AttFile(_file);


            try
            {
                _empControl.Save();
                HttpCookie Culture = System.Web.HttpContext.Current.Request.Cookies["Culture"];
                if (Culture != null)
                {
                    string strCultureID = Convert.ToString(Culture["CultureID"]);

                    if (strCultureID == "1")
                    {
                        //English. 
                        ShowNotification("saved", "saved successfully ", CommonClasses.NotificationIcon.Info);

                    }
                    else if (strCultureID == "0")
                    {
                        //Arabic 


                        ShowNotification("حفظ", "تم الحفظ بنجاح ", CommonClasses.NotificationIcon.Info);

                    }
                    else
                    {

                        //Default language if no language selected by user .
                        // English

                        ShowNotification("saved", "saved successfully ", CommonClasses.NotificationIcon.Info);
                    }

                }
                else
                {
                    // if cookie is null 
                    ShowNotification("saved", "saved successfully ", CommonClasses.NotificationIcon.Info);
                }




            }
            catch (Exception ex)
            {
                HttpCookie Culture = System.Web.HttpContext.Current.Request.Cookies["Culture"];
                if (Culture != null)
                {
                    string strCultureID = Convert.ToString(Culture["CultureID"]);

                    if (strCultureID == "1")
                    {

                        ShowNotification("error", "error during save ", CommonClasses.NotificationIcon.Info);


                        //English. 
                    }
                    else if (strCultureID == "0")
                    {

                        ShowNotification("خطا", "حدث خطا اثناء الحفظ ", CommonClasses.NotificationIcon.Info);




                        //Arabic 
                    }
                    else
                    {

                        ShowNotification("error", "error during save ", CommonClasses.NotificationIcon.Info);

                    }

                }
                else
                {

                    ShowNotification("error", "error during save ", CommonClasses.NotificationIcon.Info);





                }
            }
        }

        /// <summary>
        /// Creates an attachment whose file name comes from ViewState["filename"]; Convert.ToString
        /// turns a missing entry into an empty string.
        /// </summary>
        private void BuildFile()
        {
            var emp_files = new Emp_Request_Attachment();
            emp_files.Filename = Convert.ToString(ViewState["filename"]);



        }




        #endregion


        /// <summary>
        /// On postbacks after the first type selection, recreates the attribute controls for the
        /// posted type with the same IDs. ViewState is already loaded at PreLoad, and controls
        /// added now still receive their posted values in the data pass that follows Load, so the
        /// save handler reads what the user typed. Without this rebuild, FindControl in Save would
        /// find no controls.
        /// </summary>
        protected void Page_PreLoad(object sender, EventArgs e)
        {
            if (ViewState["isTextBoxCreated"] != null && (int)ViewState["isTextBoxCreated"] == 1)
            {
                // SelectedValue already holds the posted choice, so a newly chosen type gets its
                // own controls here, before the change handler runs.
                List<Request_Attribute> requestAttributes = ReqControl.GetRequestAttributes(Convert.ToInt32(DropDownList_RequestType.SelectedValue)).ToList();
                foreach (Request_Attribute att in requestAttributes)
                {
                    if (ViewState["isTextBoxCreated"] != null && (int)ViewState["isTextBoxCreated"] == 1)
                    {

                        // Same layout and IDs as in the change handler; the two must stay in step,
                        // or posted values will not bind to these controls.
                        Label lbl = new Label()
                        {
                            ID = "lbl" + att.Req_Attrib_Name,
                            Text = att.Req_Attrib_Lable,
                            CssClass = "control-label"
                        };


                        if (att.Req_Attrib_Type == "Number")
                        {

                            HtmlGenericControl div = new HtmlGenericControl("DIV");
                            div.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(div);


                            TextBox txt = new TextBox() { ID = att.Req_Attrib_Name };
                            txt.Attributes.Add("onkeydown", "return jsDecimals(event);");
                            txt.Attributes.Add("required", "true");

                            div.Controls.Add(lbl);
                            div.Controls.Add(txt);

                        }
                        else if (att.Req_Attrib_Type == "Text")
                        {
                            HtmlGenericControl div = new HtmlGenericControl("DIV");
                            div.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(div);

                            TextBox txt = new TextBox() { ID = att.Req_Attrib_Name };
                            txt.Attributes.Add("required", "true");

                            div.Controls.Add(lbl);
                            div.Controls.Add(txt);

                        }
                        else if (att.Req_Attrib_Type == "Date")
                        {
                            HtmlGenericControl div = new HtmlGenericControl("DIV");
                            div.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(div);


                            TextBox txt = new TextBox() { ID = att.Req_Attrib_Name, CssClass = "datepicker" };
                            txt.Attributes.Add("required", "true");

                            div.Controls.Add(lbl);
                            div.Controls.Add(txt);

                        }
                        else if (att.Req_Attrib_Type == "BigText")
                        {
                            HtmlGenericControl div = new HtmlGenericControl("DIV");
                            div.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(div);

                            TextBox txt = new TextBox() { ID = att.Req_Attrib_Name, TextMode = TextBoxMode.MultiLine };
                            txt.Attributes.Add("required", "true");

                            div.Controls.Add(lbl);
                            div.Controls.Add(txt);
                        }
                        else if (att.Req_Attrib_Type == "Select")
                        {
                            HtmlGenericControl div = new HtmlGenericControl("DIV");
                            div.Attributes.Add("class", "control-group");
                            Panel_Controls.Controls.Add(div);

                            DropDownList ddl = new DropDownList() { ID = att.Req_Attrib_Name };
                            ddl.Attributes.Add("required", "true");

                            // Options are split on the pipe exactly as in the change handler, so
                            // item values match what was posted.
                            string[] args = att.Req_Attrib_Options.Split('|');

                            args.ToList().ForEach(i =>
                            {
                                ddl.Items.Add(new ListItem()
                                {
                                    Text = i,
                                    Value = i
                                });
                            }
                           );

                            div.Controls.Add(lbl);
                            div.Controls.Add(ddl);
                        }

                    }

                }
            }
        }


        /// <summary>
        /// Resets the selector to the -1 placeholder and empties the panel; the ViewState flag
        /// stays set.
        /// </summary>
        protected void Button_New_Click(object sender, EventArgs e)
        {
            DropDownList_RequestType.SelectedValue = "-1";
            Panel_Controls.Controls.Clear();
        }

    }
}
