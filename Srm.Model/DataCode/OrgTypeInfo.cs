/*
 * Describes an organisation type by a byte id and a name, together with the id of its parent type.
 * The class carries ClassComment and PropertyComment attributes, and OrgTypeId is flagged IsKey.
 */
using Gxi.Attribute;
using Srm.Model.DTO.DataCode;

namespace Srm.Model.DataCode
{
    /// <summary>
    /// 组织类型
    /// </summary>
    [ClassComment("组织类型")]
    public class OrgTypeInfo
    {
        #region Fields  
        protected byte _orgTypeId;
        protected string _codeName;
        /// <summary>
        /// A non-nullable byte, so a type with no parent still holds a value, 0 when never set. The
        /// hierarchy is expressed only through this id, not through object links.
        /// </summary>
        protected byte _parentOrgTypeId;
        #endregion

        #region Constructors
        public OrgTypeInfo()
        { }
        #endregion

        #region Properties
        /// <summary>
        /// 组织类型码
        /// </summary>
        [PropertyComment("组织类型码", IsKey = true)]
        public virtual byte OrgTypeId
        {
            get { return _orgTypeId; }
            set { _orgTypeId = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [PropertyComment("名称")]
        public virtual string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }

        /// <summary>
        /// 上级组织类型
        /// </summary>
        [PropertyComment("上级组织类型")]
        public virtual byte ParentOrgTypeId
        {
            get { return _parentOrgTypeId; }
            set { _parentOrgTypeId = value; }
        }
        #endregion
    }
}
