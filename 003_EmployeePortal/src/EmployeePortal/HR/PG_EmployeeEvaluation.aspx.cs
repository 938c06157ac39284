/*
 * Lets a manager record, edit, soft-delete and print evaluations for employees listed from the
 * signed-in employee's session ID. View binds the questions for the chosen evaluation type and the
 * employee's past evaluations, and locks both dropdowns once real choices are made. Save inserts a
 * new evaluation with one option row per answered question, unless Edit has set
 * ViewState["ToUpdate"]. In that case Update rewrites the record held in ViewState["Eval_ID"],
 * using a "pk" attribute on each question's radio list to tell existing answers from new ones.
 * Cancel clears both ViewState keys and New clears ToUpdate. Every notification is chosen from the
 * CultureID value of the "Culture" cookie.
 */
using BusinessControllers;
using DataLayer;
using HRMS.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CommonClasses = HRMS.Common.CommonClasses;
using HRMS_CMS;

namespace EmployeePortal.HR
{
    public partial class PG_EmployeeEvaluation : System.Web.UI.Page

    {
        /// <summary>
        /// Used only by InitializeCulture, which runs early in the page life cycle, before
        /// Page_Load and any event handler.
        /// </summary>
        private readonly PortalLocalization _PortalLocalization = new PortalLocalization();

        protected override void InitializeCulture()
        {
            // The portal helper runs before the base step, so the culture it applies is already in
            // place when the base method finishes.
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }

        /// <summary>
        /// A new page object, and so new controllers, is made for every request. Each Add or Update
        /// call below is followed by Save on the same instance.
        /// </summary>
        EvaluationController evalController = new EvaluationController();
        EmployeeController empController = new EmployeeController();
        private Color DefaultColor;
        /// <summary>
        /// Holds the last question set bound by View or New. It is a plain property, so it is not
        /// carried across postbacks and is empty at the start of each request.
        /// </summary>
        private ICollection<Evaluation> Evaluation
        {
            get;
            set;
        }

        #region validation
        /// <summary>
        /// This Method for User Input Validation
        ///  If Error Will Return False Else True
        /// </summary>
        private bool ValidateEvaluation()
        {
            // Returns false at the first question with no answer, and true when every question is
            // answered or the list is empty. Only Update calls it; Save skips unanswered questions
            // instead.
            bool CheckState = true;
            foreach (DataListItem item in DataList_Questions.Items)
            {
                // Every item template must contain RadioButtonList_Opt, or the cast yields null
                // and the next line throws.
                var DropDownList_OptValue = item.FindControl("RadioButtonList_Opt") as RadioButtonList;
                  

                if (DropDownList_OptValue.SelectedItem == null)
                {
                    CheckState = false;
                    // The break ends the loop, so the true set in the else branch for earlier
                    // items never hides a later unanswered question.
                    break;

                  

                }
                else
                {
                    CheckState = true;
                }
            }
            
            
            return CheckState;

        }

        #endregion

        #region notification

        /// <summary>
        /// This Method for Notification to show the info
        /// </summary>
        private void ShowNotification(string title, string msg, CommonClasses.NotificationIcon icon = CommonClasses.NotificationIcon.Info)
        {
            // The enum member name is used for both icons; for example, Warning gives the icon
            // name "Warning".
            RadNotification1.TitleIcon = icon.ToString();
            RadNotification1.ContentIcon = icon.ToString();
            RadNotification1.Title = title;
            RadNotification1.Text = msg;
            RadNotification1.Show();
        }
        #endregion

        #region Methods
        /// <summary>
        /// This methode is for save all Employee evaluation 
        /// </summary>
        private void Save()
        {
            ///Take curture
            HttpCookie cookie = HttpContext.Current.Request.Cookies["Culture"];
            // Index 0 is the placeholder entry, so nothing is saved until a real type is picked.
            // CultureID "1" gives English text; "0", any other value or a missing cookie gives
            // Arabic.
            if (DropDownList_EvalType.SelectedIndex == 0)
                if (cookie != null)
                {

                    // Reads the CultureID subkey of the cookie. An absent subkey matches neither
                    // "1" nor "0" and falls through to the Arabic branch.
                    string Culture = System.Convert.ToString(cookie["CultureID"]);

                    if (Culture == "1")
                    {
                        ShowNotification("alert", "no evaluation type has been choosen", CommonClasses.NotificationIcon.Warning);
                        return;
                    }
                    else if (Culture == "0")
                    {
                        ShowNotification("تنبيه", "لم يتم اختيار نوع التقيييم", CommonClasses.NotificationIcon.Warning);
                        return;
                    }
                    else
                    {
                        ShowNotification("تنبيه", "لم يتم اختيار نوع التقيييم", CommonClasses.NotificationIcon.Warning);
                        return;
                    }


                }
                else
                {
                    ShowNotification("تنبيه", "لم يتم اختيار نوع التقيييم", CommonClasses.NotificationIcon.Warning);
                    return;
                }

            // New header row, marked active (status true) and dated now. Delete later sets the
            // status to false rather than removing the row. The employee and type IDs come from
            // the dropdown value fields Emp_ID and Eval_Type_ID.
            var evals = new Employee_Evaluation
            {
                Emp_Eval_Status = true,
                Emp_Eval_Date = System.DateTime.Now,
                FK_Emp_ID = Convert.ToInt64(DropDownList_Emp.SelectedValue),
                FK_Eval_Type_ID = Convert.ToInt64(DropDownList_EvalType.SelectedValue)

            };

            // Questions left unanswered are skipped, so a partly answered form still saves, with
            // fewer option rows.
            foreach (DataListItem item in DataList_Questions.Items)
            {
                var DropDownList_OptValue = item.FindControl("RadioButtonList_Opt") as RadioButtonList;


                if (!String.IsNullOrEmpty(DropDownList_OptValue.SelectedValue))
                {
                    // The selected value is the option's ID. The option record is fetched so its
                    // mark and question ID can be copied into the new row as they stand at save
                    // time.
                    var evopt = Convert.ToInt64(DropDownList_OptValue.SelectedValue);

                    var eval = evalController.GetEvaluationOptionByID(evopt);
                    evals.Employee_Evaluation_Options.Add(
                        new Employee_Evaluation_Options
                        {
                            FK_Eval_Opt_ID = eval.Eval_Opt_ID,
                            FK_Emp_Eval_ID = Convert.ToInt64(DropDownList_Emp.SelectedValue),
                            Eval_Opt_Mark = eval.Eval_Opt_Mark,
                            Emp_Eval_Opt_Status = true,
                            FK_Eval_ID = eval.FK_Eval_ID
                        });



                }

            }
            /// End  Database  Object Setting 

            evalController.AddEmployeeEvaluation(evals);
            // The option rows ride in the header's collection to AddEmployeeEvaluation, and a
            // single Save follows.
            evalController.Save();

            #region  Admin_Actions
            ///Take curture
            HttpCookie cookieAA = HttpContext.Current.Request.Cookies["Culture"];
            // Same choice as at the top of Save: "1" gives English, and any other value or a
            // missing cookie gives Arabic.
            if (cookieAA != null)
            {
                string CultureAA = System.Convert.ToString(cookieAA["CultureID"]);

                if (CultureAA == "1")
                {
                    ShowNotification("save", "Evaluation saved successfully", CommonClasses.NotificationIcon.Info);


                }
                else if (CultureAA == "0")
                {

                    ShowNotification("حفظ", "تم حفظ التقييم بنجاح", CommonClasses.NotificationIcon.Info);

                }
                else
                {
                    ShowNotification("حفظ", "تم حفظ التقييم بنجاح", CommonClasses.NotificationIcon.Info);

                }
            }
            else
            {
                ShowNotification("حفظ", "تم حفظ التقييم بنجاح", CommonClasses.NotificationIcon.Info);

            }
            #endregion
        }

        /// <summary>
        /// This method for fill Evaluations with evaluation type
        /// </summary>
        private void FillEvaluationsWithEvaluationType()
        {
            // Index 0 is treated as "no type chosen", so the question list is emptied rather than
            // bound.
            if (DropDownList_EvalType.SelectedIndex > 0)
            {
                // Loads the questions for the selected type; each item's Label_EvalID and radio
                // list are read later by Save, Update and Edit.
                var evalgrp = evalController.SelectByEvaltype(Convert.ToInt64(DropDownList_EvalType.SelectedValue));
                Evaluation = evalgrp;
                DataList_Questions.DataSource = Evaluation;
                DataList_Questions.DataBind();
            }
            else
            {
                DataList_Questions.DataSource = null;
                DataList_Questions.DataBind();
            }




            if (DropDownList_Emp.SelectedIndex > 0)
            {
                GridView_EmployeeEvaluation.DataSource = null;
                // The grid lists this employee's stored evaluations; its buttons carry an
                // evaluation ID as CommandArgument for Edit, Delete and Print.
                GridView_EmployeeEvaluation.DataSource = evalController.SelectEmployeeEvaluationByEmpId(Convert.ToInt64(DropDownList_Emp.SelectedValue));
                GridView_EmployeeEvaluation.DataBind();
            }
            else
            {
                GridView_EmployeeEvaluation.DataSource = null;
                GridView_EmployeeEvaluation.DataBind();
            }

            // Rebinding drops any edit in progress, so after View, Save or Update the next Save
            // goes down the insert path.
            ViewState["Eval_ID"] = false;
            ViewState["ToUpdate"] = false;


            // A dropdown stays locked once a real choice is made, so the bound questions keep
            // matching the chosen employee and type until Cancel, New or Update unlocks it.
            if (DropDownList_Emp.SelectedIndex == 0)
            {
                DropDownList_Emp.Enabled = true;
            }
            else
            {
                DropDownList_Emp.Enabled = false;

            }


            if (DropDownList_EvalType.SelectedIndex == 0)
            {
                DropDownList_EvalType.Enabled = true;
            }
            else
            {
                DropDownList_EvalType.Enabled = false;

            }

            // The Save button shows only when at least one question is bound.
            LinkButton_Save.Visible = DataList_Questions.Items.Count > 0;


        }


        #endregion

        #region Events

        /// <summary>
        /// This Method for Page Load 
        /// </summary>
        private void LoadFunction()
        {
            // Runs on every request, using the question count as it stands when Page_Load runs.
            LinkButton_Save.Visible = DataList_Questions.Items.Count > 0;

            // Only the first request fills both dropdowns and hides Cancel; postbacks keep their
            // selections.
            if (!IsPostBack)
            {

                LinkButton_Cancel.Visible = false;


                ///Filling DropDownList_EvalType
                FillDropDownList_EvalType();

                //  Filling DropDownList_Emp

                FillDropDownList_Emp();


                // False, not null, is the "no evaluation" marker here and in Fill and Cancel.
                ViewState["Eval_ID"] = false;





            }



        }
        /// <summary>
        /// This method for Fill Drop Down Lists
        /// </summary>
        private void FillDropDownList_Emp()
        {
            DropDownList_Emp.DataSource = null;
            // Lists employees for the employee ID in session data. Emp_ID is the value that Save
            // and View convert to long.
            DropDownList_Emp.DataSource = empController.SelectEmpsForDirectManagerDDl(Convert.ToInt64(CommonClasses.SessionData.Employee_ID));
            DropDownList_Emp.DataTextField = "Emp_Name";
            DropDownList_Emp.DataValueField = "Emp_ID";
            DropDownList_Emp.DataBind();
        }

        private void FillDropDownList_EvalType()
        {
            DropDownList_EvalType.DataSource = null;
            // Code elsewhere reads index 0 of this list as "nothing chosen".
            DropDownList_EvalType.DataSource = evalController.SelectAllEvaluation_Type();
            DropDownList_EvalType.DataTextField = "Eval_Type_Name";
            DropDownList_EvalType.DataValueField = "Eval_Type_ID";
            DropDownList_EvalType.DataBind();
        }
        private void DeleteEmployeeEvaluation(object sender)
        {

            // The grid's Delete button carries the evaluation ID in its CommandArgument.
            var btn = sender as LinkButton;

            // The lookup runs before the try, so only the update and save are covered by the error
            // notification.
            var evals = evalController.SelectEmployeeEvaluationById(Convert.ToInt64(btn.CommandArgument));

            // Soft delete: the row stays and only its status flag changes.
            evals.Emp_Eval_Status = false;
            //delete  evaluation
            try
            {
                evalController.UpdateEmployeeEvaluation(evals);
                evalController.Save();


                #region  Admin_Actions
                ///Take curture
                HttpCookie cookieAA = HttpContext.Current.Request.Cookies["Culture"];
                if (cookieAA != null)
                {
                    string CultureAA = System.Convert.ToString(cookieAA["CultureID"]);

                    if (CultureAA == "1")
                    {
                        ShowNotification("Delete", "Deleted successfully", CommonClasses.NotificationIcon.Info);


                    }
                    else if (CultureAA == "0")
                    {

                        ShowNotification("حذف", "تم الحذف بنجاح", CommonClasses.NotificationIcon.Info);

                    }
                    else
                    {
                        ShowNotification("حذف", "تم الحذف بنجاح", CommonClasses.NotificationIcon.Info);

                    }
                }
                else
                {
                    ShowNotification("حذف", "تم الحذف بنجاح", CommonClasses.NotificationIcon.Info);

                }
                #endregion

                // Rebinds the grid and questions from the current dropdowns, which also clears the
                // edit state.
                FillEvaluationsWithEvaluationType();

            }
            catch (Exception ex)
            {
                /////Take curture
                HttpCookie cookieAA = HttpContext.Current.Request.Cookies["Culture"];
                if (cookieAA != null)
                {
                    string CultureAA = System.Convert.ToString(cookieAA["CultureID"]);

                    if (CultureAA == "1")
                    {
                        ShowNotification("error", "error during save", CommonClasses.NotificationIcon.Error);


                    }
                    else if (CultureAA == "0")
                    {

                        ShowNotification("خطا", "حدث خطا اثناء الحذف", CommonClasses.NotificationIcon.Error);

                    }
                    else
                    {
                        ShowNotification("خطا", "حدث خطا اثناء الحذف", CommonClasses.NotificationIcon.Error);

                    }
                }
                else
                {
                    ShowNotification("خطا", "حدث خطا اثناء الحذف", CommonClasses.NotificationIcon.Error);

                }
            }
        }


        #endregion

        #region Buttons Events

        protected void Page_Load(object sender, EventArgs e)
        {

            LoadFunction();






        }

        protected void LinkButton_Save_Click(object sender, EventArgs e)
        {
            // ToUpdate is set only by Edit; every other path that touches it stores false.
            if (Convert.ToBoolean(ViewState["ToUpdate"]))
            {
                Update();
                // Rebinding after either path refreshes the grid and resets Eval_ID and ToUpdate
                // to false.
                FillEvaluationsWithEvaluationType();
            }
            else
            {
                Save();
                FillEvaluationsWithEvaluationType();

            }
        }

        private void Update()
        {
            // When an answer is missing, Update returns without a notification. Eval_ID is rarely
            // null, since other paths store false, so the guard leans on ToUpdate being true only
            // after Edit stored a real ID.
            if (ValidateEvaluation() == true && ViewState["Eval_ID"] != null)
            {
                try
                {

                    // The header is reloaded and re-dated to now; its employee and type are left
                    // as they were.
                    var evals = evalController.SelectEmployeeEvaluationById(Convert.ToInt64(ViewState["Eval_ID"]));
                    evals.Emp_Eval_Date = System.DateTime.Now;
                    foreach (DataListItem item in DataList_Questions.Items)
                    {
                        var DropDownList_OptValue = item.FindControl("RadioButtonList_Opt") as RadioButtonList;
                        Convert.ToInt64(DropDownList_OptValue.SelectedValue);
                        // Edit writes "pk" only for questions that already have a stored answer. A
                        // missing attribute converts to 0, which picks the insert branch below.
                        var Employee_Eval_Options = evalController.SelectEmployeeEvaluationOptionsByID(Convert.ToInt64(DropDownList_OptValue.Attributes["pk"]));


                        if (Convert.ToInt64(DropDownList_OptValue.Attributes["pk"]) != 0)
                        {
                            if (Employee_Eval_Options != null)
                            {

                                Employee_Eval_Options.FK_Eval_Opt_ID = Convert.ToInt64(DropDownList_OptValue.SelectedValue);
                                // The mark is fetched again for the newly chosen option, so a
                                // changed answer also changes its mark.
                                Employee_Eval_Options.Eval_Opt_Mark = evalController.SelectEvalOptionbyID(Employee_Eval_Options.FK_Eval_Opt_ID).Eval_Opt_Mark;
                                evalController.UpdateEmployeeEvaluationOption(Employee_Eval_Options);
                                // Each changed answer is saved as soon as it is updated, not
                                // batched with the header.
                                evalController.Save();
                            }
                        }
                        else
                        {

                            // A question answered for the first time in this edit gets a new row
                            // tied to the header's collection.
                            var empopt = new Employee_Evaluation_Options();

                            empopt.FK_Eval_Opt_ID = Convert.ToInt64(DropDownList_OptValue.SelectedValue);
                            empopt.FK_Emp_Eval_ID = Convert.ToInt64(evals.FK_Emp_ID);
                            empopt.Eval_Opt_Mark = evalController.SelectEvalOptionbyID(Convert.ToInt64(DropDownList_OptValue.SelectedValue)).Eval_Opt_Mark;
                            empopt.Emp_Eval_Opt_Status = true;
                            var FK_Eval_ID = item.FindControl("Label_EvalID") as Label;
                            // The question ID comes from the hidden label in the item, since no
                            // stored row exists to copy it from.
                            empopt.FK_Eval_ID = Convert.ToInt64(FK_Eval_ID.Text);

                            evals.Employee_Evaluation_Options.Add(empopt);
                            evalController.Save();
                        }



                    }

                    evalController.UpdateEmployeeEvaluation(evals);
                    // Header changes, including the new date and any added rows, are saved last.
                    evalController.Save();

                    #region  Admin_Actions
                    ///Take curture
                    HttpCookie cookieAA = HttpContext.Current.Request.Cookies["Culture"];
                    if (cookieAA != null)
                    {
                        string CultureAA = System.Convert.ToString(cookieAA["CultureID"]);

                        if (CultureAA == "1")
                        {
                            ShowNotification("Update", "updated successfully ", CommonClasses.NotificationIcon.Info);


                        }
                        else if (CultureAA == "0")
                        {

                            ShowNotification("تعديل", "تم التعديل بنجاح ", CommonClasses.NotificationIcon.Info);

                        }
                        else
                        {
                            ShowNotification("تعديل", "تم التعديل بنجاح ", CommonClasses.NotificationIcon.Info);

                        }
                    }
                    else
                    {
                        ShowNotification("تعديل", "تم التعديل بنجاح ", CommonClasses.NotificationIcon.Info);

                    }
                    #endregion

                    DropDownList_Emp.Enabled = true;
                    DropDownList_EvalType.Enabled = true;
                    // Fill relocks any dropdown that has a real choice, which is why both are
                    // unlocked again below.
                    FillEvaluationsWithEvaluationType();

                }
                catch (Exception ex)
                {
                    /////Take curture
                    HttpCookie cookieAA = HttpContext.Current.Request.Cookies["Culture"];
                    if (cookieAA != null)
                    {
                        string CultureAA = System.Convert.ToString(cookieAA["CultureID"]);

                        if (CultureAA == "1")
                        {
                            ShowNotification("error", "error during update", CommonClasses.NotificationIcon.Error);


                        }
                        else if (CultureAA == "0")
                        {

                            ShowNotification("خطا", "حدث خطا اثناء التعديل", CommonClasses.NotificationIcon.Error);

                        }
                        else
                        {
                            ShowNotification("خطا", "حدث خطا اثناء التعديل", CommonClasses.NotificationIcon.Error);

                        }
                    }
                    else
                    {
                        ShowNotification("خطا", "حدث خطا اثناء التعديل", CommonClasses.NotificationIcon.Error);

                    }
                }
                // Both dropdowns end enabled after any Update that passed validation, whether it
                // succeeded or failed.
                DropDownList_EvalType.Enabled = true;
                DropDownList_Emp.Enabled = true;

            }
        }

        protected void LinkButton_View_Click(object sender, EventArgs e)
        {



            // Binds from the current dropdown choices; with no employee or type chosen, the grid
            // or list is simply emptied.
            FillEvaluationsWithEvaluationType();


        }

        protected void LinkButton_delete_Click(object sender, EventArgs e)
        {
            DeleteEmployeeEvaluation(sender);
        }

        protected void LinkButton_Edit_Click(object sender, EventArgs e)
        {
            Edit(sender);
        }
        /// <summary>
        /// Enters edit mode for one evaluation. It binds questions from the stored evaluation's
        /// type, which may differ from the dropdown's, and preselects the stored answers. The grid
        /// is left as it is.
        /// </summary>
        private void Edit(object sender)
        {

            LinkButton_Cancel.Visible = true;

            DropDownList_Emp.Enabled = false;

            DropDownList_EvalType.Enabled = false;

            var LB = sender as LinkButton;


            // Fetches the evaluation by the button's ID, takes its type, and loads that type's
            // questions.
            var EvalGrp = evalController.SelectByEvaltype(Convert.ToInt64(evalController.SelectEmployeeEvaluationById(Convert.ToInt64(LB.CommandArgument)).FK_Eval_Type_ID));
            // Stored for Update, which reloads the header by this ID.
            ViewState["Eval_ID"] = Convert.ToInt64(LB.CommandArgument);
            DataList_Questions.DataSource = null;
            DataList_Questions.DataSource = EvalGrp;
            DataList_Questions.DataBind();

            foreach (DataListItem item in DataList_Questions.Items)
            {
                var DropDownList_OptValue = item.FindControl("RadioButtonList_Opt") as RadioButtonList;
                var FK_Eval_ID = item.FindControl("Label_EvalID") as Label;
                long pk = 0;
                string emp_eval_opt_id;
                try
                {
                    // The lookup goes by question ID within the evaluation being edited. When nothing is
                    // stored for a question the call throws and is caught, the question is left unselected
                    // and pk stays 0, so Update inserts a new answer for it.
                    emp_eval_opt_id = Convert.ToString(evalController.Select_FKEvalOptID_by_FKEvalID(Convert.ToInt64(FK_Eval_ID.Text), Convert.ToInt64(ViewState["Eval_ID"])).FK_Eval_Opt_ID);
                    // The same lookup is repeated to get the stored answer row's ID, which Update
                    // needs to edit that row.
                    pk = evalController.Select_FKEvalOptID_by_FKEvalID(Convert.ToInt64(FK_Eval_ID.Text), Convert.ToInt64(ViewState["Eval_ID"])).Emp_Eval_Opt_ID;
                }
                catch (Exception ex)
                {
                    emp_eval_opt_id = null;
                }


                if (emp_eval_opt_id != null)
                {
                    // Preselects the stored option so an unchanged answer is saved as it was.
                    DropDownList_OptValue.SelectedValue = Convert.ToString(emp_eval_opt_id);

                    // Kept on the control for Update. Questions with no stored answer get no
                    // attribute and are inserted there.
                    DropDownList_OptValue.Attributes.Add("pk", pk.ToString());


                }



            }

            // Sends the next Save click to Update instead of inserting a new evaluation.
            ViewState["ToUpdate"] = true;




        }

        protected void LinkButton_Cancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }

        /// <summary>
        /// Returns the page to its starting state: both lists emptied, both dropdowns unlocked at
        /// index 0 and refilled, and both ViewState keys set to false.
        /// </summary>
        private void Cancel()
        {
            GridView_EmployeeEvaluation.DataSource = null;
            GridView_EmployeeEvaluation.DataBind();
            DataList_Questions.DataSource = null;
            DataList_Questions.DataBind();
            DropDownList_Emp.Enabled = true;
            DropDownList_Emp.SelectedIndex = 0;
            DropDownList_EvalType.Enabled = true;
            DropDownList_EvalType.SelectedIndex = 0;

            FillDropDownList_EvalType();
            FillDropDownList_Emp();
            ViewState["Eval_ID"] = false;
            ViewState["ToUpdate"] = false;

        }

        protected void LinkButton_Print_Click(object sender, EventArgs e)
        {

            var button = sender as LinkButton;
            // The grid's Print button carries the evaluation ID in its CommandArgument.
            this.ViewState["EmpEvalID"] = button.CommandArgument;
            var Ds_Emp_Evalutaion = new EmployeePortal.Reports.RPT_EmployeeEvaluation();
            // The report's OrgName parameter takes the organization ID from session data.
            Ds_Emp_Evalutaion.OrgName.Value = CommonClasses.SessionData.Organization_ID;
            if (this.ViewState["EmpEvalID"] != null)
            {
                Ds_Emp_Evalutaion.DataSource = evalController.SelectEmployeeEvaluationById_RPT(Convert.ToInt64(this.ViewState["EmpEvalID"]));
            }



            // The report object reaches the viewer page through Session["Report"]; the redirect
            // passes only the page path, a window name and window features.
            Session["Report"] = Ds_Emp_Evalutaion;

            ResponseHelper.Redirect("~/Reports/PG_ReportViewer.aspx", "mywindow",
                  "menubar=1,resizable=1,width=750,height=550,scrollBars=1");

        }
        #endregion
    
        protected void LinkButton_New_Click(object sender, EventArgs e)
        {
            // Resets the page for a fresh entry: grid cleared, dropdowns unlocked at index 0, and
            // Cancel hidden.
            LinkButton_Cancel.Visible = false;
            GridView_EmployeeEvaluation.DataSource = null;
            GridView_EmployeeEvaluation.DataBind();
            DropDownList_Emp.SelectedIndex = 0;
            DropDownList_EvalType.SelectedIndex = 0;

            DropDownList_Emp.Enabled = true;

            DropDownList_EvalType.Enabled = true;
            // Clearing ToUpdate sends the next Save down the insert path; Eval_ID is left as it is
            // and is read only by Update.
            ViewState["ToUpdate"] = false;



            if (DropDownList_EvalType.SelectedIndex > 0)
            {
                var EvalGrp = evalController.SelectByEvaltype(Convert.ToInt64(DropDownList_EvalType.SelectedValue));
                Evaluation = EvalGrp;
                DataList_Questions.DataSource = Evaluation;
                DataList_Questions.DataBind();
                return;
            }
            else
            {
                // With the question list empty, the line below hides the Save button.
                DataList_Questions.DataSource = null;
                DataList_Questions.DataBind();
            }


            LinkButton_Save.Visible = DataList_Questions.Items.Count > 0;

        }
    }
}
