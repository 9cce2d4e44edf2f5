/*
 * Plain holder linking an organization type code to a permission id and an application id, with no
 * logic of its own. All three values are ints that default to 0 when unset.
 */
using Gxi.Attribute;

namespace Srm.Model.DTO.Authority
{
    /// <summary>
    /// 权限组织类型
    /// </summary>
    [ClassComment("权限组织类型")]
    public class RightOrgType
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public RightOrgType() {}

        /// <summary>
        /// 组织类型代码
        /// </summary>
        public int OrgTypeCode
        {
            get { return _orgTypeCode; }
            set { _orgTypeCode = value; }
        }

        /// <summary>
        /// 权限Id
        /// </summary>
        public int RightId
        {
            get { return _rightId; }
            set { _rightId = value; }
        }

        /// <summary>
        /// 应用Id
        /// </summary>
        public int AppId
        {
            get { return _appId; }
            set { _appId = value; }
        }

        private int _orgTypeCode;
        private int _rightId;
        private int _appId;
    }
}
