/*
 * Holds one school record as a plain data object: each field sits behind a virtual property that
 * hands the value straight through, with no checks, trimming or defaults. Descriptive details are
 * kept as text, while location, category and teaching language point to separate objects that stay
 * null until assigned. Grades and schooling lengths are lists created with the object and exposed
 * only through getters, so callers fill them in place. The int constructor sets only the
 * organisation id, and every other member keeps its default until assigned.
 */
using System.Collections.Generic;
using Srm.Model.DataCode;

using Gxi.Attribute;

namespace Srm.Model.Org
{
    /// <summary>
    /// A school as an organisation. Its id is the organisation id, and most descriptive fields are
    /// plain strings with no format checks here.
    /// </summary>
    [ClassComment("学校")]
    public class School
    {
        #region Member Variables
        /// <summary>
        /// The only identity field. It is 0 after the parameterless constructor, and nothing here
        /// checks that it is positive or unique.
        /// </summary>
        protected int _orgId;//组织Id
        /// <summary>
        /// Marks a school that is not a physical one. The field defaults to false.
        /// </summary>
        protected bool _isVirtual;//是否虚拟
        /// <summary>
        /// SchoolCode and InnerSchoolCode are separate strings, and nothing here links them or
        /// keeps either one unique.
        /// </summary>
        protected string _schoolCode;
        protected string _schoolName;
        protected string _schoolAddress;
        protected string _innerSchoolCode;
        /// <summary>
        /// The heads of the school are kept as free text, not as references to person objects.
        /// </summary>
        protected string _schoolMaster;
        protected string _partyMaster;
        /// <summary>
        /// The founding year and month, and the anniversary day below, are stored as text and never
        /// parsed here.
        /// </summary>
        protected string _schoolBirth;
        protected string _schoolBirthday;
        /// <summary>
        /// Plain text, unlike CityOrg below, which links to an organisation object.
        /// </summary>
        protected string _schoolSuperior;
        /// <summary>
        /// The contact fields take any string as given, so a postcode, phone number, mail address
        /// or page address in any shape is stored unchanged.
        /// </summary>
        protected string _postCode;
        protected string _contactTel;
        protected string _faxTel;
        protected string _eMail;
        protected string _homePage;
        protected string _orgCode;
        /// <summary>
        /// The code-table references here may be null when unset, and no defaults are supplied.
        /// </summary>
        protected AreaEconomy _areaEconomy;
        protected AreaNation _areaNation;
        protected AreaType _areaType;
        protected RunSchoolType _runSchoolType;
        protected SchoolType _schoolType;
        /// <summary>
        /// Both teaching languages use the same type, and nothing here stops them from being set to
        /// the same object, or the assistant one being set while the main one is null.
        /// </summary>
        protected TeachingLanguage _mainTeachingLanguage;
        protected TeachingLanguage _assistantTeachingLanguage;

        /// <summary>
        /// The administrative organisation the school belongs to.
        /// </summary>
        protected CityOrg _cityOrg;

        /// <summary>
        /// Grades and SchoolingLengthes start as empty lists and have no setters. Callers change
        /// the contents, and the list objects stay the same.
        /// </summary>
        protected IList<Grade> _grades = new List<Grade>();

        /// <summary>
        /// The list object is the same as long as only this class assigns the field, so callers may
        /// keep a reference to it and see later additions.
        /// </summary>
        protected IList<SchoolingLength> _schoolingLengthes = new List<SchoolingLength>();

        #endregion

        #region 构造函数

        /// <summary>
        /// Leaves OrgId at 0, IsVirtual false, every string and object reference null, and the two
        /// lists empty.
        /// </summary>
        public School() { }

        /// <summary>
        /// The school id given here becomes OrgId.
        /// </summary>
        public School(int schoolId)
        {
            // For example, new School(12) gives OrgId 12, and all other members stay as the
            // parameterless constructor leaves them.
            _orgId = schoolId;
        }
        #endregion


        #region Public Properties
        /// <summary>
        /// Every property here is virtual, so a subclass can override any getter or setter.
        /// </summary>
        [PropertyComment("组织Id")]
        public virtual int OrgId
        {
            get { return _orgId; }
            set { _orgId = value; }
        }

        [PropertyComment("是否虚拟")]
        public virtual bool IsVirtual
        {
            get { return _isVirtual; }
            set { _isVirtual = value; }
        }

        [PropertyComment("学校编码")]
        public virtual string SchoolCode
        {
            get { return _schoolCode; }
            set { _schoolCode = value; }
        }

        [PropertyComment("学校名称")]
        public virtual string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }

        [PropertyComment("学校地址")]
        public virtual string SchoolAddress
        {
            get { return _schoolAddress; }
            set { _schoolAddress = value; }
        }

        [PropertyComment("学校代码")]
        public virtual string InnerSchoolCode
        {
            get { return _innerSchoolCode; }
            set { _innerSchoolCode = value; }
        }

        [PropertyComment("学校校长")]
        public virtual string SchoolMaster
        {
            get { return _schoolMaster; }
            set { _schoolMaster = value; }
        }

        [PropertyComment("党组书记")]
        public virtual string PartyMaster
        {
            get { return _partyMaster; }
            set { _partyMaster = value; }
        }

        [PropertyComment("建校年月")]
        public virtual string SchoolBirth
        {
            get { return _schoolBirth; }
            set { _schoolBirth = value; }
        }

        [PropertyComment("校庆日")]
        public virtual string SchoolBirthday
        {
            get { return _schoolBirthday; }
            set { _schoolBirthday = value; }
        }

        [PropertyComment("学校主管部门")]
        public virtual string SchoolSuperior
        {
            get { return _schoolSuperior; }
            set { _schoolSuperior = value; }
        }

        [PropertyComment("邮政编码")]
        public virtual string PostCode
        {
            get { return _postCode; }
            set { _postCode = value; }
        }

        [PropertyComment("联系电话")]
        public virtual string ContactTel
        {
            get { return _contactTel; }
            set { _contactTel = value; }
        }

        [PropertyComment("传真电话")]
        public virtual string FaxTel
        {
            get { return _faxTel; }
            set { _faxTel = value; }
        }

        [PropertyComment("电子信箱")]
        public virtual string EMail
        {
            get { return _eMail; }
            set { _eMail = value; }
        }

        [PropertyComment("主页地址")]
        public virtual string HomePage
        {
            get { return _homePage; }
            set { _homePage = value; }
        }

        [PropertyComment("组织机构代码")]
        public virtual string OrgCode
        {
            get { return _orgCode; }
            set { _orgCode = value; }
        }

        [PropertyComment("所在地经济属性")]
        public virtual AreaEconomy AreaEconomy
        {
            get { return _areaEconomy; }
            set { _areaEconomy = value; }
        }

        [PropertyComment("所在地民族属性")]
        public virtual AreaNation AreaNation
        {
            get { return _areaNation; }
            set { _areaNation = value; }
        }

        [PropertyComment("所在地类别")]
        public virtual AreaType AreaType
        {
            get { return _areaType; }
            set { _areaType = value; }
        }

        [PropertyComment("办学类别")]
        public virtual RunSchoolType RunSchoolType
        {
            get { return _runSchoolType; }
            set { _runSchoolType = value; }
        }

        [PropertyComment("学校类别")]
        public virtual SchoolType SchoolType
        {
            get { return _schoolType; }
            set { _schoolType = value; }
        }

        [PropertyComment("主教学语言")]
        public virtual TeachingLanguage MainTeachingLanguage
        {
            get { return _mainTeachingLanguage; }
            set { _mainTeachingLanguage = value; }
        }

        [PropertyComment("辅教学语言")]
        public virtual TeachingLanguage AssistantTeachingLanguage
        {
            get { return _assistantTeachingLanguage; }
            set { _assistantTeachingLanguage = value; }
        }

        [PropertyComment("行政组织")]
        public virtual CityOrg CityOrg
        {
            get { return _cityOrg; }
            set { _cityOrg = value; }
        }

        /// <summary>
        /// With no setter, a whole new list cannot be assigned from outside. To replace the grades,
        /// clear this list and add the new items. Within this class the field is assigned only
        /// once, so a read does not return null.
        /// </summary>
        [PropertyComment("年级")]
        public virtual IList<Grade> Grades
        {
            get { return _grades; }
        }

        /// <summary>
        /// Works like Grades: read-only reference, mutable contents, empty at construction.
        /// </summary>
        [PropertyComment("学制")]
        public virtual IList<SchoolingLength> SchoolingLengthes
        {
            get { return _schoolingLengthes; }
        }
        #endregion


    }
}
