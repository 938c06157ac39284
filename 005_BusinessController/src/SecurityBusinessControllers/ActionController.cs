/*
 * Reads and changes Action and Action_Category rows, and lists applications, through one
 * SecurityEntities context owned by each instance. The add, update and delete methods only change
 * what the context tracks and report a failure as false. Nothing reaches the database until Save
 * calls SaveChanges. Deleting marks a row inactive by clearing its status flag instead of removing
 * it, and the list methods that filter on that flag then leave it out. Dispose releases the
 * context, after which queries and saves through it fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SecurityDataLayer;
using Action = SecurityDataLayer.Action;

namespace SecurityBusinessControllers
{
    public class ActionController : BusinessController.Controller<Action>, BusinessController.IController<Action>, IDisposable

    {
        /// <summary>
        /// Created with the controller and shared by every method, so entities added or changed
        /// across several calls are all written by one Save.
        /// </summary>
        SecurityEntities context = new SecurityEntities();

        /// <summary>
        /// True means the entity is now tracked, not stored. Any exception from adding is turned
        /// into false, and database errors appear only later, from Save.
        /// </summary>
        public bool Add(Action entity)
        {
            try
            {
                context.Actions.Add(entity);
                return true;
               
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Same pattern as Add, but for categories.
        /// </summary>
        public bool AddAction_Category(Action_Category entity)
        {
            try
            {

                context.Action_Category.Add(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        /// <summary>
        /// Finds the tracked row with the same Action_ID and copies the incoming values onto it
        /// with SetValues, so the context marks the changed properties as modified. If no row has
        /// that ID, or more than one does, Single throws and the method returns false.
        /// </summary>
        public bool Update(Action entity)
        {
            try
            {
                Action actUp = context.Actions.Where(a => a.Action_ID == entity.Action_ID).Single();
                context.Entry(actUp).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool UpdateAction_Category(Action_Category entity)
        {
            try
            {
                Action_Category cat = context.Action_Category.Where(a => a.Action_Cate_ID == entity.Action_Cate_ID).Single();
                context.Entry(cat).CurrentValues.SetValues(entity);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        public ICollection<Action> SelectAll()
        {
            // Returns only active actions, those with Action_Status true, because DeleteAction
            // clears that flag.
            return context.Actions.Where(a => a.Action_Status == true).ToList();
        }


        public Action SelectByID(long id)
        {
            // Single throws when no action has this ID, and the exception is not caught here.
            // Inactive actions are returned too, since the status is not checked.
            return context.Actions.Where(a => a.Action_ID == id).Single();
        }

        public Action SearchActionName(string actionName, long appID)
        {
            // Returns null when the application has no action with exactly this name.
            return context.Actions.FirstOrDefault(a => a.Action_Name == actionName && a.FK_App_ID == appID);
        }
        public ICollection<Action> SelectByAppID(long id)
        {
            // Includes inactive actions, since no status is checked.
            return context.Actions.Where(a => a.FK_App_ID == id).ToList();
        }


        public ICollection<Action_Category> SelectAllAction_Category()
        {
            return context.Action_Category.Where(a => a.Action_Cate_Status == true).ToList();
        }

        public Action_Category SelectAction_CategoryByID(long id)
        {
            return context.Action_Category.Where(a => a.Action_Cate_ID == id).Single();
        }

        public ICollection<Application> SelectAllApplication()
        {
            return context.Applications.ToList();
        }

        public ICollection<Action> GetUnAttachedActions(long RoleId, long appID)
        {
            // existActions stays an unexecuted query and is folded into the next one, so both run
            // as a single database query. Example: if role 5 in application 2 holds actions 10 and
            // 11, and the application has actions 10, 11 and 12, only action 12 is returned.
            var existActions = context.Role_Action.Where(u => u.Action.FK_App_ID == appID && u.FK_Rol_ID == RoleId).Select(a => a.FK_Action_ID.Value);
            var allActions = context.Actions.Where(a => a.FK_App_ID == appID && !existActions.Contains(a.Action_ID)).ToList();
            return allActions;
        }

        public ICollection<Action> GetAlluserActions(long appID)
        {
            // SingleOrDefault returns null when no category has this name and throws when more
            // than one does; with none, no action is left out.
            var GetCat = context.Action_Category.SingleOrDefault(c => c.Action_Cate_Name == "Talvenix Cat") ?? new Action_Category();
            var Actions = context.Actions.Where(a => a.FK_App_ID == appID && a.FK_Action_Cate_ID != GetCat.Action_Cate_ID).ToList();
            return Actions;

        }

        public bool DeleteAction(long id)
        {
            try
            {
                // A missing ID makes Single throw, which is caught and reported as false. The row
                // stays in the table, with its status set to false once Save writes it.
                Action act = context.Actions.Single(a => a.Action_ID == id);
                act.Action_Status = false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool DeleteAction_Category(long id)
        {
            try
            {
                Action_Category act = context.Action_Category.Single(a => a.Action_Cate_ID == id);
                act.Action_Cate_Status = false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Example: an empty name, category 0 and app 3 return every active action of application
        /// 3. A name of Print with category 4 narrows that to the active actions of application 3
        /// named Print in category 4.
        /// </summary>
        public ICollection<Action> SelectAllSearch(string name, long category, long app)
        {
            var Actions = context.Actions.Where(a => a.Action_Status == true).ToList();
            if (!String.IsNullOrEmpty(name + category + app))
            {
                // Active actions of the application, narrowed by the name and the category when
                // they are given.
                Actions = context.Actions.Where(a => a.FK_App_ID == app && a.Action_Status == true && (name == null || name == "" || a.Action_Name == name) && (category == 0 || a.FK_Action_Cate_ID == category)).ToList();
            }
            return Actions;
        }

        public void Save()
        {
            // Writes everything added, updated or marked inactive since the last Save. Exceptions
            // from SaveChanges are not caught here.
            context.SaveChanges();
        }



        public void Dispose()
        {
            // Releases the context, so this instance can no longer query or save.
            context.Dispose();
        }
    }
}
