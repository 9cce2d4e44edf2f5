/*
 * Code-table entry for a subject class, pairing a key code with a display name. Subject reads and
 * writes both through its SubjectClassCode and CodeName properties. The parameterless constructor
 * leaves both fields null.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    [ClassComment("学科大类")]
    public class SubjectClass
    {
        #region Member Variables

        protected string _subjectClassCode;
        protected string _codeName;

        #endregion

        #region Constructors

        public SubjectClass() { }

        public SubjectClass(string subjectClassCode, string codeName)
        {
            this._subjectClassCode = subjectClassCode;
            this._codeName = codeName;
        }

        #endregion

        #region Public Properties

        [PropertyComment("学科大类码", IsKey = true)]
        public virtual string SubjectClassCode
        {
            get { return _subjectClassCode; }
            set { _subjectClassCode = value; }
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
