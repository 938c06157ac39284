/*
 * Signs employees in with a mobile number and a generated password, in two postbacks.
 * Btn_Resend_Click asks SecurityModuleWeb to generate a password for the number and then reveals
 * the password box and the login link. ViewState["Resend"] changes from 0 to 1 after the first
 * successful send. Btn_Login_Click then logs in with the mobile number as the user name. For a
 * user linked to an employee record, it fills SessionData and redirects to the profile.
 */
namespace EmployeePortal.HR
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using System.Net.Sockets;
    using SecurityModule;
    using BusinessControllers;
    using DataLayer;

    using HRMS.Common;
    using HRMS.Common.CommonClasses;

    public partial class Multi_Login : System.Web.UI.Page
    {

        private SecurityModuleWeb _module;
        public enum enumUserAppSetting
        {
            OnLogin,
            OnPasswordExpired,
            OnPasswordGenerating
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            // On first load only the mobile box and the send link show. The password step stays
            // hidden until a password has been generated.
            if (!IsPostBack)
            {
                this.ViewState["Resend"] = 0;
                Btn_Login.Visible = false;
                txt_Password.Visible = false;
            }
        }

        protected void Btn_Login_Click(object sender, EventArgs e)
        {
            // Unlike the AdminCP login, this path sets neither Session["UserIsEmp"] nor the
            // Culture cookie.
            SecurityModuleWeb.ApplicationID = (int)eSecurityModulesByRespondentCode.EServicePortal;
           
            // Create an instance of security module for database changes only.
            _module = new SecurityModuleWeb();
            bool isLogged = _module.Login(txt_Mobile.Text, txt_Password.Text, true);

            if (isLogged)
            {
                //check the Emp with Same Security User ID
                //if not found Display error Msg
                //Error saying User is Not Employee So Can't Login to ESV Portal
                EmployeeController contrE = new EmployeeController();

                DataLayer.Employee emp = contrE.SelectBySecurityUserID(SecurityModuleWeb.CurrentUser.UserID);

                // A user without an employee record stays on the page and gets no message.
                if (emp == null)
                {
                    return;
                }

                SessionData.Branch_ID = SecurityModuleWeb.CurrentUser.UserBranch.Branch_ID;
                SessionData.Organization_ID = SecurityModuleWeb.CurrentUser.UserBranch.FK_Org_ID;
                SessionData.Organization_Name = SecurityModuleWeb.CurrentUser.UserBranch.Organization.Org_Name;
                //to avoid identty exception we saved the emp ID in the current session
                SessionData.Employee_ID = emp.Emp_ID;
                
                Response.Redirect("~/HR/PG_EmployeeProfile.aspx");
                return;
            }
            else
            {
                // Response.Write puts this script ahead of the rendered page markup.
                Response.Write("<script>alert('خطأ في اسم المستخدم أو كلمة المرور');</script>");
            }
        }
        protected void Btn_Resend_Click(object sender, EventArgs e)
        {
            try
            {
                // The last argument is false on the first send and true once a send has succeeded.
                // If generation throws, none of the steps below run, so the password step stays
                // hidden and the counter keeps its value.
                SecurityModuleWeb.GenerateNewPassword(
                            txt_Mobile.Text,
                            true, 
                            true, 
                            Convert.ToInt32(this.ViewState["Resend"]) == 1 ? true : false);
                this.ViewState["MobileNumber"] = txt_Mobile.Text;
                Btn_Login.Visible = true;
                span_Resend.InnerText = "إعادة ارسال ";
                txt_Password.Visible = true;
                this.ViewState["Resend"] = 1;
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('رقم الجوال الذي ادخلته غير صحيح');</script>");
                return;
            }
        }
    }
}
