/*
 * Holds a grade string and a rail code. Only RailCode's setter takes a lock, using an object
 * created per instance.
 */
namespace Srm.BLL.StudentGraduate
{
    public class GraduateCodeCacheDate
    {
        private string gradeConstString;
        private int railCode;
        public string GradeConstString
        {
            get { return gradeConstString; }
            set { gradeConstString = value; }
        }

        /// <summary>
        /// 线程安全设定railcode数值
        /// </summary>
        public int RailCode
        {
            get { return railCode; }
            set { lock (syn) { railCode = value; } }
        }

        /// <summary>
        /// Each instance has its own lock object, so the lock orders only writes made to the same
        /// instance.
        /// </summary>
        object syn = new object();
    }
}
