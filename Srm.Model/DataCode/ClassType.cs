/*
 * Code-table entry that pairs a class type code, flagged as the key through PropertyComment IsKey,
 * with its display name. The two-argument constructor fills both fields, while the parameterless
 * one leaves them null so they can be filled property by property.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    [ClassComment("班级类型")]
    public class ClassType
    {
        #region Member Variables

        protected string _classTypeCode;
        protected string _codeName;

        #endregion

        #region Constructors

        public ClassType() { }

        public ClassType(string classTypeCode, string codeName)
        {
            this._classTypeCode = classTypeCode;
            this._codeName = codeName;
        }

        #endregion

        #region Public Properties

        [PropertyComment("班级类型码", IsKey = true)]
        public virtual string ClassTypeCode
        {
            get { return _classTypeCode; }
            set { _classTypeCode = value; }
        }

        [PropertyComment("名称")]
        public virtual string CodeName
        {
            get { return _codeName; }
            set { _codeName = value; }
        }

        #endregion

    }
}
