/*
 * Shared storage contract reused by many DAOs here: T is the entity type, and TId is the key type
 * that GetEntity takes.
 */
using System;
using System.Collections.Generic;

using Srm.Model.DTO;

namespace Srm.BLL.DataInterface.Generic
{
    public interface IGenericDao<T, TId> : IDaoBase
    {
        T Add(T entity);

        /// <summary>
        /// The batch forms return the added list, or one Boolean for the whole list, rather than a
        /// result for each item.
        /// </summary>
        List<T> Add(IList<T> entityList);

        Boolean Edit(T entity);

        Boolean Edit(IList<T> entityList);

        Boolean Remove(T entity);

        Boolean Remove(IList<T> entityList);

        Boolean RemoveAll();

        T GetEntity(TId id);

        List<T> GetAllEntities();

        List<T> FindEntities(ICriteria criteria);
    }
}
