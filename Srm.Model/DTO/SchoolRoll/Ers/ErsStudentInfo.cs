/*
 * Carries a student's record with family and background details as a serializable data object. Its
 * identity rests only on the student id: Equals compares ids and GetHashCode hashes the same id,
 * so hashed collections treat two instances with equal ids as one. A shared static instance whose
 * id is the literal "null" serves as a null object, built through the private constructor. The
 * family member list starts empty rather than null.
 */
using Srm.Model.DTO.DataCode.Ers;
using System.Collections.Generic;

namespace Srm.Model.DTO.SchoolRoll.Ers
{
    [System.Serializable]
    public class ErsStudentInfo
    {
        #region 属性变量

        protected string _studentId; //学生Id
        protected string _studentCode; //学号
        protected string _innerStudentCode; //内部编号
        protected string _studentName; //姓名

        protected ErsStudentType _ersStudentType;   //学生类型
        protected string _parentHouseholdAddress;   //家长户口所在地
        protected string _householdAddress;     //户口所在地
        protected string _parentAddress;    //家长联系地址
        protected string _remark;   //家庭经济情况备注
        protected string _priseHistory;     //学校历史情况奖惩情况
        protected string _speciality;       //特长

        /// <summary>
        /// Starts as an empty list so callers can add members without a null check; the setter can
        /// still replace it, with null included.
        /// </summary>
        protected List<ErsFamilyStatus> _ersFamilyStatuses = new List<ErsFamilyStatus>();       //家庭成员

        #endregion

        #region 构建函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ErsStudentInfo()
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="studentId">学生Id</param>
        private ErsStudentInfo(string studentId)
        {
            // The only caller is the static null object at the end of the class, which fixes the
            // id to the literal "null".
            _studentId = studentId;
        }

        #endregion

        #region 属性
        
        /// <summary>
        /// 学生Id
        /// </summary>
        public string StudentId 
		{
			get{ return _studentId;}
			set{ _studentId = value;}
        }

        /// <summary>
        /// 学号
        /// </summary>
        public string StudentCode
        {
            get { return _studentCode; }
            set { _studentCode = value; }
        }

        /// <summary>
        /// 内部编号
        /// </summary>
        public string InnerStudentCode
        {
            get { return _innerStudentCode; }
            set { _innerStudentCode = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        /// <summary>
        /// 学生类型
        /// </summary>
        public ErsStudentType ErsStudentType
        {
            get { return _ersStudentType; }
            set { _ersStudentType = value; }
        }

        /// <summary>
        /// 家长户口地址
        /// </summary>
        public string ParentHouseholdAddress
        {
            get { return _parentHouseholdAddress; }
            set { _parentHouseholdAddress = value; }
        }

        /// <summary>
        /// 学生户口地址
        /// </summary>
        public string HouseholdAddress
        {
            get { return _householdAddress; }
            set { _householdAddress = value; }
        }

        /// <summary>
        /// 家长联系地址
        /// </summary>
        public string ParentAddress
        {
            get { return _parentAddress; }
            set { _parentAddress = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 奖励情况
        /// </summary>
        public string PriseHistory
        {
            get { return _priseHistory; }
            set { _priseHistory = value; }
        }

        /// <summary>
        /// 特长
        /// </summary>
        public string Speciality
        {
            get { return _speciality; }
            set { _speciality = value; }
        }

        /// <summary>
        /// 家庭成员集合
        /// </summary>
        public List<ErsFamilyStatus> ErsFamilyStatuses
        {
            get { return _ersFamilyStatuses; }
            set { _ersFamilyStatuses = value; }
        }

        /// <summary>
        /// ErsStudentInfo空对象
        /// </summary>
        public static ErsStudentInfo NullErsStudentInfo
        {
            // Returns the same shared instance on every call, so a change made through it is seen
            // by every caller.
            get { return _nullErsStudentInfo; }
        }

        #endregion

        # region override

        /// <summary>
        /// Equality uses only the student id. Any other type, or a null argument, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ErsStudentInfo)
            {
                ErsStudentInfo ersStudentInfo = (ErsStudentInfo)obj;
                // String == compares contents, and two null ids also count as equal, which
                // GetHashCode matches by hashing null to 0.
                return _studentId == ersStudentInfo._studentId;
            }
            else
                return false;

        }

        /// <summary>
        /// An instance whose id is unset hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return _studentId == null ? 0 : _studentId.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Built once when the type is initialised; through Equals it matches any instance whose id
        /// is "null".
        /// </summary>
        private static ErsStudentInfo _nullErsStudentInfo = new ErsStudentInfo("null");
    }
}
