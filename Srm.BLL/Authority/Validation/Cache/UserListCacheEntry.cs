/*
 * Holds one entry of the in-memory user login list: UserListCacheEntry fulfils
 * ICacheEntry<UserData> by pairing a UserData record with an access time, and UserData carries the
 * account ID, login token, login time and account information for that user. Neither class has any
 * logic beyond its properties.
 */
using System;

using Srm.BLL.Cache.Generic;
using Srm.Model.DTO.Authority;
namespace Srm.BLL.Authority.Validation.Cache
{
    /// <summary>
    /// 用户登录信息锁需要的类。
    /// </summary>
    public class UserListCacheEntry : ICacheEntry<UserData>
    {
        private UserData _userData;
        /// <summary>
        /// Only stored here; nothing in this class updates it when Data is read.
        /// </summary>
        private DateTime _AccessTime;
        #region ICacheEntry<UserData> 成员

        public UserData Data
        {
            get
            {
                return _userData;
            }
            set
            {
                // Each setter in this file assigns only when the new value differs from the stored
                // one, using whatever != means for that type, so assigning an equal value leaves
                // the field as it was.
                if (_userData != value)
                    _userData = value;
            }
        }

        public DateTime AccessTime
        {
            get
            {
                return _AccessTime;
            }
            set
            {
                if (_AccessTime != value)
                    _AccessTime = value;
            }
        }

        #endregion
    }
    /// <summary>
    /// 定义该类是为了存放用户登录内存列表需要用到的所有用户属性信息。
    /// </summary>
    public class UserData
    {
        private int _AccountId;
        /// <summary>
        /// 用户账号ID
        /// </summary>
        public int AccountId
        {
            get { return _AccountId; }
            set
            {
                if (_AccountId != value)
                    _AccountId = value;
            }
        }
        private string _Token;
        /// <summary>
        /// 用户登录注册Token
        /// </summary>
        public string Token
        {
            get { return _Token; }
            set
            {
                if (_Token != value)
                    _Token = value;
            }
        }
        private DateTime _LoginTime;
        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginTime
        {
            get { return _LoginTime; }
            set
            {
                if (_LoginTime != value)
                    _LoginTime = value;
            }
        }

        private AccountInfo _accountInfo;
        /// <summary>
        /// 账号基本信息
        /// </summary>
        public AccountInfo AccountInfo
        {
            get { return _accountInfo; }
            set
            {
                if (_accountInfo != value)
                    _accountInfo = value;
            }
        }
    }
}
