/*
 * Models a student's core record as a serializable entity. It covers identity, personal and
 * contact data, household and address details, references to code objects, and the current class,
 * grade and school. Most properties are plain virtual pass-throughs, while StudentOriginCode reads
 * through the StudentOrigin reference. Students sort by a number built from selected digits of
 * StudentCode. SynSexToStudentCode rewrites one digit of that code from SexType, a digit CompareTo
 * never reads. Nested types supply the byte values for Status and the category for
 * RecruitClassCode.
 */
using System;
using Srm.Model.DataCode;
using Gxi.Attribute;

namespace Srm.Model.SchoolRoll
{
    /// <summary>
    /// 学生基本信息C#类。
    /// 建立日期：2008-09-08  2009-09-16
    /// 最近修改日期：2008-09-08  2009-09-16
    /// </summary>
    [Serializable]
    [ClassComment("学生基本信息")]
    public class Student : IComparable
    {
        #region 属性变量

        protected string _studentId; //学生Id
        protected string _studentCode; //学号
        protected string _innerStudentCode; //内部编号
        protected string _studentName; //姓名
        protected string _oldName; //曾用名
        protected string _identityCard; //身份证号
        /// <summary>
        /// Nullable value fields like this one stay null when the value is unknown; the
        /// non-nullable Status instead starts at 0.
        /// </summary>
        protected DateTime? _birthday; //出生日期
        protected string _religion; //宗教信仰
        protected string _address; //现住址
        protected int? _addressDoorplate; //现住址的街道的门牌号码

        protected string _householAddress; //户口所在地

        /// <summary>
        /// Region data for the household address is kept in two forms: a national code and name
        /// here, and a region id and name further down.
        /// </summary>
        protected string _householdAddressNationRegionCode; //户口所在地全国行政区划码
        protected string _householdAddressNationRegionName;  //户口所在地全国行政区划

        protected int? _householdDoorplate; //户口所在地街道的门牌号码
        protected bool? _floatingPopulationStatus; //流动人口状况
        protected string _speciality; //特长
        protected string _contactTel; //联系电话
        protected string _correspondAddress; //通信地址
        protected string _postCode; //邮政编码
        protected string _eMail; //电子信箱
        protected string _homePage; //主页地址
        /// <summary>
        /// The getter hands out this same array, so any change a caller makes to its bytes shows
        /// through the student.
        /// </summary>
        protected byte[] _photo; //照片
		/// <summary>
		/// Holds one of the StudentStatus byte values; a new instance starts at 0, which equals
		/// StudentStatus.CANCEL.
		/// </summary>
		protected byte _status; //学生当前的状态
        /// <summary>
        /// Holds only the class id; the class name is kept separately in _className.
        /// </summary>
        protected int? _class ; //班级Id
        protected BloodType _bloodType; //血型
        protected int? _householdAddressRegionId; //户口所在地区划Id
        protected string _householdAddressRegionName; //户口所在地区划
        protected int? _addressRegionId; //现住址行政区划Id
        protected string _addressRegionName; //现住址行政区划
        /// <summary>
        /// Code-table references like this stay null until they are assigned.
        /// </summary>
        protected Country _country; //国别码
        protected Emigrant _emigrant; //港澳台侨码
        protected HealthStatus _healthStatus; //健康状况码
        protected HouseholdType _householdType; //户口性质代码
        protected Nation _nation; //民族
        /// <summary>
        /// Birthplace and native place are each held as a code string plus a separate name string,
        /// not as code objects.
        /// </summary>
        protected string _birthRegion; //出生地码
        protected string _birthRegionName; //出生地
        protected string _nationRegion; //籍贯码
        protected string _nationRegionName; //籍贯
        protected PoliticalStatus _politicalStatus; //政治面貌码
        protected SexType _sexType; //性别码
        protected StudentOrigin _studentOrigin; //学生来源码
        protected StudentType _studentType; //学生类别码
        protected string _studentOriginCode;//学生来源编码
        protected int? _schoolingGradeId;   //预计修业年限ID
        protected bool? _isAreaStudent;//学生地段
        protected RecruitClass? _recruitClassCode;//招生大类
        protected byte? _upGradeType;//学生升学类型
        protected byte? _areaStudentType;//学籍学生地段类型

        /// <summary>
        /// Current class, grade and school names and ids carry no PropertyComment attribute, and
        /// nothing in this class keeps them in step with Class.
        /// </summary>
        protected string _className; //当前班级名称
        protected int? _gradeId; //当前年级ID
        protected string _gradeName; //当前年级名称
        protected int? _schoolId; //当前学校ID
        protected string _schoolName; //当前学校名称 

        #endregion

        #region 构建函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Student()
        { }

        #endregion
    
        #region 属性

        /// <summary>
        /// 学生Id
        /// </summary>
        [PropertyComment("学生Id")]
        public virtual string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }

        /// <summary>
        /// 学号
        /// </summary>
        [PropertyComment("学号")]
        public virtual string StudentCode
        {
            get { return _studentCode; }
            set { _studentCode = value; }
        }

        /// <summary>
        /// 内部编号
        /// </summary>
        [PropertyComment("内部编号")]
        public virtual string InnerStudentCode
        {
            get { return _innerStudentCode; }
            set { _innerStudentCode = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        [PropertyComment("姓名")]
        public virtual string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        /// <summary>
        /// 曾用名
        /// </summary>
        [PropertyComment("曾用名")]
        public virtual string OldName
        {
            get { return _oldName; }
            set { _oldName = value; }
        }
    
        /// <summary>
        /// 身份证号
        /// </summary>
        [PropertyComment("身份证号")]
        public virtual string IdentityCard
        {
            get { return _identityCard; }
            set { _identityCard = value; }
        }
    
        /// <summary>
        /// 出生日期
        /// </summary>
        [PropertyComment("出生日期")]
        public virtual DateTime? Birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
    
        /// <summary>
        /// 宗教信仰
        /// </summary>
        [PropertyComment("宗教信仰")]
        public virtual string Religion
        {
            get { return _religion; }
            set { _religion = value; }
        }
    
        /// <summary>
        /// 现住址
        /// </summary>
        [PropertyComment("现住址")]
        public virtual string Address
        {
            get { return _address; }
            set { _address = value; }
        }
    

        /// <summary>
        /// 现住址的街道的门牌号码
        /// </summary>
        [PropertyComment("现住址的街道的门牌号码")]
        public virtual int? AddressDoorplate
        {
            get { return _addressDoorplate; }
            set { _addressDoorplate = value; }
        }
    
        /// <summary>
        /// 户口所在地
        /// </summary>
        [PropertyComment("户口所在地")]
        public virtual string HouseholAddress
        {
            get { return _householAddress; }
            set { _householAddress = value; }
        }

        /// <summary>
        /// 户口所在地全国行政区划码
        /// </summary>
        [PropertyComment("户口所在地全国行政区划码")]
        public virtual string HouseholdAddressNationRegionCode
        {
            get { return _householdAddressNationRegionCode; }
            set { _householdAddressNationRegionCode = value; }
        }

        /// <summary>
        /// 户口所在地全国行政区划
        /// </summary>
        [PropertyComment("户口所在地全国行政区划")]
        public virtual string HouseholdAddressNationRegionName
        {
            get { return _householdAddressNationRegionName; }
            set { _householdAddressNationRegionName = value; }
        }
    
        /// <summary>
        /// 户口所在地街道的门牌号码
        /// </summary>
        [PropertyComment("户口所在地街道的门牌号码")]
        public virtual int? HouseholdDoorplate
        {
            get { return _householdDoorplate; }
            set { _householdDoorplate = value; }
        }
    
        /// <summary>
        /// 流动人口状况
        /// </summary>
        [PropertyComment("流动人口状况")]
        public virtual bool? FloatingPopulationStatus
        {
            get { return _floatingPopulationStatus; }
            set { _floatingPopulationStatus = value; }
        }
    
        /// <summary>
        /// 特长
        /// </summary>
        [PropertyComment("特长")]
        public virtual string Speciality
        {
            get { return _speciality; }
            set { _speciality = value; }
        }
    
        /// <summary>
        /// 联系电话
        /// </summary>
        [PropertyComment("联系电话")]
        public virtual string ContactTel
        {
            get { return _contactTel; }
            set { _contactTel = value; }
        }
    
        /// <summary>
        /// 通信地址
        /// </summary>
        [PropertyComment("通信地址")]
        public virtual string CorrespondAddress
        {
            get { return _correspondAddress; }
            set { _correspondAddress = value; }
        }
    
        /// <summary>
        /// 邮政编码
        /// </summary>
        [PropertyComment("邮政编码")]
        public virtual string PostCode
        {
            get { return _postCode; }
            set { _postCode = value; }
        }
    
        /// <summary>
        /// 电子信箱
        /// </summary>
        [PropertyComment("电子信箱")]
        public virtual string EMail
        {
            get { return _eMail; }
            set { _eMail = value; }
        }
    
        /// <summary>
        /// 主页地址
        /// </summary>
        [PropertyComment("主页地址")]
        public virtual string HomePage
        {
            get { return _homePage; }
            set { _homePage = value; }
        }
    
        /// <summary>
        /// 照片
        /// </summary>
        [PropertyComment("照片")]
        public virtual byte[] Photo
        {
            get { return _photo; }
            set { _photo = value; }
        }
    
        /// <summary>
        /// 学生当前的状态
        /// </summary>
        [PropertyComment("学生当前的状态")]
        public virtual byte Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 血型
        /// </summary>
        [PropertyComment("血型")]
        public virtual BloodType BloodType
        {
            get { return _bloodType; }
            set { _bloodType = value; }
        }

        /// <summary>
        /// 班级
        /// </summary>
        [PropertyComment("班级Id")]
        public virtual int? Class
        {
            get { return _class; }
            set { _class = value; }
        }

        /// <summary>
        /// 户口所在地区划Id
        /// </summary>
        [PropertyComment("户口所在地区划Id")]
        public virtual int? HouseholdAddressRegionId
        {
            get { return _householdAddressRegionId; }
            set { _householdAddressRegionId = value; }
        }

        /// <summary>
        /// 户口所在地区划
        /// </summary>
        [PropertyComment("户口所在地区划")]
        public virtual string HouseholdAddressRegionName
        {
            get { return _householdAddressRegionName; }
            set { _householdAddressRegionName = value; }
        }

        /// <summary>
        /// 现住址行政区划Id
        /// </summary>
        [PropertyComment("现住址行政区划Id")]
        public virtual int? AddressRegionId
        {
            get { return _addressRegionId; }
            set { _addressRegionId = value; }
        }

        /// <summary>
        /// 现住址行政区划
        /// </summary>
        [PropertyComment("现住址行政区划")]
        public virtual string AddressRegionName
        {
            get { return _addressRegionName; }
            set { _addressRegionName = value; }
        }

        /// <summary>
        /// 国别码
        /// </summary>
        [PropertyComment("国别码")]
        public virtual Country Country
        {
            get { return _country; }
            set { _country = value; }
        }

        /// <summary>
        /// 港澳台侨码
        /// </summary>
        [PropertyComment("港澳台侨码")]
        public virtual Emigrant Emigrant
        {
            get { return _emigrant; }
            set { _emigrant = value; }
        }

        /// <summary>
        /// 健康状况码
        /// </summary>
        [PropertyComment("健康状况码")]
        public virtual HealthStatus HealthStatus
        {
            get { return _healthStatus; }
            set { _healthStatus = value; }
        }

        /// <summary>
        /// 户口性质代码
        /// </summary>
        [PropertyComment("户口性质代码")]
        public virtual HouseholdType HouseholdType
        {
            get { return _householdType; }
            set { _householdType = value; }
        }

        /// <summary>
        /// 民族
        /// </summary>
        [PropertyComment("民族")]
        public virtual Nation Nation
        {
            get { return _nation; }
            set { _nation = value; }
        }

        /// <summary>
        /// 出生地码
        /// </summary>
        [PropertyComment("出生地码")]
        public virtual string BirthRegion
        {
            get { return _birthRegion; }
            set { _birthRegion = value; }
        }

        /// <summary>
        /// 出生地
        /// </summary>
        [PropertyComment("出生地")]
        public virtual string BirthRegionName
        {
            get { return _birthRegionName; }
            set { _birthRegionName = value; }
        }

        /// <summary>
        /// 籍贯码
        /// </summary>
        [PropertyComment("籍贯码")]
        public virtual string NativeRegion
        {
            get { return _nationRegion; }
            set { _nationRegion = value; }
        }

        /// <summary>
        /// 籍贯
        /// </summary>
        [PropertyComment("籍贯")]
        public virtual string NationRegionName
        {
            get { return _nationRegionName; }
            set { _nationRegionName = value; }
        }

        /// <summary>
        /// 政治面貌码
        /// </summary>
        [PropertyComment("政治面貌码")]
        public virtual PoliticalStatus PoliticalStatus
        {
            get { return _politicalStatus; }
            set { _politicalStatus = value; }
        }

        /// <summary>
        /// 性别码
        /// </summary>
        [PropertyComment("性别码")]
        public virtual SexType SexType
        {
            get { return _sexType; }
            set { _sexType = value; }
        }

        /// <summary>
        /// 学生来源码
        /// </summary>
        [PropertyComment("学生来源码")]
        public virtual StudentOrigin StudentOrigin
        {
            get { return _studentOrigin; }
            set { _studentOrigin = value; }
        }

        /// <summary>
        /// 学生来源编码
        /// </summary>
        [PropertyComment("学生来源编码")]
        public virtual string StudentOriginCode
        {
            // Derived from the StudentOrigin reference on every read, giving null when no origin
            // is set.
            get { return _studentOrigin == null ? null : _studentOrigin.StudentOriginCode; }
            set { _studentOriginCode = value; }
        }

        /// <summary>
        /// 学生类别码
        /// </summary>
        [PropertyComment("学生类别码")]
        public virtual StudentType StudentType
        {
            get { return _studentType; }
            set { _studentType = value; }
        }

        /// <summary>
        /// 学生地段
        /// </summary>
        [PropertyComment("学生地段")]
        public bool? IsAreaStudent
        {
            // Unlike most properties here, this one and the next three are not virtual, so a
            // subclass cannot override them.
            get { return _isAreaStudent; }
            set { _isAreaStudent = value; }
        }

        /// <summary>
        /// 招生大类：1 义务教育阶段，2 普通高中
        /// </summary>
        [PropertyComment("招生大类")]
        public RecruitClass? RecruitClassCode
        {
            // Null means no category is set; otherwise it holds Mandatory (1) or Guidance (2) from
            // the nested enum.
            get { return _recruitClassCode; }
            set { _recruitClassCode = value; }
        }

        /// <summary>
        /// 学生升学类型
        /// </summary>
        [PropertyComment("学生升学类型")]
        public byte? UpGradeType
        {
            get { return _upGradeType; }
            set { _upGradeType = value; }
        }

        /// <summary>
        /// 学籍学生地段类型
        /// </summary>
        [PropertyComment("学籍学生地段类型")]
        public byte? AreaStudentType
        {
            get { return _areaStudentType; }
            set { _areaStudentType = value; }
        }

        /// <summary>
        /// 班级名称
        /// </summary>
        public virtual string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        /// <summary>
        /// 年级Id
        /// </summary>
        public virtual int? GradeId
        {
            get { return _gradeId; }
            set { _gradeId = value; }
        }

        /// <summary>
        /// 年级名称
        /// </summary>
        public virtual string GradeName
        {
            get { return _gradeName; }
            set { _gradeName = value; }
        }

        /// <summary>
        /// 预计修学年限ID
        /// </summary>
        public virtual int? SchoolingGradeId
        {
            get { return _schoolingGradeId; }
            set { _schoolingGradeId = value; }
        }

        /// <summary>
        /// 学校Id
        /// </summary>
        public virtual int? SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }

        /// <summary>
        /// 学校名称
        /// </summary>
        public virtual string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }
        #endregion

        #region IComparable 成员

        public int CompareTo(object obj)
        {
            // Both codes must be all digits and at least 12 characters long. Each code is turned
            // into a number from characters 6–9, then 0–1, then everything from index 12 on,
            // parsed as a long and compared. For example, "1234567890123456" gives "7890" + "12" +
            // "3456", which is 7890123456. Characters 2–5 and 10–11 play no part, so codes
            // differing only there compare equal. Any other argument, null included, ends in the
            // ArgumentException.
            if (obj is Student)
            {
                Student stu2 = (Student)obj;
                long n1 = long.Parse(this.StudentCode.Substring(6, 4) + this.StudentCode.Substring(0, 2) + this.StudentCode.Substring(12, this.StudentCode.Length - 12));
                long n2 = long.Parse(stu2.StudentCode.Substring(6, 4) + stu2.StudentCode.Substring(0, 2) + stu2.StudentCode.Substring(12, stu2.StudentCode.Length - 12));
                return n1.CompareTo(n2);
            }
            else
                throw (new ArgumentException("object is not a Student"));
        }

        #endregion

        #region 学生状态常量
        /// <summary>
        /// Byte values for Status. They are static readonly rather than const, so they can't serve
        /// as switch case labels.
        /// </summary>
        public static class StudentStatus
        {
            public static readonly Byte CANCEL = 0;
            public static readonly Byte NORMAL = 1;

            public static readonly Byte SUSPENDSCHOOLING = 50;
            public static readonly Byte LEAVESCHOOL = 51;
            public static readonly Byte DEATH = 52;
            public static readonly Byte DISCONTINUESTUDYING = 61;
        }
        #endregion
    
        #region 同步性别到学号里
        /// <summary>
        /// 同步性别到学号里
        /// </summary>
        public void SynSexToStudentCode()
        {
            // Does nothing unless a sex type is set and StudentCode has exactly 16 characters.
            if (SexType == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(this.StudentCode))
            {
                return;
            }
            if (this.StudentCode.Length != 16)
            {
                return;
            }
            // Overwrites only the character at index 11, which CompareTo ignores. For example,
            // "1234567890123456" with code "1" becomes "12345678901" + "1" + "3456", giving
            // "1234567890113456".
            if (this.SexType.SexTypeCode == "1")
            {
                this.StudentCode = this.StudentCode.Substring(0, 11) + "1" + this.StudentCode.Substring(12, 4);

            }
            else
            {
                // Any SexTypeCode other than "1", null included, writes "2".
                this.StudentCode = this.StudentCode.Substring(0, 11) + "2" + this.StudentCode.Substring(12, 4);
            }
        }
        #endregion

        #region 招生大类
        /// <summary>
        /// The members start at 1, so default(RecruitClass) is 0 and matches neither member; the
        /// nullable property uses null for an unset value instead.
        /// </summary>
        public enum RecruitClass 
        { 
            /// <summary>
            /// 义务教育阶段
            /// </summary>
            Mandatory = 1,
            /// <summary>
            /// 普通高中
            /// </summary>
            Guidance = 2
        };
        #endregion

    }
}
