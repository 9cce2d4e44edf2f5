/*
 * Serializable description of one school class. It holds the class's id, codes and names, honorary
 * name, creation month, head teacher and monitor identifiers, virtual flag, status and class type.
 * It also holds the administrative organization it sits under, and its grade, school and entrance
 * year. Every property is a direct getter and setter over a protected field except OrgName, which
 * is read-only and derived from the referenced CityOrgInfo. Grade and school are each stored as a
 * separate id and name rather than as objects. Each pair is therefore only as consistent as the
 * code that sets it.
 */
using System;
using Gxi.Attribute;
using Srm.Model.DataCode;

namespace Srm.Model.DTO.Org
{
    /// <summary>
    /// 班级
    /// </summary>
    [ClassComment("班级")]
    [Serializable]
    public class ClassInfo
    {
        public ClassInfo() {}
    
        /// <summary>
        /// 班级Id
        /// </summary>
        [PropertyComment("班级Id")]
        public virtual int ClassId
        {
            get { return _classId; }
            set { _classId = value; }
        }

        /// <summary>
        /// 班级编号
        /// </summary>
        [PropertyComment("班级编号")]
        public virtual string ClassCode
        {
            get { return _classCode; }
            set { _classCode = value; }
        }

        /// <summary>
        /// 班级名称
        /// </summary>
        [PropertyComment("班级名称")]
        public virtual string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }
        
        /// <summary>
        /// A byte, so the class number runs 0–255; its attribute carries an empty description.
        /// </summary>
        [PropertyComment("")]
        public virtual byte ClassNo
        {
            get { return _classNo; }
            set { _classNo = value; }
        }

        /// <summary>
        /// 内部编号
        /// </summary>
        [PropertyComment("内部编号")]
        public virtual string InnerClassCode
        {
            get { return _innerClassCode; }
            set { _innerClassCode = value; }
        }

        /// <summary>
        /// 内部名称
        /// </summary>
        [PropertyComment("内部名称")]
        public virtual string InnerClassName
        {
            get { return _innerClassName; }
            set { _innerClassName = value; }
        }

        /// <summary>
        /// 班级荣誉称号
        /// </summary>
        [PropertyComment("班级荣誉称号")]
        public virtual string ClassGloryName
        {
            get { return _classGloryName; }
            set { _classGloryName = value; }
        }

        /// <summary>
        /// 建班年月
        /// </summary>
        [PropertyComment("建班年月")]
        public virtual string CreatedTime
        {
            // Stored as a string, so no date format or validity is enforced here.
            get { return _createdTime; }
            set { _createdTime = value; }
        }

        /// <summary>
        /// 班主任职工代号
        /// </summary>
        [PropertyComment("班主任职工代号")]
        public virtual string ClassDirector
        {
            // Holds the head teacher's staff code as text, not an object. ClassMaster likewise
            // holds the monitor's student number as text.
            get { return _classDirector; }
            set { _classDirector = value; }
        }

        /// <summary>
        /// 班长学号
        /// </summary>
        [PropertyComment("班长学号")]
        public virtual string ClassMaster
        {
            get { return _classMaster; }
            set { _classMaster = value; }
        }

        /// <summary>
        /// 是否虚拟班级
        /// </summary>
        [PropertyComment("是否虚拟班级")]
        public virtual bool IsVirtual
        {
            // A plain boolean that is false until set.
            get { return _isVirtual; }
            set { _isVirtual = value; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        [PropertyComment("状态")]
        public virtual byte Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 班级类型
        /// </summary>
        [PropertyComment("班级类型")]
        public virtual ClassType ClassType
        {
            get { return _classType; }
            set { _classType = value; }
        }

        /// <summary>
        /// 行政组织
        /// </summary>
        [PropertyComment("行政组织")]
        public virtual CityOrgInfo CityOrg
        {
            get { return _cityOrg; }
            set { _cityOrg = value; }
        }

        /// <summary>
        /// 年级
        /// </summary>
        [PropertyComment("年级")]
        public virtual int GradeId
        {
            get { return _gradeId; }
            set { _gradeId = value; }
        }

        /// <summary>
        /// 年级名称
        /// </summary>
        [PropertyComment("年级名称")]
        public virtual string GradeName
        {
            get { return _gradeName; }
            set { _gradeName = value; }
        }

        /// <summary>
        /// 学校Id
        /// </summary>
        [PropertyComment("学校Id")]
        public virtual int SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }

        /// <summary>
        /// 学校名字
        /// </summary>
        [PropertyComment("学校名字")]
        public virtual string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }

        /// <summary>
        /// 入学年份
        /// </summary>
        [PropertyComment("入学年份")]
        public virtual string EntranceYear
        {
            // The entrance year is text, not a number, so comparisons on it are string
            // comparisons.
            get { return _entranceYear; }
            set { _entranceYear = value; }
        }

        public virtual string OrgName {
            get {
                // Derived on each read. With CityOrg set, it returns that organization's OrgName.
                // With CityOrg null, it returns an empty string rather than null, so callers can
                // display it without a null check.
                if ( _cityOrg != null )
                    return _cityOrg.OrgName;
                else
                    return string.Empty;
            }
        }

        protected int _classId; 
        protected string _classCode; 
        protected string _className; 
        protected byte _classNo; 
        protected string _innerClassCode; 
        protected string _innerClassName; 
        protected string _classGloryName; 
        protected string _createdTime; 
        protected string _classDirector; 
        protected string _classMaster; 
        protected bool _isVirtual;
        protected byte _status; 
        protected ClassType _classType; 
        /// <summary>
        /// OrgName is computed from this reference and has no setter. To change the class's
        /// organization name, assign a different CityOrg or change that object's OrgName.
        /// </summary>
        protected CityOrgInfo _cityOrg;
        protected int _gradeId; 
        protected string _gradeName;
        protected int _schoolId; 
        protected string _schoolName; 
        protected string _entranceYear; 
        protected string _orgName;
    }
}
