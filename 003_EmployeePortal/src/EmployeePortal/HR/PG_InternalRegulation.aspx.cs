/*
 * Shows the internal regulation text stored in the branch setting whose FK_Sett_ID is 27, loading
 * it only on the first GET.
 */
using BusinessControllers.Controllers;
using DataLayer;
using System;
using System.Linq;
using System.Collections.Generic;

namespace EmployeePortal.HR
{
    public partial class PG_InternalRegulation : System.Web.UI.Page
    {

        BranchSettingsController _BranchSettingsController = new BranchSettingsController();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                GetInternalRegulation();
            }
        }

        private void GetInternalRegulation()
        {
            // All branch settings are loaded and filtered in memory. When the collection is null
            // or empty, or no setting 27 exists, the div is left as the markup defines it.
            ICollection<Branch_Setting> _collection = _BranchSettingsController.SelectAll();

            if (_collection != null)
            {
                if (_collection.Count > 0)
                {
                    Branch_Setting _Branch_Setting = _collection.Where(i => i.FK_Sett_ID == 27).FirstOrDefault();

                    if (_Branch_Setting != null)
                    {
                        if (!string.IsNullOrEmpty(_Branch_Setting.Branch_Sett_Value))
                        {
                            string Data = _Branch_Setting.Branch_Sett_Value.ToString();

                            if (!string.IsNullOrEmpty(Data))
                            {
                                // InnerHtml inserts the stored value as unencoded markup, so HTML
                                // kept in the setting is rendered.
                                divInternalRegulation.InnerHtml = Data;
                            }
                            else
                            {
                                divInternalRegulation.InnerText = "No Data Found !";
                            }
                        }
                        else
                        {
                            // InnerText is used here, so the message is HTML-encoded.
                            divInternalRegulation.InnerText = "No Data Found !";
                        }
                    }
                }
            }
        }
    }
}
