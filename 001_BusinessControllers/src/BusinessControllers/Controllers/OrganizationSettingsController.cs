using DataLayer;
using System.Linq;

namespace BusinessControllers.Controllers
{
    /// <summary>
    /// The branch settings, also read for a given branch.
    /// </summary>
    public class OrganizationSettingsController : BranchSettingsController
    {
        public Branch_Setting SelectByID(long id, long branchID)
        {
            using (var context = new HRMSNewEntities())
                return context.Branch_Setting.FirstOrDefault(a => a.FK_Sett_ID == id && a.FK_Branch_ID == branchID);
        }
    }
}
