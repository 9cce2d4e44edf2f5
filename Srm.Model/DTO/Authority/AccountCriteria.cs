/*
 * Plain holder for account search criteria, one get/set property per field, with no validation or
 * logic of its own.
 */
namespace Srm.Model.DTO.Authority
{
    /// <summary>
    /// 账号查询条件类
    /// </summary>
    public class AccountCriteria
    {
        /// <summary>
        /// Numeric criteria default to 0 and string criteria to null, so within this class an unset
        /// numeric filter cannot be told apart from an explicit 0.
        /// </summary>
        private int _roleId;
        private int _orgId;
        private int _appId;
        private string _userName;
        private string _name;
        private int _parentOrgId;
        private string _orgName;
        /// <summary>
        /// OrgTypeCode and SchoolingLengthCode are bytes, so their codes are limited to 0 through
        /// 255.
        /// </summary>
        private byte _orgTypeCode;
        private byte _schoolingLengthCode;
        private int _shoolGroupId;
        private int _currentAccountId;

        /// <summary>
        /// 角色Id
        /// </summary>
        public int RoleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// 所属教育机构Id
        /// </summary>
        public int OrgId
        {
            get { return _orgId; }
            set { _orgId = value; }
        }

        /// <summary>
        /// 所属产品Id
        /// </summary>
        public int AppId
        {
            get { return _appId; }
            set { _appId = value; }
        }

        /// <summary>
        /// 登录名
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 所属机构父Id
        /// </summary>
        public int ParentOrgId
        {
            get { return _parentOrgId; }
            set { _parentOrgId = value; }
        }

        /// <summary>
        /// 教育机构名称
        /// </summary>
        public string OrgName
        {
            get { return _orgName; }
            set { _orgName = value; }
        }

        /// <summary>
        /// 教育机构类型编号
        /// </summary>
        public byte OrgTypeCode
        {
            get { return _orgTypeCode; }
            set { _orgTypeCode = value; }
        }

        /// <summary>
        /// 学制编号
        /// </summary>
        public byte SchoolingLengthCode
        {
            get { return _schoolingLengthCode; }
            set { _schoolingLengthCode = value; }
        }

        /// <summary>
        /// 校区Id
        /// </summary>
        public int ShoolGroupId
        {
            get { return _shoolGroupId; }
            set { _shoolGroupId = value; }
        }

        /// <summary>
        /// 当前账号
        /// </summary>
        public int CurrentAccountId
        {
            get { return _currentAccountId; }
            set { _currentAccountId = value; }
        }
    }
}
