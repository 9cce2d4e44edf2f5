/*
 * Code-table entry pairing a school-running type code with its name, built either empty or from
 * both values. Equality stays reference-based, so two instances with the same code are not equal
 * to each other.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    /// <summary>
    /// 学校办学类别
    /// </summary>
    [ClassComment("学校办学类别")]
    public class RunSchoolType
    {
        public RunSchoolType() {}
      
        /// <summary>
        /// Fills code and name together; with the empty constructor both stay null until set.
        /// </summary>
        public RunSchoolType(string runSchoolCode, string codeName) {
            _runSchoolCode = runSchoolCode;
            _codeName = codeName;
        }
        
        /// <summary>
        /// 学校办学类别码
        /// </summary>
        [PropertyComment("学校办学类别码",IsKey=true)]
        public virtual string RunSchoolCode
        {
            get { return _runSchoolCode; }
            set { _runSchoolCode = value; }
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
        
        protected string _runSchoolCode;
        protected string _codeName; 
    }
}
