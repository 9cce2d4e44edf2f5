/*
 * Models reader categories as a fixed set of shared static instances, each pairing a byte code
 * with a display name. The public parameterless constructor and setters let XmlSerializer rebuild
 * instances. Equality, hashing and both operators compare only Code, so a deserialized copy equals
 * the matching static instance even though it is a different object.
 */
using System;
using System.Xml.Serialization;

namespace Srm.Model.DTO.Message
{
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://SIUP/SharedTypes")]
    public class ReaderKind
    {
        #region 构造函数
        public ReaderKind() { }

        private ReaderKind(byte code, string name)
        {
            _code = code;
            _name = name;
        }
        #endregion

        #region 所有
        /// <summary>
        /// Codes run from 1 to 5 across the five static instances. Each is a single shared object,
        /// so writing Code or Name on one changes it for every caller.
        /// </summary>
        private static readonly ReaderKind _allReader = new ReaderKind(1, "所有");
        public static ReaderKind AllReader
        {
            get { return _allReader; }
        }
        #endregion

        #region 小学
        private static readonly ReaderKind _gradeSchoolReader = new ReaderKind(2, "小学");
        public static ReaderKind GradeSchoolReader
        {
            get { return _gradeSchoolReader; }
        }
        #endregion

        #region 初中
        private static readonly ReaderKind _middelSchoolReader = new ReaderKind(3, "初中");
        public static ReaderKind MiddelSchoolReader
        {
            get { return _middelSchoolReader; }
        }
        #endregion

        #region 高中
        private static readonly ReaderKind _highSchoolReader = new ReaderKind(4, "高中");
        public static ReaderKind HighSchoolReader
        {
            get { return _highSchoolReader; }
        }
        #endregion

        #region 教育局
        private static readonly ReaderKind _bureauReader = new ReaderKind(5, "教育局");
        public static ReaderKind BureauReader
        {
            get { return _bureauReader; }
        }
        #endregion

        private byte _code;
        public byte Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #region 相等

        /// <summary>
        /// Names are ignored, so two instances with Code 3 are equal even when their Name differs.
        /// A null or another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ReaderKind)
            {
                return this.Code == ((ReaderKind)obj).Code;
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Built from the same Code that Equals uses, so equal instances hash alike; Code 2
            // hashes the string "2ReaderKind".
            return (Code.ToString() + "ReaderKind").GetHashCode();
        }

        /// <summary>
        /// Casts to object so the null checks do not call this operator again. Two nulls are equal,
        /// and a null compared with a non-null is not.
        /// </summary>
        public static bool operator ==(ReaderKind obj1, ReaderKind obj2)
        {
            if ((object)obj1 == null)
                return (object)obj2 == null;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(ReaderKind obj1, ReaderKind obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion
    }
}
