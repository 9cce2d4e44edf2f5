/*
 * Base class for school-roll entity helpers. It validates an entity, then creates, updates or
 * deletes it through an EntityDaoBroker, and looks entities up by name/value conditions.
 * Subclasses extend ValidateEntity, appending text to InvWarnning and returning false when a rule
 * fails. NewEntity and EditEntity clear InvWarnning, run validation and throw ArgumentException
 * carrying that text before touching storage. Broker exceptions are logged and rethrown, so
 * callers still see them.
 */
using System;
using System.Collections.Generic;
using Gxi.Log;
using Gxi.Orm.EntityBroker;


namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// 学籍管理基类
    /// </summary>
    /// <typeparam name="TSchoolRollEntity">学籍实体类型</typeparam>
    public abstract class BaseSchoolRoll<TSchoolRollEntity>: IBaseSchoolRoll<TSchoolRollEntity> where TSchoolRollEntity : class
    {
        /// <summary>
        /// 写日志
        /// </summary>
        protected LogHelper _log;
        /// <summary>
        /// 待操作实体
        /// </summary>
        protected EntityDaoBroker<TSchoolRollEntity> _entBroker;

        /// <summary>
        /// 当报错时是否抛出
        /// </summary>
        protected bool IsThrowException;

        /// <summary>
        /// 父类构造
        /// </summary>
        protected BaseSchoolRoll()
        {
            // The logger is typed to the generic base, so entries from every subclass carry this
            // type.
            _log = new LogHelper(typeof(BaseSchoolRoll<TSchoolRollEntity>));
            _entBroker = new EntityDaoBroker<TSchoolRollEntity>();
            // IsThrowException is passed to the logger on each failure; the exception is rethrown
            // whatever its value.
            IsThrowException = true;
            // InvWarnning is cleared before each validation, so it holds only that one's messages.
            InvWarnning = "";
        }
        /// <summary>
        /// 验证出错时记录信息
        /// </summary>
        protected string InvWarnning;

        #region 扩展出的通用 验证方法
        /// <summary>
        /// 验证DataTime
        /// </summary>
        /// <param name="dt">需验证的DataTime</param>
        /// <returns></returns>
        protected bool ValidateSmallDateTime(DateTime dt)
        {
            DateTime smallDate = new DateTime(1900, 1, 1);
            DateTime bigDate = new DateTime(2079, 6, 6);
            // The bounds are SQL Server's smalldatetime range and are inclusive. For example,
            // 2079-06-06 00:00 passes, but 2079-06-06 00:00:01 is greater than bigDate and fails.
            // The message is appended without a separator.
            if (dt > bigDate || dt < smallDate)
            {
                InvWarnning += "时间必须大于1900-1-1且小于2079-6-6";
                return false;
            }
            return true;
        }
        #endregion

        #region IBaseSchoolRoll<TSchoolRollEntity> Members
        /// <summary>
        /// 验证实体对象
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        protected virtual bool ValidateEntity(TSchoolRollEntity entity)
        {
            // Subclasses call this first, so a null entity is reported before any of its members
            // are read.
            if (entity == null)
            {
                InvWarnning += "对象为空或不存在";
                return false;
            }
            return true;
        }
       
        /// <summary>
        /// 操作新实体（包含验证）
        /// </summary>
        /// <param name="newEntity">新实体</param>
        /// <returns></returns>
        public virtual TSchoolRollEntity NewEntity(TSchoolRollEntity newEntity)
        {
            InvWarnning = "";
            if (!ValidateEntity(newEntity))
            {
                // Thrown before the try, so validation failures are neither logged nor wrapped.
                throw new ArgumentException(InvWarnning);
            }
            try
            {
                _entBroker.Create(newEntity);

                // The same instance that was passed in is returned after Create.
                return newEntity;
            }
            catch (Exception ex)
            {
                _log.Log(ex, this.IsThrowException);
                throw ex;
            }
        }
        /// <summary>
        /// 修改实体（包含验证）
        /// </summary>
        /// <param name="editEntity">修改实体</param>
        /// <returns></returns>
        public virtual bool EditEntity(TSchoolRollEntity editEntity)
        {
            InvWarnning = "";
            if (!ValidateEntity(editEntity))
            {
                throw new ArgumentException(InvWarnning);
            }
               
            try
            {
                _entBroker.Update(editEntity);
                return true;
            }
            catch (Exception ex)
            {
                _log.Log(ex, this.IsThrowException);
                throw ex;
            }
        }
        /// <summary>
        /// 删除实体(涉及多张表的不用此方法，验证时涉及多张表的一般需要重写)
        /// </summary>
        /// <param name="remEntity">被删实体</param>
        /// <returns></returns>
        public virtual bool RemoveEntity(TSchoolRollEntity remEntity)
        {
            // There is no validation here, so whatever object is given, including null, goes
            // straight to the broker's Delete.
            try
            {
                this._entBroker.Delete(remEntity);
                return true;
            }
            catch (Exception ex)
            {
                _log.Log(ex, this.IsThrowException);
                throw ex;
            }
        }
        #endregion
        #region IEntMapperHelper Members
        /// <summary>
        /// 所有参数都作为查询条件时用此方法
        /// </summary>
        /// <param name="paramColl">必须为TSchoolRollEntity的成员</param>
        /// <returns></returns>
        public virtual TSchoolRollEntity GetEntityFromID(Dictionary<string,object> paramColl)
        {
            // Each dictionary entry becomes one ParamInfo, in dictionary enumeration order, with
            // the key as the member name and the value as the condition. For example, {"ResumeId":
            // 5} gives one ParamInfo named ResumeId with value 5.
            ParamInfo[] paramInfoColl = new ParamInfo[paramColl.Count];

            int i = 0;
            foreach (KeyValuePair<string, object> kv in paramColl)
            {

                paramInfoColl[i] = new ParamInfo();
                paramInfoColl[i].Name = kv.Key;
                paramInfoColl[i].Value = kv.Value;
                i++;
            }

            // The broker's Find result is returned as is.
            return this._entBroker.Find(paramInfoColl);
        }

        /// <summary>
        /// 所有参数都作为查询条件时用此方法
        /// </summary>
        /// <param name="paramColl">必须为TSchoolRollEntity的成员</param>
        /// <returns></returns>
        public virtual List<TSchoolRollEntity> GetEntitysFromID(Dictionary<string, object> paramColl)
        {
            ParamInfo[] paramInfoColl = new ParamInfo[paramColl.Count];

            int i = 0;
            foreach (KeyValuePair<string, object> kv in paramColl)
            {

                paramInfoColl[i] = new ParamInfo();
                paramInfoColl[i].Name = kv.Key;
                paramInfoColl[i].Value = kv.Value;
                i++;
            }

            // A null result from FindAll becomes an empty list, so this method never returns null.
            // Otherwise the items are copied into a new List.
            IList<TSchoolRollEntity> list= this._entBroker.FindAll(paramInfoColl);
            List<TSchoolRollEntity> returnList = new List<TSchoolRollEntity>();
            if (list == null) { return returnList; }
            foreach (TSchoolRollEntity item in list)
            {
                returnList.Add(item);
            }
            return returnList;
        }
        #endregion

    }
}
