/*
 * Query criteria that pairs an organisation type code with a right id and an application id. All
 * three are plain ints that stay 0 when unset, and implementing ICriteria lets the object be
 * passed wherever that interface is expected.
 */
namespace Srm.Model.DTO.Authority
{
    public class RightOrgTypeCriteria : ICriteria
    {
        #region Member Variables
        private int _orgTypeCode;
        private int _rightId;
        private int _appId;
        #endregion


        #region Public Properties
        public int OrgTypeCode
        {
            get { return _orgTypeCode; }
            set { _orgTypeCode = value; }
        }

        public int RightId
        {
            get { return _rightId; }
            set { _rightId = value; }
        }

        public int AppId
        {
            get { return _appId; }
            set { _appId = value; }
        }
        #endregion
    }
}
