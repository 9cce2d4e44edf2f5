/*
 * Holds a student's death record as an abnormal-process entry. CreateDeath builds one through the
 * base-class setup and tags it with the Death process type. The record then carries copied school
 * details, a death kind, a reason and remarks. The kind is a DeathKindStatus that compares by its
 * byte code alone and has two shared named instances. DeathKindCode lets callers work with the
 * bare code, and the student-derived properties read the inherited _student, so a student must be
 * attached before they are used.
 */
using System;

namespace Srm.Model.DTO.AbnormalProcess
{
    [Serializable]
    public class Death : AbnormalProcessBase
    {
        protected int _schoolId;
        protected string _schoolCode;
        protected string _schoolName;
        protected string _innerSchoolCode;

        /// <summary>
        /// Null until a kind or a code is set, and while it is null the DeathKindCode getter
        /// reports null.
        /// </summary>
        protected DeathKindStatus _deathKind;

        protected string _deathReason;
        protected string _schoolRemark;
        protected string _memo;

        public Death()
        {
        }

        public int SchoolId
        {
            set { _schoolId = value; }
            get { return _schoolId; }
        }

        public string SchoolCode
        {
            set { _schoolCode = value; }
            get { return _schoolCode; }
        }

        public string SchoolName
        {
            set { _schoolName = value; }
            get { return _schoolName; }
        }

        public string InnerSchoolCode
        {
            set { _innerSchoolCode = value; }
            get { return _innerSchoolCode; }
        }

        /// <summary>
        /// Setting null throws, because value.Value is read without a check. Setting a code other
        /// than the current one attaches a new DeathKindStatus with no name, so a shared kind such
        /// as NormalDeath is never changed.
        /// </summary>
        public byte? DeathKindCode
        {
            set 
            {
                // Example: with NormalDeath (code 1) attached, setting 1 keeps that same instance
                // and writes the unchanged 1 back. Setting 2 replaces it with a new status whose
                // code is 2 and whose name is null.
                if (_deathKind == null || _deathKind.DeathKindCode != value.Value)
                    _deathKind = new DeathKindStatus();

                _deathKind.DeathKindCode = value.Value; 
            }
            get
            {
                if (_deathKind == null)
                    return null;
                return _deathKind.DeathKindCode;
            }
        }

        /// <summary>
        /// Stores the instance as given, so attaching NormalDeath or AbnormalDeath shares the
        /// static object with every other record that uses it.
        /// </summary>
        public DeathKindStatus DeathKind
        {
            set { _deathKind = value; }
            get { return _deathKind; }
        }



        public string DeathReason
        {
            set { _deathReason = value; }
            get { return _deathReason; }
        }

        public string SchoolRemark
        {
            set { _schoolRemark = value; }
            get { return _schoolRemark; }
        }

        public string Memo
        {
            set { _memo = value; }
            get { return _memo; }
        }


        /// <summary>
        /// These three read through _student directly, so a student must be attached first, and
        /// SexTypeCodeName also needs that student's SexType to be set.
        /// </summary>
        public string StudentName
        {
            get { return _student.StudentName; }
        }

        public string StudentCode
        {
            get { return _student.StudentCode; }
        }

        public string SexTypeCodeName
        {
            get { return _student.SexType.CodeName; }
        }

        public static Death CreateDeath()
        {
            Death d = new Death();
            d.InitNewAbnormalProcess();
            // Assigned after InitNewAbnormalProcess, so nothing that call sets up can replace the
            // Death type (code "51") on the returned record.
            d._abnormalProcessType = Srm.Model.DataCode.AbnormalProcessType.Death;

            return d;
        }
    }


    /// <summary>
    /// Death kind identified by a byte code. The constructor that sets a name is private, so only
    /// the static NormalDeath (1) and AbnormalDeath (2) get names at construction, though
    /// DeathKindName stays settable on any instance.
    /// </summary>
    public class DeathKindStatus
    {
        private byte _deathKindCode;
        private string _deathKindName;

        #region Constructors

        /// <summary>
        /// Default constructor for DeathKindStatus.
        /// </summary>
        public DeathKindStatus()
        { }

        /// <summary>
        /// PrimaryKey constructor for DeathKindStatus.
        /// </summary>
        /// <param name="deathKindCode">Primary Key.</param>
        /// <param name="deathKindName">Name of the death kind.</param>
        private DeathKindStatus(byte deathKindCode, string deathKindName)
        {
            _deathKindCode = deathKindCode;
            _deathKindName = deathKindName;
        }

        #endregion

        /// <summary>
        /// Primary Key
        /// </summary>
        public virtual byte DeathKindCode
        {
            get { return _deathKindCode; }
            set { _deathKindCode = value; }
        }

        /// <summary>
        /// 死亡类型名称
        /// </summary>
        public virtual string DeathKindName
        {
            get { return _deathKindName; }
            set { _deathKindName = value; }
        }

        #region Override Methods

        public override bool Equals(object obj)
        {
            // Equality ignores the name, so a new status with code 2 and no name equals
            // AbnormalDeath.
            if (obj is DeathKindStatus)
                return DeathKindCode == (obj as DeathKindStatus).DeathKindCode;
            else
                return false;
        }

        public override int GetHashCode()
        {
            // Hashing follows the same code-only rule, so equal statuses hash alike: code 1 hashes
            // the string "1DeathKindStatus".
            return (DeathKindCode + "DeathKindStatus").GetHashCode();
        }

        #endregion

        public static bool operator == (DeathKindStatus obj1, DeathKindStatus obj2)
        {
            // object.Equals is used instead of == so that these null checks do not call this
            // operator again. Two nulls are equal, and exactly one null is unequal.
            if (object.Equals(obj1, null) && object.Equals(obj2, null))
                return true;

            if (object.Equals(obj1, null) || object.Equals(obj2, null))
                return false;
                

            return obj1.Equals(obj2);
        }

        public static bool operator != (DeathKindStatus obj1, DeathKindStatus obj2)
        {
            return !(obj1 == obj2);
        }


        #region Static Field
        /// <summary>
        /// Built once when the type is first used and handed out by reference, so every caller
        /// shares these two objects.
        /// </summary>
        private static readonly DeathKindStatus _normalDeath = new DeathKindStatus(1, "正常死亡");
        private static readonly DeathKindStatus _abnormalDeath = new DeathKindStatus(2, "非正常死亡");

        public static DeathKindStatus NormalDeath
        {
            get { return _normalDeath; }
        }

        public static DeathKindStatus AbnormalDeath
        {
            get { return _abnormalDeath; }
        }
        #endregion
    }
}
