using System.Collections.Generic;

namespace BusinessController
{
    public interface IController<T>
    {
        bool Add(T entity);

        bool Update(T entity);

        ICollection<T> SelectAll();

        /// <summary>
        /// Ids are long, to match the long keys used by the entities.
        /// </summary>
        T SelectByID(long id);

        void Save();
    }
}
