/*
 * Lets an admin manage the attributes attached to each request type. On the first load it fills
 * the request type drop-down from RequestsController and the attribute type drop-down with a fixed
 * list. Choosing a request type binds the grid to that type's attributes. Edit loads an entity
 * into Session["request_Attribute"] and sets ViewState["_toUpdate"], and Save reads that flag to
 * choose between updating the session entity and adding a new one built from the form.
 * ClearControls resets both values. Delete is a soft delete that sets the status to false. After
 * each successful write the grid is rebound for the selected type.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;

namespace EmployeePortal.HR.Admin
{
    public partial class PG_Request_Attribute : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the entity that is built for an insert or loaded for a soft delete during the
        /// current request. Edits work on the copy kept in Session["request_Attribute"] instead.
        /// </summary>
        Request_Attribute request_Attribute;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both drop-downs are filled only on the first GET. On postbacks their items and
            // selection come back from view state, and refilling them would drop the user's
            // choice.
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
            // Runs the shared localization setup before the base implementation, so it is in place
            // before the rest of the page lifecycle.
            _PortalLocalization.InitializeCultureLocalization();
            base.InitializeCulture();
        }

        #endregion

        #region Public Variables
        /// <summary>
        /// ReqControl supplies the request types. _requestAttributesController reads, adds, updates
        /// and saves attributes, and every write in this page ends with its Save call.
        /// </summary>
        BusinessControllers.Controllers.RequestsController ReqControl = new BusinessControllers.Controllers.RequestsController();
        BusinessControllers.Controllers.RequestAttributesController _requestAttributesController = new BusinessControllers.Controllers.RequestAttributesController();
        #endregion

        #region Prviate Functions

        private void LoadFunctions()
        {
           
            FillDDlRequestTypes();
            FillDDlAttributesTypes();
        }

        /// <summary>
        /// Item 0 is the placeholder, and each "SelectedIndex &gt; 0" check in this page treats it
        /// as no choice. The types are stored by their text, which is why BindControls matches them
        /// back with FindByText.
        /// </summary>
        private void FillDDlAttributesTypes()
        {
            DropDownList_Attribute_Type.Items.Clear();
            DropDownList_Attribute_Type.Items.Add(new ListItem("-- اختر --"));
            DropDownList_Attribute_Type.Items.Add(new ListItem("Number"));
            DropDownList_Attribute_Type.Items.Add(new ListItem("Text"));
            DropDownList_Attribute_Type.Items.Add(new ListItem("Date"));
        }

        /// <summary>
        /// The selected value is later parsed with Convert.ToInt32 as a request type id when
        /// binding the grid and building the entity.
        /// </summary>
        private void FillDDlRequestTypes()
        {
            DropDownList_ReqType.DataSource = ReqControl.SelectRequestType();
            DropDownList_ReqType.DataBind();
        }
        /// <summary>
        /// BuildRequestAttribute must run first, because it copies the form into whichever entity
        /// the chosen branch then persists.
        /// </summary>
        private void SaveOrUpdateRequsetAttribute()
        {

            BuildRequestAttribute();
            // Convert.ToBoolean(null) returns false, so before any edit has set the flag, Save
            // takes the Add branch.
            if (Convert.ToBoolean(ViewState["_toUpdate"]))
            {

                try
                {

                    // Passes the session copy that BuildRequestAttribute has just refreshed from
                    // the form.
                    _requestAttributesController.Update((Request_Attribute)Session["request_Attribute"]);
                    _requestAttributesController.Save();
                    // The rebind and ClearControls run only after Save returns. An exception
                    // anywhere in this block, including the rebind, shows the catch branch's alert
                    // instead.
                    BindGrid(Convert.ToInt32(DropDownList_ReqType.SelectedValue));
                    ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), "alert", "alert('تم التعديل بنجاح');", true);
                    ClearControls();
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), "alert", "alert('حدث خطا اثناء التعديل');", true);
                }


            }
            else
            {
                try
                {
                    // Adds the instance that BuildRequestAttribute created from the form, because
                    // the Session slot was empty.
                    _requestAttributesController.Add(request_Attribute);
                    _requestAttributesController.Save();
                    BindGrid(Convert.ToInt32(DropDownList_ReqType.SelectedValue));
                    ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), "alert", "alert('تم الحفظ بنجاح');", true);
                    ClearControls();
                }
                catch (Exception exc)
                {
                    ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), "alert", "alert('حدث خطا اثناء الحفظ');", true);
                }
            }


        }

        /// <summary>
        /// Returns the form to "new" mode. Clearing both ViewState["_toUpdate"] and the Session
        /// entity is what sends the next Save down the Add path. Refilling the attribute types
        /// resets that list to its placeholder, and the request type stays selected so the grid
        /// still matches.
        /// </summary>
        private void ClearControls()
        {

            txtBox_Attrib_Name.Text = string.Empty;
            txt_LabelCaption.Text = string.Empty;
            FillDDlAttributesTypes();
            ViewState["_toUpdate"] = false;
            Session["request_Attribute"] = null;
        }


        /// <summary>
        /// The grid's PageIndex is left alone, so rebinding after a save or a page change keeps the
        /// current page.
        /// </summary>
        private void BindGrid(int? fKReqTypeID)
        {
            GridView_Requests_Attributes.DataSource = null;
            GridView_Requests_Attributes.DataSource = _requestAttributesController.SelectAllTrue(fKReqTypeID);
            GridView_Requests_Attributes.DataBind();
        }

        /// <summary>
        /// Writes the form either into the session entity being edited or into a new instance. A
        /// drop-down left on its placeholder does not overwrite anything, so an edited entity keeps
        /// its old type and request type id. Name, label and status are always copied.
        /// </summary>
        private void BuildRequestAttribute()
        {
            if (Session["request_Attribute"] == null)
            {
                request_Attribute = request_Attribute ?? new Request_Attribute();

                if (DropDownList_ReqType.SelectedIndex > 0)
                {
                    request_Attribute.FK_Req_Type_ID = Convert.ToInt32(DropDownList_ReqType.SelectedValue);
                }
                if (DropDownList_Attribute_Type.SelectedIndex > 0)
                {
                    request_Attribute.Req_Attrib_Type = DropDownList_Attribute_Type.SelectedItem.Text;
                }

                request_Attribute.Req_Attrib_Name = txtBox_Attrib_Name.Text;
                request_Attribute.Req_Attrib_Lable = txt_LabelCaption.Text;

                request_Attribute.Req_Attrib_Status = CheckBox_Status.Checked;

            }
            else
            {
                


                if (DropDownList_ReqType.SelectedIndex > 0)
                {
                    ((Request_Attribute)Session["request_Attribute"]).FK_Req_Type_ID = Convert.ToInt32(DropDownList_ReqType.SelectedValue);
                }

                if (DropDownList_Attribute_Type.SelectedIndex > 0)
                {
                    ((Request_Attribute)Session["request_Attribute"]).Req_Attrib_Type = DropDownList_Attribute_Type.SelectedItem.Text;
                }


                ((Request_Attribute)Session["request_Attribute"]).Req_Attrib_Name = txtBox_Attrib_Name.Text;
                ((Request_Attribute)Session["request_Attribute"]).Req_Attrib_Status = CheckBox_Status.Checked;
                ((Request_Attribute)Session["request_Attribute"]).Req_Attrib_Lable = txt_LabelCaption.Text;
            }

        }

        /// <summary>
        /// The link's CommandArgument carries the attribute id. A positive id is looked up, and the
        /// entity is kept in Session across postbacks until Save or New clears it.
        /// </summary>
        private void EditRequestAttribute(object sender)
        {
            LinkButton lnk = sender as LinkButton;
            long _id = Convert.ToInt64(lnk.CommandArgument);
            if (_id > 0)
            {

                Session["request_Attribute"] = _requestAttributesController.SelectByID(_id);
                if (Session["request_Attribute"] != null)
                {
                    BindControls();
                    

                }
            }
            ViewState["_toUpdate"] = true;

        }

        /// <summary>
        /// Fills the form from the session entity. If the stored type text matches none of the
        /// three items, the list stays cleared. The stored request type id must be one of the
        /// drop-down's values, because DropDownList rejects an unknown SelectedValue.
        /// </summary>
        private void BindControls()
        {
            txtBox_Attrib_Name.Text = ((Request_Attribute)Session["request_Attribute"]).Req_Attrib_Name;
            txt_LabelCaption.Text = ((Request_Attribute)Session["request_Attribute"]).Req_Attrib_Lable;
            DropDownList_Attribute_Type.ClearSelection();
            ListItem attributeTypeItem = DropDownList_Attribute_Type.Items.FindByText(((Request_Attribute)Session["request_Attribute"]).Req_Attrib_Type);
            if (attributeTypeItem != null)
            {
                attributeTypeItem.Selected = true;
            }
            DropDownList_ReqType.SelectedValue = Convert.ToString(((Request_Attribute)Session["request_Attribute"]).FK_Req_Type_ID);
        }

        /// <summary>
        /// Soft delete: the record stays stored with Req_Attrib_Status set to false, and the grid
        /// is refilled through SelectAllTrue.
        /// </summary>
        private void DeleteRequestAttribute(object sender)
        {
            LinkButton lnk = sender as LinkButton;
            long _id = Convert.ToInt64(lnk.CommandArgument);
            if (_id > 0)
            {
                request_Attribute = _requestAttributesController.SelectByID(_id);
                if (request_Attribute != null)
                {

                    request_Attribute.Req_Attrib_Status = false;
                    try
                    {
                        _requestAttributesController.Update(request_Attribute);
                        _requestAttributesController.Save();
                        BindGrid(Convert.ToInt32(DropDownList_ReqType.SelectedValue));
                        ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), "alert", "alert('تم الحذف بنجاح');", true);
                        // Also clears any edit in progress, so a later Save cannot update the
                        // entity through the Session slot.
                        ClearControls();
                    }
                    catch (Exception exc)
                    {
                        ScriptManager.RegisterClientScriptBlock(Page, Page.GetType(), "alert", "alert('حدث خطا اثناء الحذف');", true);
                    }
                }
            }
        }

        /// <summary>
        /// GridView does not page by itself when bound in code, so the new index is stored and the
        /// data is bound again.
        /// </summary>
        private void GridPaging(GridViewPageEventArgs e)
        {
            GridView_Requests_Attributes.PageIndex = e.NewPageIndex;
            BindGrid(Convert.ToInt32(DropDownList_ReqType.SelectedValue));
        }

        /// <summary>
        /// The placeholder selection empties the grid instead of querying with an id that is not a
        /// request type.
        /// </summary>
        private void DDLRequestTypeIndexChanged()
        {
            if (DropDownList_ReqType.SelectedIndex > 0)
            {
                BindGrid(Convert.ToInt32(DropDownList_ReqType.SelectedValue));
            }
            else
            {
                GridView_Requests_Attributes.DataSource = null;
                GridView_Requests_Attributes.DataBind();
            }
        }


        #endregion
        #region Controls Events

        /// <summary>
        /// Only resets the form; it does not touch the grid or the selected request type.
        /// </summary>
        protected void LinkButton_New_Click(object sender, EventArgs e)
        {
            ClearControls();
        }

        protected void LinkButton_Save_Click(object sender, EventArgs e)
        {
            SaveOrUpdateRequsetAttribute();
        }

        protected void LinkButton_Edit_Click(object sender, EventArgs e)
        {
            EditRequestAttribute(sender);
        }
        protected void LinkButton_Delete_Click(object sender, EventArgs e)
        {
            DeleteRequestAttribute(sender);
        }
        protected void GridView_Requests_Attributes_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            GridPaging(e);
        }

        protected void DropDownList_ReqType_SelectedIndexChanged(object sender, EventArgs e)
        {
            DDLRequestTypeIndexChanged();
        }
        #endregion

        #region Protected Controls
        protected UpdatePanel Updatepanel1;
        protected Label Label3;
        protected DropDownList DropDownList_ReqType;
        protected CompareValidator CompareValidator1;
        protected Label Label1;
        protected TextBox txtBox_Attrib_Name;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected Label Label5;
        protected TextBox txt_LabelCaption;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected Label Label4;
        protected DropDownList DropDownList_Attribute_Type;
        protected CompareValidator CompareValidator2;
        protected Label Label2;
        protected CheckBox CheckBox_Status;
        protected LinkButton LinkButton_New;
        protected LinkButton LinkButton_Save;
        protected GridView GridView_Requests_Attributes;

        #endregion

    }
}
