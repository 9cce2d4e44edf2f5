/*
 * Code-table entry pairing an educational result code with its display name. Both are strings with
 * virtual properties, and the code is the property marked IsKey = true. The two-argument
 * constructor sets both values at once; nothing checks either for null or empty.
 */
using Gxi.Attribute;
using System;

namespace Srm.Model.DataCode
{
    [ClassComment("教育结果")]
    public class EducationalResult
    {
        protected String _educationalResultCode;
        protected String _codeName;

        public EducationalResult()
        {
        }
        public EducationalResult(String educationalResultCode, String codeName)
        {
            _educationalResultCode = educationalResultCode;
            _codeName = codeName;
        }

        [PropertyComment("教育结果码", IsKey = true)]
        public virtual String EducationalResultCode
        {
            set { _educationalResultCode = value; }
            get { return _educationalResultCode; }
        }

        [PropertyComment("名称")]
        public virtual String CodeName
        {
            set { _codeName = value; }
            get { return _codeName; }
        }
    }
}
