/*
 * Describes a student waiting to be placed in a class. It holds identity fields, the org and
 * schooling grade the student belongs to, an optional abnormal-process id, and the reason the
 * student is waiting.
 */
using System;

namespace Srm.Model.DTO.SchoolRoll
{
    [Serializable]
    public class WaitingAssignClass
    {
        #region Fields

        protected string _studentId;
        protected string _studentCode;
        protected string _studentName;
        protected string _sex;
        protected DateTime? _birthday;
        protected int _orgId;
        protected int _schoolingGradeId;
        /// <summary>
        /// Nullable, so an entry for a new student need not be tied to any abnormal process.
        /// </summary>
        protected int? _abnormalId;
        /// <summary>
        /// Defaults to 0, which matches no named member, until a type is assigned.
        /// </summary>
        protected AssignClassType _waitingAssignClassType;

        #endregion

        /// <summary>
        /// Byte-backed reasons with aliases: TransferIn equals Abnormal (2), and
        /// TowardsBackToSchool equals BackToSchool (3). So TransferIn == Abnormal is true, and
        /// turning the value 2 into a name may give either label.
        /// </summary>
        public enum AssignClassType : byte
        {
            NewStudent = 1, //入学
            Abnormal = 2, //异动
            TransferIn = Abnormal, //转入
            /// <summary>
            /// Referring to BackToSchool before its declaration is allowed, because enum members
            /// may take any other member's value.
            /// </summary>
            TowardsBackToSchool = BackToSchool, //复学
            BackToSchool = 3 //复学
        }

        #region Constructors

        public WaitingAssignClass()
        {
        }

        #endregion

        #region Public Properties

        public string StudentId
        {
            set { _studentId = value; }
            get { return _studentId; }
        }

        public string StudentCode
        {
            set { _studentCode = value; }
            get { return _studentCode; }
        }

        public string StudentName
        {
            set { _studentName = value; }
            get { return _studentName; }
        }

        public string Sex
        {
            set { _sex = value; }
            get { return _sex; }
        }

        public DateTime? Birthday
        {
            set { _birthday = value; }
            get { return _birthday; }
        }

        public int OrgId
        {
            set { _orgId = value; }
            get { return _orgId; }
        }

        public int SchoolingGradeId
        {
            set { _schoolingGradeId = value; }
            get { return _schoolingGradeId; }
        }

        public int? AbnormalId
        {
            set { _abnormalId = value; }
            get { return _abnormalId; }
        }

        public AssignClassType WaitingAssignClassType
        {
            set { _waitingAssignClassType = value; }
            get { return _waitingAssignClassType; }
        }

        #endregion
    }
}
