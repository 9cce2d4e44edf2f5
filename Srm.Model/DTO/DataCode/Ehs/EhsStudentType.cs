/*
 * Holds one student-type code and its display name as a plain serializable pair. It has only a
 * parameterless constructor and get/set properties, so callers fill both values after creating it,
 * and both start null.
 */
using System;

namespace Srm.Model.DTO.DataCode.Ehs
{
    /// <summary>
    /// 学生来源(最上级)（对应于 3.11D学生来源(最上级)代码）
    /// </summary>
    [Serializable]
    public class EhsStudentType
    {
        #region Fields  
        protected string _studentTypeCode;
        protected string _codeName;
        #endregion

        #region Constructors
        public EhsStudentType()
        {
        }
        #endregion

        #region Properties
        public string StudentTypeCode
        {
            get { return _studentTypeCode; }
            set { _studentTypeCode = value; }
        }

        public string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }
        #endregion
    }
}
