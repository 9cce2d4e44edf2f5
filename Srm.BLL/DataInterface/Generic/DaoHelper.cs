/*
 * Binds one domain object to a DAO of the given interface, so Add, Edit and Remove act on that
 * stored object while the lookup methods ignore it. The DAO is resolved by name from the
 * "DaoFactory" object in the Spring context.
 */
using System.Collections.Generic;

using Spring.Context;
using Spring.Context.Support;

namespace Srm.BLL.DataInterface.Generic
{
    public class DaoHelper<IDao, T, TId>
        where IDao : IGenericDao<T, TId>
        where T : class
    {
        protected T _domain;
        protected IDao _dao;
        protected IDaoFactory _daoFactory;
        internal IDaoFactory DaoFactory
        {
            get
            {
                return _daoFactory;
            }
        }

        /// <summary>
        /// Each instance reads the Spring context and resolves its DAO again; the cast to IDao
        /// throws if the named DAO does not implement it.
        /// </summary>
        public DaoHelper(T domain, string daoName)
        {
            _domain = domain;

            IApplicationContext ctx = ContextRegistry.GetContext();
            _daoFactory = (IDaoFactory)ctx.GetObject("DaoFactory");
            _dao = (IDao)_daoFactory.GetDao(daoName);
        }

        /// <summary>
        /// 增加一个新的Entity.
        /// </summary>
        /// <returns></returns>
        public T Add()
        {
            // Returns the DAO's result for the stored domain object rather than the object itself.
            return _dao.Add(_domain);
        }

        /// <summary>
        /// 修改一个已存在的Entity.
        /// </summary>
        /// <returns></returns>
        public bool Edit()
        {
            return _dao.Edit(_domain);
        }

        /// <summary>
        /// 删除一个存在的Entity.
        /// </summary>
        /// <returns></returns>
        public bool Remove()
        {
            return _dao.Remove(_domain);
        }

        /// <summary>
        /// 删除所有存在的Entity.
        /// </summary>
        /// <returns></returns>
        public bool RemoveAll()
        {
            return _dao.RemoveAll();
        }

        /// <summary>
        /// 根据主键获取一个存在的Entity.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public T GetById(TId id)
        {
            // Ignores the stored domain object, as do GetAll and Find.
            return _dao.GetEntity(id);
        }

        /// <summary>
        /// 获取所有存在的Entity.
        /// </summary>
        /// <returns></returns>
        public List<T> GetAll()
        {
            return _dao.GetAllEntities();
        }

        /// <summary>
        /// 根据查询条件获取所有符合条件的Entity.
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        public List<T> Find(Model.DTO.ICriteria criteria)
        {
            return _dao.FindEntities(criteria);
        }
    }
}
