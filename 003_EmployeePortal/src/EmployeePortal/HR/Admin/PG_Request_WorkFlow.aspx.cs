/*
 * Maintains the ordered workflow steps of each request type. The grid shows the steps of the
 * chosen type, or a single placeholder row when there are none, so the footer used for inserting
 * still renders. While not in edit mode, row binding replaces the raw ids in the position, accept
 * and reject labels with names looked up through RequestFlowController. ViewState["edit"] and the
 * grid's EditIndex track inline editing together. Insert reads the footer and appends the step
 * after the highest order. Up and down swap the Req_WF_Order values of two adjacent grid rows, and
 * delete is a soft delete.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;

namespace EmployeePortal.HR.Admin
{
    public partial class PG_Request_WorkFlow : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the entity being inserted, updated, deleted or reordered within the current
        /// request.
        /// </summary>
        Request_WorkFlow request_WorkFlow;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadFunctions();
            }

        }

        #region Culture Localization

        readonly HRMS_CMS.PortalLocalization _PortalLocalization = new HRMS_CMS.PortalLocalization();

        /// <summary>
        /// overload InitializeCulture ( )
        /// </summary>
        protected override void InitializeCulture()
        {
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }
        #endregion

        #region Public Variables

        BusinessControllers.Controllers.RequestFlowController _requestFlowController = new BusinessControllers.Controllers.RequestFlowController();

        #endregion

        #region Properties
        /// <summary>
        /// Each read copies SessionData.Organization_ID into Session["Org_Id"] and returns it
        /// converted to long. The setter writes the same key, which the next read overwrites.
        /// </summary>
        public long? OrgId
        {
            get
            {
                Session["Org_Id"] = HRMS.Common.CommonClasses.SessionData.Organization_ID;
                return Convert.ToInt64(Session["Org_Id"]);;
            }
            set
            {
                Session["Org_Id"] = value;
            }
        }

        #endregion

        #region Prviate Functions

        private void LoadFunctions()
        {
            // Starts outside edit mode, so the first grid binds translate ids into names.
            ViewState["edit"] = false;
            BindDDls();
           
        }

        /// <summary>
        /// Values are Req_Type_ID and texts are Req_Type_Name. Other methods treat index 0 as no
        /// selection.
        /// </summary>
        private void BindDDls()
        {
            ddl_RequestType.DataSource = _requestFlowController.Select_RequestType_All();
            ddl_RequestType.DataValueField = "Req_Type_ID";
            ddl_RequestType.DataTextField = "Req_Type_Name";
            ddl_RequestType.DataBind();
        }

        /// <summary>
        /// Builds a one-row table with the grid's columns: every id is 0 and the step name is "No
        /// data". GridView renders no footer for an empty source, so this row keeps the insert
        /// footer reachable when a type has no steps yet.
        /// </summary>
        private DataTable makeRequestFlowTable()
        {

            DataTable dtb = new DataTable();
            DataColumn Dc_Req_WF_ID = new DataColumn("Req_WF_ID");
            Dc_Req_WF_ID.DataType = System.Type.GetType("System.Int64");
            dtb.Columns.Add(Dc_Req_WF_ID);
            DataColumn Dc_Req_Type_ID = new DataColumn("Req_Type_ID");
            Dc_Req_Type_ID.DataType = System.Type.GetType("System.Int64");
            dtb.Columns.Add(Dc_Req_Type_ID);
            DataColumn Dc_Req_WF_StepName = new DataColumn("Req_WF_StepName");
            Dc_Req_WF_StepName.DataType = System.Type.GetType("System.String");
            dtb.Columns.Add(Dc_Req_WF_StepName);
            DataColumn Dc_FK_Position_ID = new DataColumn("FK_Position_ID");
            Dc_FK_Position_ID.DataType = System.Type.GetType("System.Int64");
            dtb.Columns.Add(Dc_FK_Position_ID);
            DataColumn Dc_Req_WF_Accept = new DataColumn("Req_WF_Accept");
            Dc_Req_WF_Accept.DataType = System.Type.GetType("System.Int64");
            dtb.Columns.Add(Dc_Req_WF_Accept);
            DataColumn Dc_Req_WF_Reject = new DataColumn("Req_WF_Reject");
            Dc_Req_WF_Reject.DataType = System.Type.GetType("System.Int64");
            dtb.Columns.Add(Dc_Req_WF_Reject);

            // A zero id is the value that the checks in OnRowEditing, DeleteEntity, MoveUp and
            // MoveDown stop on, and the label translation shows zeros as blank.
            DataRow Dr_No_data = dtb.NewRow();
            Dr_No_data[0] = 0;//Req_WF_ID
            Dr_No_data[1] = 0;//Req_Type_ID
            Dr_No_data[2] = "No data";//Req_WF_StepName
            Dr_No_data[3] = 0;//FK_Position_ID
            Dr_No_data[4] = 0;//Req_WF_Accept
            Dr_No_data[5] = 0;//Req_WF_Reject


            dtb.Rows.Add(Dr_No_data);

            return dtb;
        }

        /// <summary>
        /// The labels first hold raw ids. "-1", "0" or empty become blank; any other value is
        /// looked up, so "12" in the accept label becomes the Req_WF_StepName of step 12. This
        /// costs one controller call per filled label per row.
        /// </summary>
        private void OnRowDataBound(GridViewRowEventArgs e)
        {
            // Skipped while ViewState["edit"] is true, so rows bound during inline editing keep
            // their raw values.
            if (e.Row.RowType == DataControlRowType.DataRow && !Convert.ToBoolean(ViewState["edit"]))
            {

                //lbl_PositionName
                if (((Label)e.Row.FindControl("lbl_PositionName")).Text == "-1" || ((Label)e.Row.FindControl("lbl_PositionName")).Text == "0" || ((Label)e.Row.FindControl("lbl_PositionName")).Text == string.Empty)
                {
                    ((Label)e.Row.FindControl("lbl_PositionName")).Text = string.Empty;
                }
                else
                {
                    ((Label)e.Row.FindControl("lbl_PositionName")).Text = _requestFlowController.Select_Position_ByID(Convert.ToInt64(((Label)e.Row.FindControl("lbl_PositionName")).Text)).Position_Name;
                }
                //lbl_ReqWFAccept
                if (((Label)e.Row.FindControl("lbl_ReqWFAccept")).Text == "-1" || ((Label)e.Row.FindControl("lbl_ReqWFAccept")).Text == string.Empty || ((Label)e.Row.FindControl("lbl_ReqWFAccept")).Text == "0")
                {
                    ((Label)e.Row.FindControl("lbl_ReqWFAccept")).Text = string.Empty;
                }
                else
                {
                    ((Label)e.Row.FindControl("lbl_ReqWFAccept")).Text = _requestFlowController.SelectByID(Convert.ToInt64(((Label)e.Row.FindControl("lbl_ReqWFAccept")).Text)).Req_WF_StepName;
                }
                //lbl_ReqWFReject
                if (((Label)e.Row.FindControl("lbl_ReqWFReject")).Text == "-1" || ((Label)e.Row.FindControl("lbl_ReqWFReject")).Text == "0" || ((Label)e.Row.FindControl("lbl_ReqWFReject")).Text == string.Empty)
                {
                    ((Label)e.Row.FindControl("lbl_ReqWFReject")).Text = string.Empty;
                }
                else
                {
                    ((Label)e.Row.FindControl("lbl_ReqWFReject")).Text = _requestFlowController.SelectByID(Convert.ToInt64(((Label)e.Row.FindControl("lbl_ReqWFReject")).Text)).Req_WF_StepName;
                }

            }
        }

        /// <summary>
        /// Must follow BuildEntity, which creates and fills request_WorkFlow.
        /// </summary>
        private void SaveEntity()
        {
            _requestFlowController.Add(request_WorkFlow);
            _requestFlowController.Save();
        }
        /// <summary>
        /// Reads the new step from the grid's footer controls. Accept and reject are set only for
        /// values above 0, so a "none" choice leaves their defaults, while the position is
        /// converted whatever its value.
        /// </summary>
        private void BuildEntity()
        {
           

            request_WorkFlow = request_WorkFlow ?? new Request_WorkFlow();

            request_WorkFlow.Req_WF_StepName = ((TextBox)GridView_RequestWorkFlow.FooterRow.FindControl("txt_newReqWFStepName")).Text;
            request_WorkFlow.FK_Position_ID = Convert.ToInt64(((DropDownList)GridView_RequestWorkFlow.FooterRow.FindControl("ddl_newPosition_ID")).SelectedValue);
            if (Convert.ToInt64(((DropDownList)GridView_RequestWorkFlow.FooterRow.FindControl("ddl_newReqWFAccept")).SelectedValue) > 0)
            {
                request_WorkFlow.Req_WF_Accept = Convert.ToInt64(((DropDownList)GridView_RequestWorkFlow.FooterRow.FindControl("ddl_newReqWFAccept")).SelectedValue);
            }
            if (Convert.ToInt64(((DropDownList)GridView_RequestWorkFlow.FooterRow.FindControl("ddl_newReqWFReject")).SelectedValue) > 0)
            {
                request_WorkFlow.Req_WF_Reject = Convert.ToInt64(((DropDownList)GridView_RequestWorkFlow.FooterRow.FindControl("ddl_newReqWFReject")).SelectedValue);
            }


            if (ddl_RequestType.SelectedIndex > 0)
            {
                request_WorkFlow.FK_Req_Type_ID = Convert.ToInt32(ddl_RequestType.SelectedValue);
            }

            // Enumerable.Max over nullable ints returns null for a type with no steps (or only
            // null orders), which gives order 1. With orders 1, 2 and 4 the new step gets 5.
            var req_maxorder = _requestFlowController.SelectAllByRequestTypeID(Convert.ToInt32(ddl_RequestType.SelectedValue)).Max(r => r.Req_WF_Order);

            if (req_maxorder == null)
                {
                request_WorkFlow.Req_WF_Order = 1;
                }
            else
                {

                request_WorkFlow.Req_WF_Order = req_maxorder + 1;
                }

            // New steps are always active. DeleteEntity clears this flag rather than removing the
            // row.
            request_WorkFlow.Req_WF_Status = true;
            
        }

        /// <summary>
        /// Queries the type's steps, then queries again to bind when there are any. An empty result
        /// binds the placeholder table instead.
        /// </summary>
        private void BindGrid(int? Id)
        {
            if (_requestFlowController.SelectAllByRequestTypeID(Id).Count == 0)
            {
                GridView_RequestWorkFlow.DataSource = makeRequestFlowTable();
                GridView_RequestWorkFlow.DataBind();
            }
            else
            {
                GridView_RequestWorkFlow.DataSource = _requestFlowController.SelectAllByRequestTypeID(Id);
                GridView_RequestWorkFlow.DataBind();
            }
        }


        /// <summary>
        /// The placeholder selection clears the grid entirely, footer included.
        /// </summary>
        private void RequestTypesIndexChanged()
        {
            if (ddl_RequestType.SelectedIndex > 0)
            {
                BindGrid(Convert.ToInt32(ddl_RequestType.SelectedValue));
            }
            else
            {
                GridView_RequestWorkFlow.DataSource = null;
                GridView_RequestWorkFlow.DataBind();
            }
        }

        /// <summary>
        /// The id comes from the link's CommandArgument. The placeholder row's 0 skips the update,
        /// but the grid is still rebound.
        /// </summary>
        private void DeleteEntity(object sender)
        {
            long id = Convert.ToInt64((sender as LinkButton).CommandArgument);
            if (id > 0)
            {
                request_WorkFlow = _requestFlowController.SelectByID(id);
                request_WorkFlow.Req_WF_Status = false;

                _requestFlowController.Update(request_WorkFlow);
                _requestFlowController.Save();

            }

            // Resetting the flag lets the rebind translate ids again.
            ViewState["edit"] = false;
            BindGrid(Convert.ToInt32(ddl_RequestType.SelectedValue));

        }

        /// <summary>
        /// The step id is read from the row's view-mode label. A 0 marks the placeholder row, which
        /// is left out of edit mode.
        /// </summary>
        private void OnRowEditing(GridViewEditEventArgs e)
        {

            ViewState["edit"] = true;
            Int64 Req_WF_ID = Convert.ToInt64(((Label)GridView_RequestWorkFlow.Rows[e.NewEditIndex].FindControl("lbl_Request_ID_View")).Text);
            if (Req_WF_ID == 0)
                {
                return;
                }
            else
                {
            GridView_RequestWorkFlow.EditIndex = e.NewEditIndex;
            // Rebinding with EditIndex set renders the edit template. Because the flag is true,
            // RowDataBound leaves the labels as raw ids.
            BindGrid(Convert.ToInt32(ddl_RequestType.SelectedValue));
    }
        }

        /// <summary>
        /// Reloads the stored step by the id in the edit template's label and copies the inputs
        /// onto it. The step name is always copied; the drop-downs and request type are copied only
        /// when above 0 or past the placeholder, so a "none" choice keeps the stored value.
        /// </summary>
        private void OnRowUpdating(GridViewUpdateEventArgs e)
        {
            Int64 lbl_Request_WF_ID_Edit = Convert.ToInt64(((Label)GridView_RequestWorkFlow.Rows[e.RowIndex].FindControl("lbl_Request_ID_Edit")).Text);

            request_WorkFlow = _requestFlowController.SelectByID(lbl_Request_WF_ID_Edit);

            request_WorkFlow.Req_WF_StepName = ((TextBox)GridView_RequestWorkFlow.Rows[e.RowIndex].FindControl("txt_ReqWFStepName")).Text;

            if (Convert.ToInt64(((DropDownList)GridView_RequestWorkFlow.Rows[e.RowIndex].FindControl("ddl_Position_ID")).SelectedValue) > 0)
            {
                request_WorkFlow.FK_Position_ID = Convert.ToInt64(((DropDownList)GridView_RequestWorkFlow.Rows[e.RowIndex].FindControl("ddl_Position_ID")).SelectedValue);
            }

            if (Convert.ToInt64(((DropDownList)GridView_RequestWorkFlow.Rows[e.RowIndex].FindControl("ddl_Req_WF_Accept")).SelectedValue) > 0)
            {
                request_WorkFlow.Req_WF_Accept = Convert.ToInt64(((DropDownList)GridView_RequestWorkFlow.Rows[e.RowIndex].FindControl("ddl_Req_WF_Accept")).SelectedValue);
            }

            if (Convert.ToInt64(((DropDownList)GridView_RequestWorkFlow.Rows[e.RowIndex].FindControl("ddl_Req_WF_Reject")).SelectedValue) > 0)
            {
                request_WorkFlow.Req_WF_Reject = Convert.ToInt64(((DropDownList)GridView_RequestWorkFlow.Rows[e.RowIndex].FindControl("ddl_Req_WF_Reject")).SelectedValue);
            }
            if (ddl_RequestType.SelectedIndex > 0)
            {
                request_WorkFlow.FK_Req_Type_ID = Convert.ToInt32(ddl_RequestType.SelectedValue);
            }

            _requestFlowController.Update(request_WorkFlow);
            _requestFlowController.Save();

            ViewState["edit"] = false;
            // EditIndex -1 takes the grid out of edit mode, and the flag reset lets the rebind
            // translate labels again.
            GridView_RequestWorkFlow.EditIndex = -1;
            BindGrid(Convert.ToInt32(ddl_RequestType.SelectedValue));
        }

        /// <summary>
        /// Discards the edit without saving and returns the grid to translated view mode.
        /// </summary>
        private void OnCancelEdit()
        {
            ViewState["edit"] = false;
            GridView_RequestWorkFlow.EditIndex = -1;
            BindGrid(Convert.ToInt32(ddl_RequestType.SelectedValue));
        }

        /// <summary>
        /// Swaps order with the step above, e.g. orders 3 and 1 become 1 and 3. Relies on the grid
        /// being sorted by order.
        /// </summary>
        private void MoveUp(object sender)
        {
            long _id = Convert.ToInt64(((LinkButton)sender).CommandArgument);
            if (_id>0)
            {
                // The button sits in a template cell, so its parent is the cell and the cell's
                // parent is the GridViewRow.
                GridViewRow row = (GridViewRow)((LinkButton)sender).Parent.Parent;
               
                // Rows are indexed from 0 on the current grid page, so index 0 has no row above
                // it.
                if(GridView_RequestWorkFlow.Rows[row.RowIndex].RowIndex == 0)
                {
                    


                    return; //First Row cant move up
                }
                          
                request_WorkFlow = _requestFlowController.SelectByID(_id);
                // The current order is kept before being overwritten so it can be given to the row
                // above. The two steps are saved in separate Save calls.
                int? order = request_WorkFlow.Req_WF_Order;
                // The step above is found through the id in its own Lbtn_Up CommandArgument.
                request_WorkFlow.Req_WF_Order = _requestFlowController.SelectByID(Convert.ToInt64(((LinkButton)GridView_RequestWorkFlow.Rows[row.RowIndex - 1].FindControl("Lbtn_Up")).CommandArgument)).Req_WF_Order;

                _requestFlowController.Update(request_WorkFlow);
                _requestFlowController.Save();


                GridViewRow AboveRow = GridView_RequestWorkFlow.Rows[row.RowIndex - 1]; //Above Row
                Int64 _aboveid = Convert.ToInt64(((LinkButton)AboveRow.FindControl("Lbtn_Up")).CommandArgument);
                request_WorkFlow = _requestFlowController.SelectByID(_aboveid);
                request_WorkFlow.Req_WF_Order = order;
                _requestFlowController.Update(request_WorkFlow);
                _requestFlowController.Save();

            }
            ViewState["edit"] = false;
            BindGrid(Convert.ToInt32(ddl_RequestType.SelectedValue));
        }

        /// <summary>
        /// Mirror of MoveUp: swaps order with the step below, e.g. orders 2 and 4 become 4 and 2.
        /// </summary>
        private void MoveDown(object sender)
        {
            long _id = Convert.ToInt64(((LinkButton)sender).CommandArgument);
            if (_id > 0)
            {
                GridViewRow row = (GridViewRow)((LinkButton)sender).Parent.Parent;

                // With 4 rows the last has RowIndex 3, and 3 + 1 equals Count, so nothing moves.
                if ((GridView_RequestWorkFlow.Rows.Count) == (GridView_RequestWorkFlow.Rows[row.RowIndex].RowIndex+1))
                {
                   

                    return; //Last Row cant move 
                }
                
                request_WorkFlow = _requestFlowController.SelectByID(_id);
                // Same two-save exchange as MoveUp, with the step below taken from its Lbtn_Down
                // CommandArgument.
                int? order = request_WorkFlow.Req_WF_Order;
                request_WorkFlow.Req_WF_Order = _requestFlowController.SelectByID(Convert.ToInt64(((LinkButton)GridView_RequestWorkFlow.Rows[row.RowIndex + 1].FindControl("Lbtn_Down")).CommandArgument)).Req_WF_Order;

                _requestFlowController.Update(request_WorkFlow);
                _requestFlowController.Save();


                GridViewRow BelowRow = GridView_RequestWorkFlow.Rows[row.RowIndex + 1]; //Below Row
                Int64 _Belowid = Convert.ToInt64(((LinkButton)BelowRow.FindControl("Lbtn_Down")).CommandArgument);
                request_WorkFlow = _requestFlowController.SelectByID(_Belowid);
                request_WorkFlow.Req_WF_Order = order;
                _requestFlowController.Update(request_WorkFlow);
                _requestFlowController.Save();

            }
            ViewState["edit"] = false;
            BindGrid(Convert.ToInt32(ddl_RequestType.SelectedValue));
        }
        #endregion

        #region Controls Events

        /// <summary>
        /// The order matters: BuildEntity fills request_WorkFlow from the footer, SaveEntity
        /// persists it, and the rebind shows the new step at the end.
        /// </summary>
        protected void LinkButton_Insert_Click(object sender, EventArgs e)
        {
            BuildEntity();
            SaveEntity();
            BindGrid(Convert.ToInt32(ddl_RequestType.SelectedValue));
            
        }
       
        /// <summary>
        /// Runs once per row while binding, including header and footer rows, which OnRowDataBound
        /// filters out by RowType.
        /// </summary>
        protected void GridView_RequestWorkFlow_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            OnRowDataBound(e);
        }

        protected void ddl_RequestType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            RequestTypesIndexChanged();
            


            
        }

        protected void LinkButton_delete_Click(object sender, EventArgs e)
        {
            DeleteEntity(sender);
        }

        protected void GridView_RequestWorkFlow_RowEditing(object sender, GridViewEditEventArgs e)
        {
            OnRowEditing(e);
            
        }

        protected void GridView_RequestWorkFlow_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            OnRowUpdating(e);
        }

        protected void GridView_RequestWorkFlow_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            OnCancelEdit();
        }

        /// <summary>
        /// Fires from the up link in a row template, so the sender is that row's LinkButton.
        /// </summary>
        protected void Lbtn_Up_Click(object sender, EventArgs e)
        {
            MoveUp(sender);
        }

        protected void Lbtn_Down_Click(object sender, EventArgs e)
        {
            MoveDown(sender);
        }

        #endregion

        #region Protected Controls
        protected UpdatePanel Updatepanel1;
        protected Label Label3;
        protected DropDownList ddl_RequestType;
        protected CompareValidator CompareValidator1;
        protected Label Label1;
        protected TextBox txtBox_Attrib_Name;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label Label4;
        protected DropDownList DropDownList_Attribute_Type;
        protected CompareValidator CompareValidator2;
        protected Label Label2;
        protected CheckBox CheckBox_Status;
        protected LinkButton LinkButton_New;
        protected LinkButton LinkButton_Save;
        protected GridView GridView_RequestWorkFlow;

        #endregion
    }
}
