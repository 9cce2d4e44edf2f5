/*
 * Holds one student's graduation record and bases identity on StudentId alone. Equals and
 * GetHashCode read only that field, so two instances with the same id are equal whatever their
 * other data. A shared NullEhsStudentInfo, built through the private constructor with the id
 * string "null", serves as a placeholder for a null reference. It equals any instance whose
 * StudentId is that same string.
 */
using System;
using Srm.Model.DTO.DataCode.Ehs;

namespace Srm.Model.DTO.SchoolRoll.Ehs
{
    [Serializable]
    public class EhsStudentInfo
    {
        protected string _studentId; //学号uuid
        protected string _studentCode;//学号
        protected string _innerStudentCode;//内部编码
        protected string _studentName;//姓名
        protected EhsGraduateType _ehsGraduateType;//毕业类别码
        protected EhsStudentType _ehsStudentType;//学生类别码
        protected bool _isAreaStudent;//是否区域内学生
        protected string _priseHistory;//更新简历
        protected string _opinion;//审核意见
        protected string _speciality;//特长
        protected string _remarkLevel;//操行评语


        public EhsStudentInfo()
        {
        }

        /// <summary>
        /// Private, and used only to build the placeholder with a preset id; ordinary instances
        /// come from the public constructor with a null id.
        /// </summary>
        private EhsStudentInfo(String studentId)
        {
            this._studentId = studentId;
        }

        public string StudentId
        {
            get { return _studentId; }
            set { _studentId = value; }
        }

        public string StudentCode
        {
            get { return _studentCode; }
            set { _studentCode = value; }
        }

        public string InnerStudentCode
        {
            get { return _innerStudentCode; }
            set { _innerStudentCode = value; }
        }

        public string StudentName
        {
            get { return _studentName; }
            set { _studentName = value; }
        }

        public EhsGraduateType EhsGraduateType
        {
            get { return _ehsGraduateType; }
            set { _ehsGraduateType = value; }
        }

        public EhsStudentType EhsStudentType
        {
            get { return _ehsStudentType; }
            set { _ehsStudentType = value; }
        }

        public bool IsAreaStudent
        {
            get { return _isAreaStudent; }
            set { _isAreaStudent = value; }
        }

        public string PriseHistory
        {
            get { return _priseHistory; }
            set { _priseHistory = value; }
        }

        public string Opinion
        {
            get { return _opinion; }
            set { _opinion = value; }
        }

        public string Speciality
        {
            get { return _speciality; }
            set { _speciality = value; }
        }

        public string RemarkLevel
        {
            get { return _remarkLevel; }
            set { _remarkLevel = value; }
        }

        /// <summary>
        /// Created once when the type is first used and shared by every caller. Its fields are
        /// settable, so writing to it through a property changes the placeholder everywhere it is
        /// referenced.
        /// </summary>
        private static EhsStudentInfo _nullEhsStudentInfo = new EhsStudentInfo("null");

        public static EhsStudentInfo NullEhsStudentInfo
        {
            get { return EhsStudentInfo._nullEhsStudentInfo; }
        }

        /// <summary>
        /// Returns false for null and for other types.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is EhsStudentInfo)
            {
                EhsStudentInfo ehsStudentInfo = (EhsStudentInfo)obj;
                // String equality compares ids by content. Two instances that both lack an id
                // compare equal, which fits their shared hash of 0.
                return this._studentId == ehsStudentInfo._studentId;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An instance with no StudentId yet hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return this._studentId == null ? 0 : this._studentId.GetHashCode();
        }

    }
}
