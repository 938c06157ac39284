/*
 * Generic contract to add, update, list, fetch by long id and save entities.
 */
using System.Collections.Generic;

namespace BusinessController
{
    public interface IController<T>
    {
        bool Add(T entity);
        bool Update(T entity);
        ICollection<T> SelectAll();
        T SelectByID(long id);
        void Save();
    }
}
