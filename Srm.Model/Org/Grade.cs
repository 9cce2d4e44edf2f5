/*
 * Models a grade as a domain entity that owns a list of classes. It refers to its school, city
 * organisation and schooling-grade entry, and carries codes, names, status, creation time,
 * entrance year and counts. Code outside the class cannot change the Id: the Grade(int)
 * constructor fixes it, and the parameterless one leaves it at 0. Unlike GradeInfo, it keeps the
 * School object rather than a flat school Id and name, and has no derived graduate year or
 * ordering.
 */
using System;
using System.Collections.Generic;
using Srm.Model.DataCode;

namespace Srm.Model.Org
{
    /// <summary>
    /// 年级(班级容器)
    /// </summary>
    [Gxi.Attribute.ClassCommentAttribute("年级")]
    public class Grade
    {
        #region 字段

        /// <summary>
        /// No setter exists, so the Id comes only from the Grade(int) constructor or from this
        /// class and its subclasses. Giving a grade a different Id means building a new instance.
        /// </summary>
        protected int _gradeId;
        /// <summary>
        /// 年级Id
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("年级Id")]
        public virtual int GradeId
        {
            get { return _gradeId; }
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

        /// <summary>
        /// A byte code that nothing in this class checks. GradeInfo tests its own Status against 1
        /// and 0 and names 2 as CLOSED.
        /// </summary>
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
        /// A byte, so at most 255; it is a stored figure, and nothing here keeps it equal to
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


        /// <summary>
        /// Both counts are stored values with no relation enforced between them or to the classes
        /// list.
        /// </summary>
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

        protected CityOrg _cityOrg;
        /// <summary>
        /// 行政组织
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("行政组织")]
        public virtual CityOrg CityOrg
        {
            get { return _cityOrg; }
            set { _cityOrg = value; }
        }

        protected School _school;
        /// <summary>
        /// 学校
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("学校")]
        public virtual School School
        {
            get { return _school; }
            set { _school = value; }
        }

        protected SchoolingGrade _schoolingGrade;
        /// <summary>
        /// 学制年级
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("学制年级")]
        public virtual SchoolingGrade SchoolingGrade
        {
            get { return _schoolingGrade; }
            set { _schoolingGrade = value; }
        }

        /// <summary>
        /// Starts empty and has no setter, so the same list instance stays with the grade, and
        /// classes are added or removed on it directly.
        /// </summary>
        protected IList<Class> _classes = new List<Class>();
        /// <summary>
        /// 班级
        /// </summary>
        [Gxi.Attribute.PropertyCommentAttribute("班级")]
        public virtual IList<Class> Classes
        {
            get { return _classes; }
        }
        #endregion 字段
        #region 构造函数
        public Grade() { }
        /// <summary>
        /// Sets the otherwise read-only Id; every other field keeps its default and the classes
        /// list starts empty.
        /// </summary>
        public Grade(int gradeId)
        {
            _gradeId = gradeId;
        }
        #endregion 构造函数
    }
}
