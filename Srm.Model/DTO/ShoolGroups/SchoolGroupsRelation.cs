/*
 * Pairs one school group Id with one organisation Id in a plain read-write holder; nothing here
 * checks that either Id exists.
 */
namespace Srm.Model.DTO.ShoolGroups
{
    public class SchoolGroupsRelation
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

        private int _orgId;
        /// <summary>
        /// 组织ID
        /// </summary>
        public int OrgId
        {
            get { return _orgId; }
            set { _orgId = value; }
        }
        #endregion
    }
}
