/*
 * Reads the branches of the organization held in session data through one entity context, which
 * Dispose releases.
 */
using System.Collections.Generic;
using System.Linq;
using SecurityDataLayer;

namespace BusinessController
{
    public class DomainsController : System.IDisposable
    {
        SecurityEntities context = new SecurityEntities();


        /// <summary>
        /// Get All Branches AccordingTo this Org
        /// </summary>
        public List<Branch> GetBranchesByOrgID()
        {
            // The organization id is read at each call, so a changed session value changes the
            // result.
            return context.Branches.Where(b => b.FK_Org_ID == HRMS.Common.CommonClasses.SessionData.Organization_ID).ToList();
        }

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
