/*
 * Handles sign-in to the employee portal. It localizes the form from the Culture cookie, checks
 * credentials through SecurityModuleWeb, and admits only users linked to an employee record. A
 * successful login fills SessionData, writes the Culture cookie from the language dropdown and
 * sets Session["UserIsEmp"] to true. Page_Load then uses that flag to send users who are already
 * signed in past the form. In the cookie, CultureID "0" pairs with the ar option and "1" with en.
 */
namespace EmployeePortal.AdminCP
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using SecurityModule;
    using BusinessControllers;
    using DataLayer;
    using HRMS.Common;
    using HRMS.Common.CommonClasses;
    using System.Web.UI.HtmlControls;

    public partial class Login : System.Web.UI.Page
    {
        private SecurityModuleWeb _module;

        protected void Page_init(object sender, EventArgs e)
        {

        }

        protected void Page_Load(object sender, EventArgs e) 
        {
            // Runs only on the first request. A missing cookie, or a CultureID other than "0" or
            // "1", leaves the dropdown and the placeholders as the markup sets them.
            if (!Page.IsPostBack)
            { 
                HttpCookie keyCookieLang = Request.Cookies[ "Culture" ];
                if (keyCookieLang != null)
                {
                    if (keyCookieLang[ "CultureID" ] == "0")
                    {
                        DropDownList_lang.SelectedValue = "ar";
                        TextBox_Username.Attributes.Add("placeholder", "اسم المستخدم");
                        TextBox_Password.Attributes.Add("placeholder", "كلمة المرور");
                    }
                    else if (keyCookieLang[ "CultureID" ] == "1")
                    {
                        DropDownList_lang.SelectedValue = "en";
                        TextBox_Username.Attributes.Add("placeholder", "Username");
                        TextBox_Password.Attributes.Add("placeholder", "Password");
                    }
                }
            }

            // Runs on every request, postbacks included. A user who logged in but is not an
            // employee also has a CurrentUser, so the flag is needed. The as-cast yields null when
            // the key is missing, which also fails the check.
            if (SecurityModuleWeb.CurrentUser != null && (Session[ "UserIsEmp" ] as bool?) == true)
            {
                Response.Redirect("~/HR/PG_EmployeeProfile.aspx");
            }
        }

        protected void Button_Login_Click(object sender, EventArgs e)
        {
            // Set before the module is created and Login is called, so credentials are checked
            // against the HrPortal application ID. The Multi_Login page uses EServicePortal
            // instead.
            SecurityModuleWeb.ApplicationID = (int) eSecurityModulesByRespondentCode.HrPortal;
            
            
            // Create an instance of security module for database changes only.
            _module = new SecurityModuleWeb();
            bool isLogged = _module.Login(TextBox_Username.Text, TextBox_Password.Text, true);

            if (isLogged)
            {
                //check the Emp with Same Security User ID
                //if not found Display error Msg
                //Error saying User is Not Employee So Can't Login to ESV Portal
                EmployeeController contrE = new EmployeeController();

                // Uses the user ID that Login has just established; a null result means the user
                // is not an employee.
                Employee emp = contrE.SelectBySecurityUserID(SecurityModuleWeb.CurrentUser.UserID);


                //if the user isn't an employee, obviously he can't login to ESV portal.
                if (emp == null)
                {
                    // Storing false keeps the Page_Load redirect from firing, even though
                    // CurrentUser is now set.
                    Session["UserIsEmp"] = false;
                    lbl_Msg.Visible = true;

                    // Without the cookie, or with an unknown CultureID, lbl_Msg keeps its markup
                    // text.
                    HttpCookie keyCookieLang = Request.Cookies["Culture"];
                    if (keyCookieLang != null)
                    {
                        if (keyCookieLang["CultureID"] == "0")
                        {
                            lbl_Msg.Text = "عفواَ، غير مسموح لهذا المستخدم بالدخول لأنه ليس موظف !";
                        }
                        else if (keyCookieLang["CultureID"] == "1")
                        {
                            lbl_Msg.Text = "Sorry, This User Can't Access E-Service Portal, Because This User isn't an Employee";
                        }
                    }
                    TextBox_Username.Text = "";
                    TextBox_Password.Text = "";
                    return;
                }

                // Copied into SessionData before the redirect, because Response.Redirect ends the
                // request and nothing after it runs.
                SessionData.Branch_ID = SecurityModuleWeb.CurrentUser.UserBranch.Branch_ID;
                SessionData.Organization_ID = SecurityModuleWeb.CurrentUser.UserBranch.FK_Org_ID;
                SessionData.Organization_Name = SecurityModuleWeb.CurrentUser.UserBranch.Organization.Org_Name;
                //to avoid identty exception we saved the emp ID in the current session
                SessionData.Employee_ID = emp.Emp_ID;
              
                // Saves the chosen language first. The flag is then set to true before
                // redirecting, so later requests to this page skip the form.
                SetCookie();
                Session["UserIsEmp"] = true;
                Response.Redirect("~/HR/PG_EmployeeProfile.aspx");
            }
            else
            {
                lbl_Msg.Visible = true;
               
                HttpCookie keyCookieLang = Request.Cookies["Culture"];
                if (keyCookieLang != null)
                {
                    if (keyCookieLang["CultureID"] == "0")
                    {
                        lbl_Msg.Text = "بيانات دخول غير صحيحة !";
                    }
                    else if (keyCookieLang["CultureID"] == "1")
                    {
                        lbl_Msg.Text = "Wrong login data. please double check your login data !";
                    }
                }
                TextBox_Username.Text = "";
                TextBox_Password.Text = "";
            }
        }

        /// <summary>
        /// Maps "en" to CultureID "1" and "ar" to "0"; any other value also gives "1". Each branch
        /// adds a fresh Culture cookie that expires 30 days from now.
        /// </summary>
        private void SetCookie()
        {
            HttpCookie cookie;
            if (DropDownList_lang.SelectedValue == "en")
            {
                cookie = new HttpCookie("Culture");
                cookie["CultureID"] = "1";
                cookie.Expires = DateTime.Now.AddDays(30);
                Response.Cookies.Add(cookie);
            }
            else if (DropDownList_lang.SelectedValue == "ar")
            {
                cookie = new HttpCookie("Culture");
                cookie["CultureID"] = "0";
                cookie.Expires = DateTime.Now.AddDays(30);
                Response.Cookies.Add(cookie);
            }
            else
            {
                cookie = new HttpCookie("Culture");
                cookie["CultureID"] = "1";
                cookie.Expires = DateTime.Now.AddDays(30);
                Response.Cookies.Add(cookie);
            }
        }

        protected void DropDownList_lang_SelectedIndexChanged(object sender, EventArgs e)
        {
            HttpCookie cookie = new HttpCookie("Culture");
            switch (DropDownList_lang.SelectedValue)
            {
                case "ar":
                    cookie["CultureID"] = "0";
                    break;
                case "en":
                    cookie["CultureID"] = "1";

                    break;
                default:
                    cookie["CultureID"] = "1";
                    break;
            }
            //Updateing the language of the of login layout page.
            cookie.Expires = DateTime.Now.AddDays(30);
            Response.Cookies.Add(cookie);
            // Redirecting to the same URL turns the postback into a fresh GET that carries the new
            // cookie. Page_Load's first-request branch then applies the new language.
            Response.Redirect(Request.Url.AbsoluteUri);
        }   
    }
}
