/*
 * Records one member of a student's family: name, work unit, phone, household address text and
 * region code, the owning Student, and lookup objects for relation, marriage, political status,
 * profession, technical title, title and emigrant country. The lookup members hold whole objects
 * rather than code values, so each may be null when unset. FamilyRelationName is the only derived
 * member: it has no setter and is computed on every read from the current FamilyRelation.
 */
using System;
using Gxi.Attribute;
using Srm.Model.DataCode;

namespace Srm.Model.SchoolRoll
{
    [Serializable]
    [ClassComment("学生家庭成员信息")]
    public class StudentFamilyMember
    {
        #region Fields  
        protected int _familyMemberId;
        protected string _memberName;
        protected string _unitName;
        protected string _contactTel;
        protected Country _emigrantCountry;
        protected FamilyRelation _familyRelation;
        protected MarriageStatus _marriageStatus;
        protected PoliticalStatus _politicalStatus;
        protected Profession _profession;
        protected TechnicalTitle _technicalTitle;
        protected Title _title;
        /// <summary>
        /// Reference to the owning Student. The setter only stores the reference; nothing in this
        /// class updates the student side.
        /// </summary>
        protected Student _student;
        protected string _householdAddress;
        /// <summary>
        /// Kept as a plain string beside the free-text address; nothing here ties it to a region
        /// object or checks that the two agree.
        /// </summary>
        protected string _householdAddressRegionCode;
        protected string _familyRelationName;

        #endregion

        /// <summary>
        /// Parameterless constructor only, so every reference starts null and every id starts at 0
        /// until set.
        /// </summary>
        public StudentFamilyMember()
        { }

        #region Properties 
        /// <summary>
        /// 家庭成员Id
        /// </summary>
        [PropertyComment("家庭成员Id")]
        public virtual int FamilyMemberId
        {
            get { return _familyMemberId; }
            set { _familyMemberId = value; }
        }
        
        /// <summary>
        /// 姓名
        /// </summary>
        [PropertyComment("姓名")]
        public virtual string MemberName
        {
            get { return _memberName; }
            set { _memberName = value; }
        }
        
        /// <summary>
        /// 单位名称
        /// </summary>
        [PropertyComment("单位名称")]
        public virtual string UnitName
        {
            get { return _unitName; }
            set { _unitName = value; }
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
        /// 侨居地码
        /// </summary>
        [PropertyComment("侨居地码")]
        public virtual Country EmigrantCountry
        {
            // Holds a Country object, not a code string; null when no country is set.
            get { return _emigrantCountry; }
            set { _emigrantCountry = value; }
        }

        /// <summary>
        /// 家庭关系码
        /// </summary>
        [PropertyComment("家庭关系码")]
        public virtual FamilyRelation FamilyRelation
        {
            // Changing this changes what FamilyRelationName returns on the next read, since that
            // name is not cached.
            get { return _familyRelation; }
            set { _familyRelation = value; }
        }

        /// <summary>
        /// 婚姻状况码
        /// </summary>
        [PropertyComment("婚姻状况码")]
        public virtual MarriageStatus MarriageStatus
        {
            get { return _marriageStatus; }
            set { _marriageStatus = value; }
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
        /// 职业代码
        /// </summary>
        [PropertyComment("职业代码")]
        public virtual Profession Profession
        {
            get { return _profession; }
            set { _profession = value; }
        }

        /// <summary>
        /// 专业技术职务码
        /// </summary>
        [PropertyComment("专业技术职务码")]
        public virtual TechnicalTitle TechnicalTitle
        {
            get { return _technicalTitle; }
            set { _technicalTitle = value; }
        }

        /// <summary>
        /// 职务级别码
        /// </summary>
        [PropertyComment("职务级别码")]
        public virtual Title Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// 学生
        /// </summary>
        [PropertyComment("学生")]
        public virtual Student Student
        {
            get { return _student; }
            set { _student = value; }
        }

        /// <summary>
        /// 户口所在地行
        /// </summary>
        [PropertyComment("户口所在地行")]
        public virtual string HouseholdAddress
        {
            get { return _householdAddress; }
            set { _householdAddress = value; }
        }
        /// <summary>
        /// 户口所在地行政区划码
        /// </summary>
        [PropertyComment("户口所在地行政区划码")]
        public virtual string HouseholdAddressRegionCode
        {
            get { return _householdAddressRegionCode; }
            set { _householdAddressRegionCode = value; }
        }

        public virtual string FamilyRelationName 
        {
            get 
            {
                // Guards the unset case: with no relation object the result is string.Empty rather
                // than null. With a relation whose CodeName is, say, "Father", that name is
                // returned. If the object's CodeName is itself null, null comes back.
                if (_familyRelation != null)
                    return _familyRelation.CodeName;
                return string.Empty;
            }
        }
        #endregion
    }
}
