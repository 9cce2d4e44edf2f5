/*
 * Code-table entry pairing a health status code with its name, built either empty or from both
 * values. Without an Equals override, instances sharing a code compare by reference, so two such
 * objects are not equal.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    /// <summary>
    /// 健康状况
    /// </summary>
    [ClassComment("健康状况")]
    public class HealthStatus
    {
        public HealthStatus() {}
        
        /// <summary>
        /// Fills code and name together; the empty constructor leaves both null until the setters
        /// run.
        /// </summary>
        public HealthStatus(string healthStatusCode, string codeName) {
            _healthStatusCode = healthStatusCode;
            _codeName = codeName;
        }
        
        /// <summary>
        /// 健康状况码
        /// </summary>
        [PropertyComment("健康状况码", IsKey = true)]
        public virtual string HealthStatusCode
        {
            get { return _healthStatusCode; }
            set { _healthStatusCode = value; }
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

        protected string _healthStatusCode;   
        protected string _codeName;
    }
}
