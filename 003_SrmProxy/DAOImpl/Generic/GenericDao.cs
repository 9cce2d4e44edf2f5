using System;
using System.Collections.Generic;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.Generic;
using Srm.Model.DTO;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Generic
{
    /// <summary>
    /// The IGenericDao members over the ORM broker. A DAO adds its own methods, and overrides in SQL
    /// the members its callers use that the broker can't map (FindEntities where criteria need SQL).
    /// </summary>
    public class GenericDao<T, TId> : IGenericDao<T, TId> where T : class
    {
        protected readonly EntityDaoBroker<T> broker = new EntityDaoBroker<T>();

        public virtual T Add(T entity)
        {
            broker.Create(entity);
            return entity;
        }

        public List<T> Add(IList<T> entityList)
        {
            List<T> list = new List<T>();
            foreach (T entity in entityList)
            {
                list.Add(Add(entity));
            }
            return list;
        }

        public virtual Boolean Edit(T entity)
        {
            broker.Update(entity);
            return true;
        }

        public Boolean Edit(IList<T> entityList)
        {
            foreach (T entity in entityList)
            {
                Edit(entity);
            }
            return true;
        }

        public virtual Boolean Remove(T entity)
        {
            broker.Delete(entity);
            return true;
        }

        public Boolean Remove(IList<T> entityList)
        {
            foreach (T entity in entityList)
            {
                Remove(entity);
            }
            return true;
        }

        public virtual Boolean RemoveAll()
        {
            SrmDatabase.Execute("DELETE FROM " + typeof(T).Name);
            return true;
        }

        public virtual T GetEntity(TId id)
        {
            return broker.Find(id);
        }

        public virtual List<T> GetAllEntities()
        {
            return (List<T>)broker.FindAll();
        }

        /// <summary>
        /// Without criteria of its own, a DAO finds every entity.
        /// </summary>
        public virtual List<T> FindEntities(ICriteria criteria)
        {
            return GetAllEntities();
        }
    }
}
