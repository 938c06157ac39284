/*
 * Looks up a contact type's name by its ID, using a context owned by the instance.
 */
using DataLayer;
using System.Linq;

namespace BusinessControllers.Controllers
{
    public class ContactsController
    {
        private HRMSNewEntities context = new HRMSNewEntities();
        public string ContactTypeNameByID(long id)
        {
            var data = context.Contact_Type.Where(c => c.Contact_Type_ID == id).FirstOrDefault();
            // Returns null when no contact type has that ID.
            return data != null ? data.Contact_Type_Name : null;
        }
    }
}
