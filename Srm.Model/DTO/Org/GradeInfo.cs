/*
 * Holds a grade as a data-transfer object: its codes, status, years, counts, owning city
 * organisation and school, its schooling-grade entry and its classes. Two values are derived when
 * read: GraduateYear adds the schooling length to the parsed entrance year, and OrgName reads the
 * name off the attached CityOrgInfo. Instances sort by their schooling grade's Id through
 * CompareTo. GetEnrollClassInfo picks the classes whose status matches the grade's own status of 1
 * or 0. The nested GradeStatus class names the closed status value.
 */
using System;
using System.Collections.Generic;

namespace Srm.Model.DTO.Org
{
   /// <summary>
    /// 年级(班级容器)
    /// </summary>
    [Serializable]
    [Gxi.Attribute.ClassCommentAttribute("年级")]
    public class GradeInfo : IComparable
    {
        #region 字段

        protected int _gradeId;
        /// <summary>
        /// 年级Id
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("年级Id")]
        public virtual int GradeId
        {
            get { return _gradeId; }
            set { _gradeId = value; }
        }

        protected string _gradeCode;
        /// <summary>
        /// 年级编号
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("年级编号")]
        public virtual string GradeCode
        {
            get { return _gradeCode; }
            set { _gradeCode = value; }
        }

        protected string _gradeName;
        /// <summary>
        /// 年级名称
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("年级名称")]
        public virtual string GradeName
        {
            get { return _gradeName; }
            set { _gradeName = value; }
        }

        protected string _innerGradeCode;
        /// <summary>
        /// 内部编号
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("内部编号")]
        public virtual string InnerGradeCode
        {
            get { return _innerGradeCode; }
            set { _innerGradeCode = value; }
        }

        protected string _innerGradeName;
        /// <summary>
        /// 内部名称
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("内部名称")]
        public virtual string InnerGradeName
        {
            get { return _innerGradeName; }
            set { _innerGradeName = value; }
        }

        protected byte _status;
        /// <summary>
        /// 状态
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("状态")]
        public virtual byte Status
        {
            get { return _status; }
            set { _status = value; }
        }

        protected DateTime _createdTime;
        /// <summary>
        /// 创建时间
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("创建时间")]
        public virtual DateTime CreatedTime
        {
            get { return _createdTime; }
            set { _createdTime = value; }
        }

        protected string _entranceYear;
        /// <summary>
        /// 入学年份
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("入学年份")]
        public virtual string EntranceYear
        {
            get { return _entranceYear; }
            set { _entranceYear = value; }
        }

        /// <summary>
        /// 毕业年份
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("毕业年份")]
        public string GraduateYear
        {
            // Computed on each read with no stored field. SchoolingGrade and its SchoolingLength
            // must be set and EntranceYear must parse as an integer, or the read throws. For
            // example, a SetSchoolingLength of 3 and an entrance year parsed as y give the text of
            // y + 3.
            get { return (SchoolingGrade.SchoolingLength.SetSchoolingLength + Int32.Parse(EntranceYear)).ToString(); }
        }

        /// <summary>
        /// A byte, so at most 255; it is a stored figure and is not kept in step with
        /// Classes.Count.
        /// </summary>
        protected byte _classCount;
        /// <summary>
        /// 班级个数
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("班级数")]
        public virtual byte ClassCount
        {
            get { return _classCount; }
            set { _classCount = value; }
        }

        protected int _entranceCount;
        /// <summary>
        /// 入籍数
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("入籍数")]
        public virtual int EntranceCount
        {
            get { return _entranceCount; }
            set { _entranceCount = value; }
        }

        protected int _assignCount;
        /// <summary>
        /// 分配数
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("分配数")]
        public virtual int AssignCount
        {
            get { return _assignCount; }
            set { _assignCount = value; }
        }

        protected CityOrgInfo _cityOrg;
        /// <summary>
        /// 行政组织
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("行政组织")]
        public virtual CityOrgInfo CityOrg
        {
            get { return _cityOrg; }
            set { _cityOrg = value; }
        }

        protected int _schoolId;
        /// <summary>
        /// 学校Id
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("学校Id")]
        public virtual int SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }

        protected string _schoolName;
        /// <summary>
        /// 学校名称
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("学校名字")]
        public virtual string SchoolName
        {
            get { return _schoolName; }
            set { _schoolName = value; }
        }

        protected Srm.Model.Org.SchoolingGrade _schoolingGrade;
        /// <summary>
        /// 学制年级
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("学制年级")]
        public virtual Srm.Model.Org.SchoolingGrade SchoolingGrade
        {
            get { return _schoolingGrade; }
            set { _schoolingGrade = value; }
        }

        /// <summary>
        /// Starts as an empty list; the setter may replace it, and GetEnrollClassInfo walks
        /// whichever list is stored.
        /// </summary>
        protected List<ClassInfo> _classes = new List<ClassInfo>();
        /// <summary>
        /// 班级
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("班级")]
        public virtual List<ClassInfo> Classes
        {
            get { return _classes; }
            set { _classes = value; }
        }
        protected string _orgName;
        /// <summary>
        /// 行政组织名称
        /// </summary>
        public virtual string OrgName
        {
            // Returns String.Empty rather than null when no CityOrg is attached.
            get { if (_cityOrg != null)return _cityOrg.OrgName; else return String.Empty; }
        }
        #endregion 字段
        #region 构造函数
        public GradeInfo() { }
        #endregion 构造函数

        #region IComparable 成员

        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Orders grades by SchoolingGrade.SchoolingGradeId; for example, Ids 2 and 5 give a
            // negative result. When either side has no SchoolingGrade it returns 0, so such a
            // grade ties with every other. A null or non-GradeInfo argument throws
            // ArgumentException.
            if (obj is GradeInfo)
            {
                GradeInfo other = (GradeInfo)obj;
                if (other.SchoolingGrade == null || this.SchoolingGrade == null)
                {
                    return 0;
                }
                else
                    return this.SchoolingGrade.SchoolingGradeId.CompareTo(other.SchoolingGrade.SchoolingGradeId);
            }
            else
                throw new ArgumentException("object is not a GradeInfo");
        }

        #endregion

        /// <summary>
        /// 获取入学班级(去掉已撤消的班级)
        /// </summary>
        /// <returns></returns>
        public List<ClassInfo> GetEnrollClassInfo()
        {
            List<ClassInfo> infoList = new List<ClassInfo>();
            // Status 1 keeps classes with status 1 and status 0 keeps classes with status 0. Any
            // other grade status, such as CLOSED, matches neither branch and yields an empty list.
            if (this.Status == 1)
            {
                foreach (ClassInfo classInfo in this._classes)
                {
                    if (classInfo.Status == 1)
                    {
                        infoList.Add(classInfo);
                    }
                }
            }
            else if (this.Status == 0)
            {
                foreach (ClassInfo classInfo in this._classes)
                {
                    if (classInfo.Status == 0)
                    {
                        infoList.Add(classInfo);
                    }
                }
            }
            return infoList;
        }

        /// <summary>
        /// The grade statuses that are compared by name; 2 is the status that RemoveGrade sets.
        /// </summary>
        public static class GradeStatus
        {
            /// <summary>
            /// Only the closed value is named; the statuses 0 and 1 tested in GetEnrollClassInfo
            /// have no named constant here.
            /// </summary>
            public static readonly Byte CLOSED = 2;
        }
    }
}
