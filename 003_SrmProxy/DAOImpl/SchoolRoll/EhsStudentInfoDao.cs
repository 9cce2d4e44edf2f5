using Gxi.Orm.EntityBroker;

using Srm.BLL.DataInterface.SchoolRoll.Ehs;
using Srm.Model.DTO.SchoolRoll.Ehs;
using Srm.Proxy.DAOImpl.Generic;

namespace Srm.Proxy.DAOImpl.SchoolRoll
{
    /// <summary>
    /// A student's Ehs record, keyed by StudentId; code and name are the student's own (EhsStudentInfoView).
    /// </summary>
    public class EhsStudentInfoDao : GenericDao<EhsStudentInfo, string>, IEhsStudentInfoDao
    {
        public EhsStudentInfo GetEhsStudentInfoByStudentCode(string studentCode)
        {
            ParamInfo param = new ParamInfo();
            param.Name = "StudentCode";
            param.Value = studentCode;
            return broker.Find(param);
        }
    }
}
