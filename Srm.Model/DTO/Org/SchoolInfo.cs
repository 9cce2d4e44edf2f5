/*
 * Describes a school as a serializable record. It holds identity, address and contact details as
 * strings, code-table values for area, school type, class and teaching languages, the
 * administrative organization the school sits under, and lists of grades and schooling lengths.
 * GetEnrollGrades and GetFormerGrades split the grade list by whether each grade's status is
 * CLOSED, so between them they return every grade exactly once. Both lists start empty, and the
 * list properties hand out and take the live list objects rather than copies.
 */
using System;
using System.Collections.Generic;
using Gxi.Attribute;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.Org
{
    [Serializable]
    [ClassCommentAttribute("学校")]
    public class SchoolInfo
    {
        /// <summary>
        /// OrgId is an integer key kept apart from the string OrgCode further down, and nothing
        /// here links the two or checks that they agree.
        /// </summary>
        protected int _orgId;
        protected bool _isVirtual;
        /// <summary>
        /// SchoolCode and InnerSchoolCode are independent strings. No format, length or uniqueness
        /// is checked for either.
        /// </summary>
        protected string _schoolCode;
        protected string _schoolName;
        protected string _schoolAddress;
        protected string _innerSchoolCode;
        protected string _schoolMaster;
        protected string _partyMaster;
        /// <summary>
        /// The founding date and the anniversary are stored as free text without parsing, so
        /// whatever format a caller stores comes back unchanged, and no date arithmetic is possible
        /// here.
        /// </summary>
        protected string _schoolBirth;
        protected string _schoolBirthday;
        protected string _schoolSuperior;
        protected string _postCode;
        protected string _contactTel;
        protected string _faxTel;
        protected string _eMail;
        protected string _homePage;
        protected string _orgCode;
        /// <summary>
        /// These code-table references start null and stay null until they are assigned, so
        /// consumers must handle a school with no area, school type or language set.
        /// </summary>
        protected AreaEconomy _areaEconomy;
        protected AreaNation _areaNation;
        protected AreaType _areaType;
        protected RunSchoolType _runSchoolType;
        protected SchoolType _schoolType;
        protected SchoolClass _schoolClass;
        /// <summary>
        /// The main and the assistant teaching language share one type, and nothing here stops the
        /// same value from being assigned to both.
        /// </summary>
        protected TeachingLanguage _mainTeachingLanguage;
        protected TeachingLanguage _assistantTeachingLanguage;
        /// <summary>
        /// The administrative organization the school belongs to. It is null until set, and it is
        /// not filled by the constructor.
        /// </summary>
        protected CityOrgInfo _cityOrg;
        /// <summary>
        /// Both lists are created empty when the object is built, so callers and the two grade
        /// methods can iterate them at once, unless a setter later assigns null.
        /// </summary>
        protected List<GradeInfo> _grades = new List<GradeInfo>();
        protected List<SchoolingLength> _schoolingLengthes = new List<SchoolingLength>();

        public SchoolInfo()
        {
        }

        /// <summary>
        /// 组织Id
        /// </summary>
        [PropertyCommentAttribute("组织Id")]
        public virtual int OrgId
        {
            get { return _orgId; }
            set { _orgId = value; }
        }

        /// <summary>
        /// 是否虚拟
        /// </summary>
        [PropertyCommentAttribute("是否虚拟")]
        public virtual bool IsVirtual
        {
            get { return _isVirtual; }
            set { _isVirtual = value; }
        }

        /// <summary>
        /// 学校编码
        /// </summary>
        [PropertyCommentAttribute("学校编码")]
        public virtual string SchoolCode
        {
            get { return _schoolCode; }
            set { _schoolCode = value; }
        }

        /// <summary>
        /// 学校名称
        /// </summary>
        [PropertyCommentAttribute("学校名称")]
        public virtual string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }

        /// <summary>
        /// 学校地址
        /// </summary>
        [PropertyCommentAttribute("学校地址")]
        public virtual string SchoolAddress
        {
            get { return _schoolAddress; }
            set { _schoolAddress = value; }
        }

        /// <summary>
        /// 学校代码
        /// </summary>
        [PropertyCommentAttribute("学校代码")]
        public virtual string InnerSchoolCode
        {
            get { return _innerSchoolCode; }
            set { _innerSchoolCode = value; }
        }

        /// <summary>
        /// 学校校长
        /// </summary>
        [PropertyCommentAttribute("学校校长")]
        public virtual string SchoolMaster
        {
            get { return _schoolMaster; }
            set { _schoolMaster = value; }
        }

        /// <summary>
        /// 党组书记
        /// </summary>
        [PropertyCommentAttribute("党组书记")]
        public virtual string PartyMaster
        {
            get { return _partyMaster; }
            set { _partyMaster = value; }
        }

        /// <summary>
        /// 建校年月
        /// </summary>
        [PropertyCommentAttribute("建校年月")]
        public virtual string SchoolBirth
        {
            get { return _schoolBirth; }
            set { _schoolBirth = value; }
        }

        /// <summary>
        /// 校庆日
        /// </summary>
        [PropertyCommentAttribute("校庆日")]
        public virtual string SchoolBirthday
        {
            get { return _schoolBirthday; }
            set { _schoolBirthday = value; }
        }

        /// <summary>
        /// 学校主管部门
        /// </summary>
        [PropertyCommentAttribute("学校主管部门")]
        public virtual string SchoolSuperior
        {
            get { return _schoolSuperior; }
            set { _schoolSuperior = value; }
        }

        /// <summary>
        /// 邮政编码
        /// </summary>
        [PropertyCommentAttribute("邮政编码")]
        public virtual string PostCode
        {
            get { return _postCode; }
            set { _postCode = value; }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        [PropertyCommentAttribute("联系电话")]
        public virtual string ContactTel
        {
            get { return _contactTel; }
            set { _contactTel = value; }
        }

        /// <summary>
        /// 传真电话
        /// </summary>
        [PropertyCommentAttribute("传真电话")]
        public virtual string FaxTel
        {
            get { return _faxTel; }
            set { _faxTel = value; }
        }

        /// <summary>
        /// 电子信箱
        /// </summary>
        [PropertyCommentAttribute("电子信箱")]
        public virtual string EMail
        {
            get { return _eMail; }
            set { _eMail = value; }
        }

        /// <summary>
        /// 主页地址
        /// </summary>
        [PropertyCommentAttribute("主页地址")]
        public virtual string HomePage
        {
            get { return _homePage; }
            set { _homePage = value; }
        }

        /// <summary>
        /// 组织机构代码
        /// </summary>
        [PropertyCommentAttribute("组织机构代码")]
        public virtual string OrgCode
        {
            get { return _orgCode; }
            set { _orgCode = value; }
        }

        /// <summary>
        /// 所在地经济属性
        /// </summary>
        [PropertyCommentAttribute("所在地经济属性")]
        public virtual AreaEconomy AreaEconomy
        {
            get { return _areaEconomy; }
            set { _areaEconomy = value; }
        }

        /// <summary>
        /// 所在地民族属性
        /// </summary>
        [PropertyCommentAttribute("所在地民族属性")]
        public virtual AreaNation AreaNation
        {
            get { return _areaNation; }
            set { _areaNation = value; }
        }

        /// <summary>
        /// 所在地类别
        /// </summary>
        [PropertyCommentAttribute("所在地类别")]
        public virtual AreaType AreaType
        {
            get { return _areaType; }
            set { _areaType = value; }
        }

        /// <summary>
        /// 办学类别
        /// </summary>
        [PropertyCommentAttribute("办学类别")]
        public virtual RunSchoolType RunSchoolType
        {
            get { return _runSchoolType; }
            set { _runSchoolType = value; }
        }

        /// <summary>
        /// 学校类别
        /// </summary>
        [PropertyCommentAttribute("学校类别")]
        public virtual SchoolType SchoolType
        {
            get { return _schoolType; }
            set { _schoolType = value; }
        }

        /// <summary>
        /// 学校分类
        /// </summary>
        [PropertyCommentAttribute("学校分类")]
        public virtual SchoolClass SchoolClass
        {
            get { return _schoolClass; }
            set { _schoolClass = value; }
        }

        /// <summary>
        /// 主教学语言
        /// </summary>
        [PropertyCommentAttribute("主教学语言")]
        public virtual TeachingLanguage MainTeachingLanguage
        {
            get { return _mainTeachingLanguage; }
            set { _mainTeachingLanguage = value; }
        }

        /// <summary>
        /// 辅教学语言
        /// </summary>
        [PropertyCommentAttribute("辅教学语言")]
        public virtual TeachingLanguage AssistantTeachingLanguage
        {
            get { return _assistantTeachingLanguage; }
            set { _assistantTeachingLanguage = value; }
        }

        /// <summary>
        /// 行政组织
        /// </summary>
        [PropertyCommentAttribute("行政组织")]
        public virtual CityOrgInfo CityOrg
        {
            get { return _cityOrg; }
            set { _cityOrg = value; }
        }

        /// <summary>
        /// 年级
        /// </summary>
        [PropertyCommentAttribute("年级")]
        public virtual List<GradeInfo> Grades
        {
            // Returns the live list, so adding or removing grades through it changes this school
            // directly, and later calls to the two grade methods see the change.
            get { return _grades; }
            // Replaces the reference without copying, so later changes to the caller's list show
            // up here. GetEnrollGrades and GetFormerGrades need a non-null list here, because they
            // loop over it directly.
            set { _grades = value; }
        }
        
        /// <summary>
        /// 学制
        /// </summary>
        [PropertyCommentAttribute("学制")]
        public virtual List<SchoolingLength> SchoolingLengthes
        {
            // Also returned live. Unlike Grades, it has no filtering method of its own.
            get { return _schoolingLengthes; }
            set { _schoolingLengthes = value; }
        }

        /// <summary>
        /// Walks _grades in order and keeps every grade whose status is anything other than CLOSED.
        /// Example: grades A (open), B (CLOSED) and C (any other status) give [A, C], and an empty
        /// list gives an empty result.
        /// </summary>
        public List<GradeInfo> GetEnrollGrades()
        {
            // A new list is built on each call, so adding to or removing from the result leaves
            // _grades alone. The GradeInfo objects in it are the same ones the school holds.
            List<GradeInfo> gradeInfos = new List<GradeInfo>();
            foreach (GradeInfo gradeInfo in _grades)
            {
                // Uses != rather than matching open statuses, so every status other than CLOSED
                // counts toward this result.
                if (gradeInfo.Status != GradeInfo.GradeStatus.CLOSED)
                {
                    gradeInfos.Add(gradeInfo);
                }
            }
            return gradeInfos;
        }

        /// <summary>
        /// The exact complement of GetEnrollGrades: the same grades A, B and C give [B], with list
        /// order kept.
        /// </summary>
        public List<GradeInfo> GetFormerGrades()
        {
            List<GradeInfo> gradeInfos = new List<GradeInfo>();
            foreach (GradeInfo gradeInfo in _grades)
            {
                if (gradeInfo.Status == GradeInfo.GradeStatus.CLOSED)
                {
                    gradeInfos.Add(gradeInfo);
                }
            }
            return gradeInfos;
        }
    }
}
