using BusinessController;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using SecurityDataLayer;

namespace BusinessController
{
    /// <summary>
    /// Clase Roles para establecer funcionalidades de los roles
    /// </summary>
    public class RoleController : Controller<Role>, IController<Role>, IDisposable
    {
        /// <summary>
        /// One context serves every call on this controller and is released by Dispose.
        /// </summary>
        SecurityEntities context = new SecurityEntities();

        public RoleController()
        {

        }

        /// <summary>
        /// Funcion para agregar
        /// </summary>
        public bool Add(Role entity)
        {
            try
            {
                context.Roles.Add(entity);
                Save();
                return true;
            }
            catch
            {
                // A row that failed to save is not left to fail every later Save.
                if (entity != null)
                    context.Entry(entity).State = EntityState.Detached;
                return false;
            }

        }

        /// <summary>
        /// Funcion para agregar rol a accion
        /// </summary>
        public bool AddRolAction(Role_Action entity)
        {
            try
            {
                context.Role_Action.Add(entity);
                Save();
                return true;
            }
            catch
            {
                // A row that failed to save is not left to fail every later Save.
                if (entity != null)
                    context.Entry(entity).State = EntityState.Detached;
                return false;
            }

        }

        /// <summary>
        /// Función para Actualizar
        /// </summary>
        public bool Update(Role entity)
        {
            try
            {
                // Update and UpdateRoleAction only copy values onto the tracked entity; nothing
                // reaches the database until Save is called. Single throws when the ID matches no
                // row, which the catch turns into false.
                var old = context.Roles.Where(c => c.Rol_ID == entity.Rol_ID).Single();
                context.Entry(old).CurrentValues.SetValues(entity);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Función para Actualizar los datos de rol con acciones
        /// </summary>
        public bool UpdateRoleAction(Role_Action entity)
        {
            try
            {
                var old = context.Role_Action.Where(c => c.Grp_Action_ID == entity.Grp_Action_ID).Single();
                context.Entry(old).CurrentValues.SetValues(entity);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Función que obtiene todos los roles
        /// </summary>
        public ICollection<Role> SelectAll()
        {
            return context.Roles.Where(a => a.Rol_Status == true).ToList();
        }

        /// <summary>
        /// Función que obtiene todos los roles que coinciden con el parámetro
        /// </summary>
        public ICollection<Role> SelectAllSearch(string name)
        {
            // With an empty name this first query matches only roles whose name is empty, and its
            // result is replaced below by the full list of active roles.
            List<Role> listSearch = context.Roles.Where(a => a.Rol_Status == true && a.Rol_Name == name).ToList();
            // Only String.Empty triggers the full list; a null or whitespace name still goes
            // through the exact-name filter.
            if (name == String.Empty)
                listSearch = context.Roles.Where(a => a.Rol_Status == true).ToList();
            return listSearch;
        }


        /// <summary>
        /// Función que obtinene el rol por id
        /// </summary>
        public Role SelectByID(long id)
        {
            // Single throws when no role has this ID; unlike the other methods, this exception is
            // not caught.
            return context.Roles.Where(a => a.Rol_ID == id).Single();
        }

        /// <summary>
        /// Función para eliminar 
        /// </summary>
        public bool DeleteUser(long id)
        {
            try
            {
                // The role is deactivated by setting Rol_Status to false rather than removed, so
                // SelectAll and the searches stop returning it while SelectByID still finds it.
                // The change needs Save to persist.
                Role ent = context.Roles.Where(a => a.Rol_ID == id).Single();
                ent.Rol_Status = false;
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Función que para guardar cambios en la base de datos
        /// </summary>
        public void Save()
        {
            context.SaveChanges();
        }

        /// <summary>
        /// Función que devuelve las acciones de un rol filtradas por aplicación
        /// </summary>
        public ICollection<Role_Action> SelecRolActiontByID(long Role_id, long App_ID)
        {
            // Only active role-action links whose action belongs to App_ID are returned.
            return context.Role_Action.Where(a => a.FK_Rol_ID == Role_id && a.Action.FK_App_ID == App_ID && a.Grp_Action_Status == true).ToList();
        }

        /// <summary>
        /// Función que devuelve los roles por el id de la aplicación
        /// </summary>
        public ICollection<Role> SelecRolByAppID(long App_ID)
        {
            // RolAc stays an unexecuted query, so Contains becomes part of the SQL for the roles
            // query below; a role with several matching actions is still returned once.
            var RolAc = context.Role_Action.Where(a => a.Action.FK_App_ID == App_ID && a.Grp_Action_Status == true).Select(a => a.FK_Rol_ID);
            return context.Roles.Where(a => RolAc.Contains(a.Rol_ID)).ToList();
        }

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
