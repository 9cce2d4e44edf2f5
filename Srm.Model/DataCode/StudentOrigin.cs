/*
 * Code-table entry pairing a student origin code with its name, built either empty or from both
 * values. Instances with equal codes are still unequal, because Equals keeps its default reference
 * comparison.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    /// <summary>
    /// 学生来源
    /// </summary>
    [ClassComment("学生来源")]
    public class StudentOrigin
    {
        public StudentOrigin() {}
        
        /// <summary>
        /// Fills code and name together; the empty constructor leaves both null until set.
        /// </summary>
        public StudentOrigin(string studentOriginCode, string codeName) {
            _studentOriginCode = studentOriginCode;
            _codeName = codeName;
        }
        
        /// <summary>
        /// 学生来源代码
        /// </summary>
        [PropertyComment("学生来源代码",IsKey=true)]
        public virtual string StudentOriginCode
        {
            get { return _studentOriginCode; }
            set { _studentOriginCode = value; }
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

        protected string _studentOriginCode;
        protected string _codeName;
    }
}
