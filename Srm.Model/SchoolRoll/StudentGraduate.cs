/*
 * Records a student's graduation: identity details, birthplace names and codes, the
 * schooling-length and educational-result code objects, start and graduation values held as text,
 * the school Id and a change type. SchoolingLengthCode and EducationalResultCode bridge between a
 * code object and its bare code. Each reads the code from the attached object and, when set,
 * creates the object if it is missing and writes the code into it. They differ on null:
 * SchoolingLengthCode drops the object, while EducationalResultCode keeps or creates it and stores
 * a null code.
 */
using System;
using Srm.Model.DataCode;

namespace Srm.Model.SchoolRoll
{
    /// <summary>
    /// 学籍毕业
    /// </summary>
    [Serializable]
    [Gxi.Attribute.ClassCommentAttribute("学籍毕业")]
    public class StudentGraduate
    {
        #region 字段
        private int _graduateId = 0;
        public int GraduateId
        {
            get { return _graduateId; }
            set { _graduateId = value; }
        }
        /// <summary>
        /// 毕业代码
        /// </summary>
        private string _graduateCode;
        public string GraduateCode
        {
            get { return _graduateCode; }
            set { _graduateCode = value; }
        }

        /// <summary>
        /// 学籍号
        /// </summary>
        private string _studentId;
        public string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }

        /// <summary>
        /// 学号
        /// </summary>
        private string _studentCode;
        public string StudentCode
        {
            get { return _studentCode; }
            set { _studentCode = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        private string _studentName;
        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }



        /// <summary>
        /// 性别
        /// </summary>
        private SexType _sexType;
        public SexType SexType
        {
            get { return _sexType; }
            set { _sexType = value; }
        }


        /// <summary>
        /// 名族
        /// </summary>
        private Nation _nation;
        public Nation Nation
        {
            get { return _nation; }
            set { _nation = value; }
        }



        /// <summary>
        /// 出生日期
        /// </summary>
        private DateTime? _birthday;
        public DateTime? Birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        /// <summary>
        /// 出生地省份区划代码
        /// </summary>
        private string _provinceRegionCode;
        public string ProvinceRegionCode
        {
            get { return _provinceRegionCode; }
            set { _provinceRegionCode = value; }
        }

        /// <summary>
        /// 省名
        /// </summary>
        private string _provinceName;
        public string ProvinceName
        {
            get { return _provinceName; }
            set { _provinceName = value; }
        }


        /// <summary>
        /// 市区划代码
        /// </summary>
        private string _cityRegionCode;
        public string CityRegionCode
        {
            get { return _cityRegionCode; }
            set { _cityRegionCode = value; }
        }


        /// <summary>
        /// 市名
        /// </summary>
        private string _cityName;
        public string CityName
        {
            get { return _cityName; }
            set { _cityName = value; }
        }

        /// <summary>
        /// 县名
        /// </summary>
        private string _countyName;
        public string CountyName
        {
            get { return _countyName; }
            set { _countyName = value; }
        }

        /// <summary>
        /// 学制
        /// </summary>
        private SchoolingLength _schoolingLength;
        public SchoolingLength SchoolingLength
        {
            get { return _schoolingLength; }
            set { _schoolingLength = value; }
        }
        /// <summary>
        /// 所属数据字典学制代码
        /// </summary>
        public Byte? SchoolingLengthCode
        {
            // Returns null when no SchoolingLength is attached, and otherwise reads the code off
            // that object.
            get
            {
                if (SchoolingLength != null)
                {
                    return _schoolingLength.SchoolingLengthCode;
                }
                return null;
            }
            // Creates the object if needed. Assigning null detaches the SchoolingLength object.
            set
            {
                if (value == null)
                {
                    SchoolingLength = null;
                    return;
                }
                // For example, setting 3 on a record without a SchoolingLength creates one holding
                // 3; setting null afterwards makes both properties read null.
                if (SchoolingLength == null)
                {
                    SchoolingLength = new SchoolingLength();
                }
                // The cast unwraps the nullable byte, which is non-null at this point. An attached
                // object has its code changed in place, so any other holder of the same
                // SchoolingLength sees the new code.
                SchoolingLength.SchoolingLengthCode = (byte)value;
            }
        }

        /// <summary>
        /// 开始学段年月
        /// </summary>
        private string _beginYm;
        /// <summary>
        /// Start, graduation date and graduation year are kept as strings and are not parsed or
        /// checked against each other here.
        /// </summary>
        public string BeginYm
        {
            get { return _beginYm; }
            set { _beginYm = value; }
        }


        /// <summary>
        /// 毕业日期
        /// </summary>
        private string _graduateYmd;
        public string GraduateYmd
        {
            get { return _graduateYmd; }
            set { _graduateYmd = value; }
        }

        /// <summary>
        /// 毕业年
        /// </summary>
        private string _graduateYear;
        public string GraduateYear
        {
            get { return _graduateYear; }
            set { _graduateYear = value; }
        }

        /// <summary>
        /// 毕业学校
        /// </summary>
        private Int32 _schoolId;
        /// <summary>
        /// Only the school's Id is stored, not a School object.
        /// </summary>
        public Int32 SchoolId
        {
            get { return _schoolId; }
            set { _schoolId = value; }
        }

        /// <summary>
        /// 毕业结果
        /// </summary>
        private EducationalResult _educationalResult;
        public EducationalResult EducationalResult
        {
            get { return _educationalResult; }
            set { _educationalResult = value; }
        }
        /// <summary>
        /// 学业结果代码
        /// </summary>
        public string EducationalResultCode
        {
            // Returns null when no EducationalResult is attached.
            get
            {
                if (EducationalResult != null)
                {
                    return _educationalResult.EducationalResultCode;
                }
                return null;
            }
            // A null value does not detach anything: an object is created if missing and its code
            // set to null, after which the getter returns null through that object.
            set
            {
                if (EducationalResult == null)
                {
                    EducationalResult = new EducationalResult();
                }
                EducationalResult.EducationalResultCode = value;
            }
        }

        /// <summary>
        /// 异动类型
        /// </summary>
        private Int32 _changeType;
        public Int32 ChangeType
        {
            get { return _changeType; }
            set { _changeType = value; }
        }
        #endregion 字段
        #region 构造函数

        public StudentGraduate() { }

        #endregion 构造函数
    }
}
