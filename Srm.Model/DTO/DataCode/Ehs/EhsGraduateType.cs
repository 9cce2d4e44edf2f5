/*
 * Holds one graduate-type code entry: a code string and its display name, each kept in a plain
 * field behind a read-write property with no checks, and marked serializable.
 */
using System;

namespace Srm.Model.DTO.DataCode.Ehs
{
	/// <summary>
	/// EhsGraduateType 的摘要说明
	/// </summary>
	[Serializable]
    public class EhsGraduateType
    {
        #region 成员变量

        protected string _graduateTypeCode;      //毕业类型码 
        protected string _codeName;              //名称 
        #endregion

        #region 构造函数

        /// <summary>
        /// Both fields stay null until they are set, because no constructor takes values.
        /// </summary>
        public EhsGraduateType()
        { }

		#endregion

		#region 公共属性

        /// <summary>
        /// 类型码
        /// </summary>
        public string GraduateTypeCode
        {
            get { return _graduateTypeCode; }
            set { _graduateTypeCode = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }

        #endregion
    }
}
