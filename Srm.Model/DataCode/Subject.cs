/*
 * Describes a school subject with its id, code and name, and an optional SubjectClass it belongs
 * to. SubjectClassCode and CodeName pass through to that SubjectClass, so CodeName here is the
 * subject class's name; the subject's own name lives in SubjectCodeName.
 */
using Gxi.Attribute;

namespace Srm.Model.DataCode
{
    [ClassComment("学科")]
    public class Subject
    {
        #region Member Variables

        protected int _subjectId;
        protected string _subjectCode;
        protected string _subjectCodeName;
        protected SubjectClass _subjectClass;

        #endregion

        #region Constructors

        public Subject() { }

        public Subject(int subjectId)
        {
            this._subjectId = subjectId;
        }

        /// <summary>
        /// The name goes to SubjectCodeName, not to CodeName.
        /// </summary>
        public Subject(int subjectId, string subjectName)
        {
            this._subjectId = subjectId;
            this._subjectCodeName = subjectName;
        }
        #endregion

        #region Public Properties

        [PropertyComment("学科Id", IsKey = true)]
        public virtual int SubjectId
        {
            get { return _subjectId; }
            set { _subjectId = value; }
        }

        [PropertyComment("学科码")]
        public virtual string SubjectCode
        {
            get { return _subjectCode; }
            set { _subjectCode = value; }
        }

        [PropertyComment("名称")]
        public virtual string SubjectCodeName
        {
            get { return _subjectCodeName; }
            set { _subjectCodeName = value; }
        }

        [PropertyComment("学科大类")]
        public virtual SubjectClass SubjectClass
        {
            get { return _subjectClass; }
            set { _subjectClass = value; }
        }

        [PropertyComment("学科大类码")]
        public virtual string SubjectClassCode
        {
            get { return GetSubjectClassCode(); }
            set { SetSubjectClassCode(value); }
        }

        [PropertyComment("学科大类名称")]
        public virtual string CodeName
        {
            get { return GetCodeName(); }
            set { SetCodeName(value); }
        }

        /// <summary>
        /// Returns an empty string, not null, when no subject class is set.
        /// </summary>
        private string GetCodeName()
        {
            if (_subjectClass == null)
                return "";
            else
                return _subjectClass.CodeName;
        }

        /// <summary>
        /// Creates a SubjectClass on demand even for a null or empty name, so setting CodeName
        /// alone leaves a class with no code.
        /// </summary>
        private void SetCodeName(string codeName)
        {
            if (_subjectClass == null)
                _subjectClass = new SubjectClass();

            _subjectClass.CodeName = codeName;
        }

        /// <summary>
        /// Ignores null or empty codes and creates no class for them, so an unset class stays
        /// absent. A non-empty code such as "01" creates the class if needed and stores the code on
        /// it.
        /// </summary>
        private void SetSubjectClassCode(string subjectClassCode)
        {
            if (!string.IsNullOrEmpty(subjectClassCode))
            {
                if (_subjectClass == null)
                    _subjectClass = new SubjectClass();

                _subjectClass.SubjectClassCode = subjectClassCode;
            }
        }

        /// <summary>
        /// Like GetCodeName, this falls back to an empty string when no class exists.
        /// </summary>
        private string GetSubjectClassCode()
        {
            if (_subjectClass == null)
                return "";
            else
                return _subjectClass.SubjectClassCode;
        }

        #endregion

    }
}
