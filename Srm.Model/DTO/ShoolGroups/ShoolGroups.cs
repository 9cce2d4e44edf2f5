/*
 * Describes a school group owned by a login account: its Id, the account Id, a name, a free-text
 * comment and a school count, all as plain read-write properties.
 */
namespace Srm.Model.DTO.ShoolGroups
{
    public class ShoolGroups
    {
        #region 属性
        private int _shoolGroupId;
        /// <summary>
        /// 学校群组ID
        /// </summary>
        public int ShoolGroupId
        {
            get { return _shoolGroupId; }
            set { _shoolGroupId = value; }
        }
        private int _accountId;
        /// <summary>
        /// 用户登录账号ID
        /// </summary>
        public int AccountId
        {
            get { return _accountId; }
            set { _accountId = value; }
        }
        private string _shoolGroupName;
        /// <summary>
        /// 学校群组名称
        /// </summary>
        public string ShoolGroupName
        {
            get { return _shoolGroupName; }
            set { _shoolGroupName = value; }
        }
        private string _comment;
        /// <summary>
        /// 备注说明
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        /// <summary>
        /// A stored number set by whoever fills the object; it is not computed from
        /// SchoolGroupsRelation entries, and nothing here keeps the two in agreement.
        /// </summary>
        private int _schoolCount;
        /// <summary>
        /// 学校数量
        /// </summary>
        public int SchoolCount
        {
            get { return _schoolCount; }
            set { _schoolCount = value; }
        }
        #endregion
    }
}
