/*
 * Query criteria holding only an organisation name for searching city-level organisations. It is
 * serializable and, unlike RightOrgTypeCriteria, does not implement ICriteria.
 */
using System;
using Srm.Model.DTO;

namespace Srm.Model.DTO.Org
{
	/// <summary>
	/// 市政府机构查询标准
	/// </summary>
    [Serializable]
	public class CityOrgCriteria
	{
        #region Member Variables
        private string _orgName;
        #endregion

        #region Public Properties
        /// <summary>
        /// 市级行政单位名称
        /// </summary>
        public string OrgName
        {
            get { return _orgName; }
            set { _orgName = value; }
        }
        #endregion

    }
}
