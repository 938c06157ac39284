/*
 * Reads configuration rows for one organization. The generic controller members Add, SelectAll and
 * SelectByID throw NotSupportedException, while Update always returns true and Save writes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SecurityDataLayer;

namespace SecurityBusinessControllers
{
    public class ConfigrationController : BusinessController.Controller<Cofigration>, BusinessController.IController<Cofigration>, IDisposable
    {
        SecurityEntities context = new SecurityEntities();

        
        public void Dispose()
        {
        }
        /// <summary>
        /// Runs the query at once and returns every configuration row for the organization, or an
        /// empty list when it has none.
        /// </summary>
        public System.Collections.Generic.ICollection<Organization_Cofigration> getConfigValue(long orgid)
        {
            return context.Organization_Cofigration.Where(c => c.Fk_Org_ID == orgid).ToList();
        }
        #region IController<Cofigration> Members

        public bool Add(Cofigration entity)
        {
            throw new NotSupportedException();
        }

        public bool Update(Cofigration entity)
        {
            return true;
        }

        public System.Collections.Generic.ICollection<Cofigration> SelectAll()
        {
            throw new NotSupportedException();
        }

        public Cofigration SelectByID(long id)
        {
            throw new NotSupportedException();
        }

        public void Save()
        {
        }

        #endregion
    }
}
