using System.Collections.Generic;
using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.Authority;
using Srm.Model.DTO;
using Srm.Model.DTO.Authority;
using Srm.Proxy.DAOImpl.Generic;
using Srm.Proxy.DataProvider;

namespace Srm.Proxy.DAOImpl.Authority
{
    /// <summary>
    /// Right-to-org-type links (table RightOrgType, one row per org type and right, with the
    /// right's application).
    /// </summary>
    public class RightOrgTypeDao : GenericDao<RightOrgType, int>, IRightOrgTypeDao
    {
        /// <summary>
        /// Sets the application of the link between the entity's org type and right.
        /// </summary>
        public override bool Edit(RightOrgType entity)
        {
            return SrmDatabase.Execute("UPDATE RightOrgType SET AppId = @AppId WHERE OrgTypeCode = @OrgTypeCode AND RightId = @RightId",
                "@AppId", entity.AppId, "@OrgTypeCode", entity.OrgTypeCode, "@RightId", entity.RightId) > 0;
        }

        /// <summary>
        /// Removes every link of the entity's application (the manager calls this
        /// RemoveRightOrgTypeByAppId).
        /// </summary>
        public override bool Remove(RightOrgType entity)
        {
            return SrmDatabase.Execute("DELETE FROM RightOrgType WHERE AppId = @AppId", "@AppId", entity.AppId) > 0;
        }

        /// <summary>
        /// The links matching the RightOrgTypeCriteria's org type, right and application; 0 is not applied.
        /// </summary>
        public override List<RightOrgType> FindEntities(ICriteria criteria)
        {
            RightOrgTypeCriteria c = (RightOrgTypeCriteria)criteria;
            List<ParamInfo> conditions = new List<ParamInfo>();
            if (c.OrgTypeCode != 0)
            {
                conditions.Add(new ParamInfo { Name = "OrgTypeCode", Value = c.OrgTypeCode });
            }
            if (c.RightId != 0)
            {
                conditions.Add(new ParamInfo { Name = "RightId", Value = c.RightId });
            }
            if (c.AppId != 0)
            {
                conditions.Add(new ParamInfo { Name = "AppId", Value = c.AppId });
            }
            return (List<RightOrgType>)broker.FindAll(conditions.ToArray());
        }
    }
}
