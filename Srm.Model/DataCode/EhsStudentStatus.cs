/*
 * Holds a student-status code as a byte together with its display name in a serializable pair.
 * Callers create it empty and set both properties; the code starts at 0 and the name at null.
 */
using System;

namespace Srm.Model.DataCode
{
    /// <summary>
    /// 学生状态（对应于 3.11F学生名籍情况代码）
    /// </summary>
    [Serializable]
    public class EhsStudentStatus
    {
        #region Fields
        protected byte _studentStatus;
        protected string _codeName;
        #endregion

        #region Constructors
        public EhsStudentStatus()
        { }
        #endregion

        #region Properties
        public byte StudentStatus
        {
            get { return _studentStatus; }
            set { _studentStatus = value; }
        }

        public string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }
        #endregion
    }
}
