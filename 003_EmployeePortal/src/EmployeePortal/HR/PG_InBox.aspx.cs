/*
 * Shows the messages that MessagesController returns for the inbox in a grid, and lets the user
 * filter them, read them, mark them hidden and download their attachments. Each listing goes
 * through the same steps: the Message_To entries from SelectMessagetoByEmpId are resolved one by
 * one to their Message, gathered in msgList, copied into Session under Inboxmessages and bound to
 * GridView_MessageInbox. Handlers that change a message call Update, then Save, then rebuild the
 * grid with ViewAll. An attachment is served from the TempFiles folder, and it is first fetched
 * over FTP when no local copy exists. The FTP folder URL, user name and password come from
 * organization settings for the session's branch.
 */
using DataLayer;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Web;
using System.Web.UI.WebControls;

namespace EmployeePortal.HR
{
    public partial class PG_InBox : System.Web.UI.Page
    {
        /// <summary>
        /// Used only by InitializeCulture to set the request culture.
        /// </summary>
        private readonly HRMS_CMS.PortalLocalization _PortalLocalization = new HRMS_CMS.PortalLocalization();

        #region Defintion
        DataLayer.Message msg = null;
        ICollection<DataLayer.Message_To> msg_to = null;
        /// <summary>
        /// Each request gets a new page instance, so this list starts empty every time. ViewAll and
        /// the search handler append to it and store this same list in Session.
        /// </summary>
        List<DataLayer.Message> msgList = new List<DataLayer.Message>();
        private BusinessControllers.Controllers.MessagesController messagesController = new BusinessControllers.Controllers.MessagesController();
        /// <summary>
        /// Settings 1, 2 and 3 of this controller give the FTP folder base URL, the user name and
        /// the password that DownloadAttachment passes to Download.
        /// </summary>
        private BusinessControllers.Controllers.OrganizationSettingsController _ConfigurationsController = new BusinessControllers.Controllers.OrganizationSettingsController();


        #endregion

        #region Events
        /// <summary>
        /// InitializeCulture runs before the page builds its controls, so the culture the helper
        /// sets applies to every resource lookup in the request. The base call comes after it.
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();

            base.InitializeCulture();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is bound only on the first GET. On postbacks it keeps its rows from view
            // state, and each handler rebinds it when it needs to.
            if (!IsPostBack)
            {
                LoadFunctions();
            }
        }

        protected void Lbtn_SearchInox_Click(object sender, EventArgs e)
        {

            DateTime? from = null;
            DateTime? to = null;
            // The read filter is an equality test. An unchecked box lists only unread messages and
            // a checked box lists only read ones; no setting shows both.
            var readed = CheckBox_IsRead.Checked;


            // An empty picker reports the default DateTime, which is detected through its sortable
            // form. Only a chosen day is parsed, as dd/MM/yyyy with en-US, so the text parses the
            // same way under any UI culture.
            if (HijirCalender_EntryDateFrom.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
                from = DateTime.ParseExact(HijirCalender_EntryDateFrom.getGregorianDateText, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
            else
                from = null;

            if (HijirCalender_To.SelectedCalendareDate.ToString("s") != "0001-01-01T00:00:00")
                to = DateTime.ParseExact(HijirCalender_To.getGregorianDateText, "dd/MM/yyyy", new System.Globalization.CultureInfo("en-US"));
            else
                to = null;


            GridView_MessageInbox.DataSource = null;

            //messages..
            msg_to = messagesController.SelectMessagetoByEmpId();
            // The list is stored before the loop, so the session entry is non-null even when
            // nothing is returned. The check further down then passes and binds an empty list.
            Session["Inboxmessages"] = msgList;

            foreach (var msg_t in msg_to)
            {
                // Each recipient entry is resolved to its Message. An entry for which the
                // controller returns null is left out of the list.
                DataLayer.Message msgg = messagesController.SelectMessageInboxById(msg_t.Message.Msg_ID);

                if (msgg != null)
                {
                    msgList.Add(msgg);
                    Session["Inboxmessages"] = msgList;
                }

            }

            if (Session["Inboxmessages"] != null)
            {
                // From is inclusive. To is moved to midnight of the following day and compared
                // with <, so a message sent at any time on the To day is kept. The explicit null
                // tests are needed because a lifted comparison against a null bound is false,
                // which would otherwise drop every row.
                GridView_MessageInbox.DataSource = ((List<DataLayer.Message>)Session["Inboxmessages"])
                                                               .Where(m => (m.Msg_Date >= from || from == null)
                                                               && (m.Msg_Date < to?.AddDays(1) || to == null)
                                                               && (m.Msg_IsRead == readed))
                                                               .ToList();
            }

            GridView_MessageInbox.DataBind();

        }

        protected void LinkButton_ViewAll_Click(object sender, EventArgs e)
        {
            ViewAll();

        }

        /// <summary>
        /// Shows the body in the popup only when it has text. The message is marked read and saved
        /// either way, and the grid is then rebuilt.
        /// </summary>
        protected void Lbtn_readbody_Click(object sender, EventArgs e)
        {
            var LinkBtnObj = sender as LinkButton;

            if (LinkBtnObj.CommandArgument != null)
            {
                //for body text..
                DataLayer.Message msgb = messagesController.SelectByID(Convert.ToInt64(LinkBtnObj.CommandArgument));

                if (msgb != null)
                {
                    if (!string.IsNullOrEmpty(msgb.Msg_Body))
                    {
                        Txt_msgcontent.Text = msgb.Msg_Body.ToString();
                        ModalPopupExtender_msgContent.Show();
                    }

                    //set msg is read..
                    msgb.Msg_IsRead = true;
                    // The change is staged with Update and then committed with Save, the same pair
                    // every write on this page uses.
                    messagesController.Update(msgb);
                    messagesController.Save();

                    //grdid view
                    ViewAll();
                }
            }
        }

        protected void LinkButton_Closemsgcontent_Click(object sender, EventArgs e)
        {
            ModalPopupExtender_msgContent.Hide();
        }
        /// <summary>
        /// CommandArgument is read as a message id. That message's attachments fill GridView_Files,
        /// and the download popup is then shown.
        /// </summary>
        protected void Lbtn_DownFile_Click(object sender, EventArgs e)
        {
            var LinkBtnObj = sender as LinkButton;
            long msg_to_id = Convert.ToInt64(LinkBtnObj.CommandArgument);
            var FILES = messagesController.Selectattachements(msg_to_id);


            GridView_Files.DataSource = FILES.ToList();
            GridView_Files.DataBind();
            ModalPopupExtender_Downloadfile.Show();

        }

        # region grid sort

        /// <summary>
        /// Clears Msg_In_Status on the message instead of removing the record, saves the change,
        /// then rebinds the grid.
        /// </summary>
        protected void Lbtn_DeleteMsg_Click(object sender, EventArgs e)
        {
            var LinkBtnObj = sender as LinkButton;

            if (LinkBtnObj.CommandArgument != null)
            {
                DataLayer.Message msg2del = messagesController.SelectByID(Convert.ToInt64(LinkBtnObj.CommandArgument));
                msg2del.Msg_In_Status = false;
                messagesController.Update(msg2del);
                messagesController.Save();

            }

            ViewAll();
        }

        protected void Lbtn_DownloadFile_Click(object sender, EventArgs e)
        {
            var LinkBtnObj = sender as LinkButton;

            if (LinkBtnObj.CommandArgument != null)
            {
                // The attachment is looked up once to check that it exists, and then again for its
                // stored path and its name.
                DataLayer.Message_Attachments attachment = messagesController.Selectattachement(Convert.ToInt64(LinkBtnObj.CommandArgument));

                if (attachment != null)
                {
                    string dirPath = messagesController.Selectattachement(Convert.ToInt64(LinkBtnObj.CommandArgument)).MsgAtt_Path;
                    string filename = messagesController.Selectattachement(Convert.ToInt64(LinkBtnObj.CommandArgument)).MsgAtt_Name;

                    // When the stored path is empty, the file name takes its place, so the header
                    // written later names the file by its own name.
                    if (string.IsNullOrEmpty(dirPath)) { dirPath = filename; }

                    DownloadAttachment(dirPath, filename);
                }
            }

        }
        #endregion
        #endregion

        #region Methods
        private void LoadFunctions()
        {
            ViewAll();

        }
        /// <summary>
        /// Lists inbox messages with no date or read filter, using the same resolution loop as the
        /// search handler. The session copy is only refreshed when at least one message resolves.
        /// </summary>
        private void ViewAll()
        {

            msg_to = messagesController.SelectMessagetoByEmpId();

            foreach (var msg_t in msg_to)
            {
                DataLayer.Message msgg = messagesController.SelectMessageInboxById(msg_t.Message.Msg_ID);

                if (msgg != null)
                {
                    msgList.Add(msgg);
                    Session["Inboxmessages"] = msgList;
                }

            }

            //bind datagrid
            GridView_MessageInbox.DataSource = null;
            GridView_MessageInbox.DataSource = msgList.ToList();
            GridView_MessageInbox.DataBind();

        }
        /// <summary>
        /// Serves an attachment from TempFiles under File_Name and fetches it over FTP first when
        /// no local copy exists. When the fetch fails and the Culture cookie is present, it shows a
        /// localized notice and returns. Otherwise it writes the file as an attachment and
        /// completes the request without rendering the page.
        /// </summary>
        private void DownloadAttachment(string FilePath, string File_Name)
        {
            try
            {
                #region URL Info for upload

                var f = "~/TempFiles/";
                // Holds the result of Download. True means the file was fetched, false means the
                // server reported the file unavailable, and null means a connection or log-in
                // failure.
                bool? flag = false;
                #endregion


                // An empty FilePath does nothing.
                if (FilePath.Length > 0)
                {
                    var ReqFiles = Request.Files;
                    var imagesExte = Path.GetExtension(FilePath);

                    var Name_of_File_Saved = File_Name;
                    // Folder URL: the branch's setting 1 value followed by //MESSAGEATTACHMENTS/,
                    // read for the branch held in the session.
                    var FtpUrlFolderPath = _ConfigurationsController.SelectByID(1, HRMS.Common.CommonClasses.SessionData.Branch_ID.Value).Branch_Sett_Value + "//MESSAGEATTACHMENTS/";

                    #region Download  From Remote Path IF File is not exist...
                    // The local copy under TempFiles is reused when present, and then no FTP call
                    // is made.
                    if (!System.IO.File.Exists(Server.MapPath(f + Name_of_File_Saved)))
                    {
                        var httpCkie = HttpContext.Current.Request.Cookies["Culture"];



                        // The fetched file is written to ~/TempFiles/ plus the saved name, which
                        // is the same path TransmitFile reads below.
                        flag = Download(Name_of_File_Saved,
                                     FtpUrlFolderPath,
                                     File_Name,
                                     _ConfigurationsController.SelectByID(2, HRMS.Common.CommonClasses.SessionData.Branch_ID.Value).Branch_Sett_Value,
                                     _ConfigurationsController.SelectByID(3, HRMS.Common.CommonClasses.SessionData.Branch_ID.Value).Branch_Sett_Value,
                                     "~/TempFiles/" + Name_of_File_Saved);

                        #region File Not Exist in FTP ,may be Deleted without application..
                        // Null is the connection case: the request could not be built, or the
                        // server could not be reached or refused the log-in.
                        if (flag == null)
                        {
                            if (httpCkie != null)
                            {
                                string cultureid = Convert.ToString(httpCkie["CultureID"]);
                                // CultureID "0" selects the Arabic text. "1" and any other value
                                // fall back to English.
                                if (cultureid == "1")
                                {
                                    RadNotification1.Title = "Error";
                                    RadNotification1.Text = "Sorry, FTP server connection is not established";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();

                                }
                                else if (cultureid == "0")
                                {
                                    RadNotification1.Title = "خطأ";
                                    RadNotification1.Text = "عدم القدره علي الاتصال بسرفر FTP";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                else
                                {
                                    RadNotification1.Title = "Error";
                                    RadNotification1.Text = "Sorry, FTP server connection is not established";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                return;
                            }
                        }
                        #endregion


                        #region Error During Downloading...
                        else if (flag == false)
                        {

                            // False is the missing-file case, where the server answered that the
                            // file is unavailable.
                            if (httpCkie != null)
                            {
                                string cultureid = Convert.ToString(httpCkie["CultureID"]);
                                if (cultureid == "1")
                                {
                                    RadNotification1.Title = "Attention";
                                    RadNotification1.Text = "Sorry, This File is Not Exist,please try to upload it again";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();

                                }
                                else if (cultureid == "0")
                                {
                                    RadNotification1.Title = "تنبيه";
                                    RadNotification1.Text = "هذا الملف غير صالح برجاء رفعه مرة اخري";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                else
                                {
                                    RadNotification1.Title = "Attention";
                                    RadNotification1.Text = "Sorry, This File is Not Exist,please try to upload it again";
                                    RadNotification1.ContentIcon = "warning";
                                    RadNotification1.TitleIcon = "warning";
                                    RadNotification1.Show();
                                }
                                return;
                            }
                        }
                        #endregion

                    }
                    #endregion

                    // The file is read from the TempFiles copy named File_Name, while the
                    // Content-Disposition filename is FilePath.
                    var filepath = f + File_Name;
                    var response = HttpContext.Current.Response;
                    // Anything already buffered is discarded, so only the file bytes are sent.
                    response.ClearContent();
                    response.Clear();
                    Response.ContentType = ContentType;
                    response.AddHeader("Content-Disposition", "attachment; filename=" + FilePath + ";");
                    // TransmitFile sends the file straight from disk without buffering it in
                    // memory.
                    response.TransmitFile(Server.MapPath(filepath));
                    response.Flush();
                    // The page renders nothing after the file. End's thread abort, taken by the catch below,
                    // was left pending under Mono and failed a later request on this thread.
                    response.SuppressContent = true;
                    Context.ApplicationInstance.CompleteRequest();
                }

            }
            catch (Exception ex) { ex.Message.ToString(); }
        }
        /// <summary>
        /// Fetches FtpUrl plus FileNameToDownload over binary FTP into the server path mapped from
        /// tempDirPath, which must already end in the file name. It returns true on success, false
        /// when the server reports the file unavailable (550), and null for any other failure.
        /// </summary>
        public bool? Download(string FileName, string FtpUrl, string FileNameToDownload, string userName, string password, string tempDirPath)
        {
            bool? flag = false;
            try
            {
                #region Code for check Url
                FtpWebRequest request;

                try
                {
                    // This first request is never sent. It only checks that FtpUrl forms a valid
                    // FTP request, and a failure here sets flag to null.
                    request = (FtpWebRequest)WebRequest.Create(FtpUrl);
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                    request.Credentials = new NetworkCredential(userName, password);
                    request.UseBinary = true;
                }
                catch (Exception)
                {
                    flag = null;
                }
                #endregion
                #region Download file

                string path = HttpContext.Current.Server.MapPath(tempDirPath);  //path of folder in  server where file will save

                // FtpUrl must end with a slash, because the file name is appended to it directly.
                FtpWebRequest Nrequest = (FtpWebRequest)WebRequest.Create(FtpUrl + FileNameToDownload); //url path and filename
                Nrequest.Method = WebRequestMethods.Ftp.DownloadFile;
                Nrequest.Credentials = new NetworkCredential(userName, password);
                Nrequest.UseBinary = true;

                using (FtpWebResponse response = (FtpWebResponse)Nrequest.GetResponse())
                {
                    using (var ReadStream = response.GetResponseStream())
                    using (FileStream WriteStream = new FileStream(path, FileMode.Create))
                    {
                        // Copies in 2048-byte chunks until Read returns 0 at the end of the
                        // stream. FileMode.Create overwrites an older copy of the same name.
                        Byte[] buffer = new Byte[2048];
                        int Length = ReadStream.Read(buffer, 0, buffer.Length);
                        while (Length > 0)
                        {
                            WriteStream.Write(buffer, 0, Length);
                            Length = ReadStream.Read(buffer, 0, buffer.Length);
                        }
                    }

                    flag = true;
                }
                #endregion

            }
            catch (Exception ex)
            {
                // On a 550 error the current flag is returned, which is false unless the URL check
                // already set it to null.
                System.Console.WriteLine(ex.Message);
                // Only the server's "file unavailable" (550) means the file is missing; a server that cannot be
                // reached or refuses the log-in is a failed connection (null).
                return ((ex as WebException)?.Response as FtpWebResponse)?.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable ? flag : null;

            }
            return flag;

        }

        #endregion
    }
}
