/*
 * Hands out sequential student codes for each grade from two counters shared by all instances, one
 * for the public code and one for the inner code. The first request for a grade seeds its counter
 * from a named data query. Later requests build the code from the cached prefix and counter, then
 * advance the counter without returning to the database. The Clear methods drop a grade's entry,
 * so the next request seeds it again. The factory at the end resolves the helper from the Spring
 * application context.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;

using Spring.Context;
using Spring.Context.Support;

using Srm.BLL.DataInterface.DaoHelper;


namespace Srm.BLL.SchoolRoll
{
    public class StudentCodeHelper : IStudentCodeHelper
    {
        /// <summary>
        /// These dictionaries are static, so every helper instance shares the same counters;
        /// entries are keyed by grade id only.
        /// </summary>
        private static IDictionary<int, StudentCodeCacheDate> studentCodeDict = new ConcurrentDictionary<int, StudentCodeCacheDate>();
        private static IDictionary<int, StudentCodeCacheDate> innerStudentCodeDict = new ConcurrentDictionary<int, StudentCodeCacheDate>();
        

        /// <summary>
        /// These locks guard only the seeding and clearing of each dictionary; each entry object
        /// guards its own counter.
        /// </summary>
        private static object synCode = new object();
        private static object synInnerCode = new object();

        #region IStudentCodeHelper 成员
        /// <summary>
        /// 获取学籍号
        /// </summary>
        public string GetStudentCode(int gradeId, string sexTypeCode)
        {
            // Double-checked lock: only the first caller for a grade runs the seeding query, and
            // later calls skip that lock; the counter is read and increased under the entry's lock.
            if (!studentCodeDict.ContainsKey(gradeId))
            {
                lock (synCode)
                {
                    if (!studentCodeDict.ContainsKey(gradeId))
                    {
                        Hashtable parameter = new Hashtable();
                        parameter.Add("GradeId", gradeId);
                        parameter.Add("SexTypeCode", sexTypeCode);

                        // The seed is the first cell of the first row, and its parts are cut at
                        // fixed positions, so a shorter result throws.
                        string result = DaoHelper.DaoFactory.GetDataDao().GetDateByName("Student_GetStudentCode", parameter).Tables[0].Rows[0][0].ToString();

                        StudentCodeCacheDate stuCodeCacheDate = new StudentCodeCacheDate();
                        // Characters 0 to 10 form the grade prefix and characters 12 to 15 the
                        // counter; character 11 is dropped, and each code puts the caller's
                        // sexTypeCode in its place. The entry is keyed by grade alone, so only the
                        // first caller's sex code reaches the seeding query, and all sex codes
                        // share one counter.
                        stuCodeCacheDate.GradeConstString = result.Substring(0, 11);
                        stuCodeCacheDate.RailCode = int.Parse(result.Substring(12, 4));
                        studentCodeDict.Add(gradeId, stuCodeCacheDate);
                    }
                }
            }

            StudentCodeCacheDate cacheData = studentCodeDict[gradeId];
            lock (cacheData)
            {
                // Adding 10000 and dropping the first digit pads the counter to four digits: 37
                // gives 10037 and then 0037. From 10000 upward the digits start again, so 10000
                // gives 20000 and then 0000.
                int railCode = 10000 + cacheData.RailCode;
                string studentCode = cacheData.GradeConstString + sexTypeCode + railCode.ToString().Substring(1, 4);
                cacheData.RailCode += 1;

                return studentCode;
            }
        }


        public string GetInnerStudentCode(int gradeId)
        {
            if (!innerStudentCodeDict.ContainsKey(gradeId))
            {
                lock (synInnerCode)
                {
                    if (!innerStudentCodeDict.ContainsKey(gradeId))
                    {
                        string result =
                            DaoHelper.DaoFactory.GetDataDao().GetDateByName("Student_GetInnerStudentCode", gradeId).Tables[0].Rows[0][0].ToString();

                        StudentCodeCacheDate stuCodeCacheDate = new StudentCodeCacheDate();
                        // Characters 0 to 3 form the prefix and characters 4 to 8 the five-digit
                        // counter; the inner code holds no sex code.
                        stuCodeCacheDate.GradeConstString = result.Substring(0, 4);
                        stuCodeCacheDate.RailCode = int.Parse(result.Substring(4, 5));
                        innerStudentCodeDict.Add(gradeId, stuCodeCacheDate);
                    }
                }
            }

            StudentCodeCacheDate cacheData = innerStudentCodeDict[gradeId];
            lock (cacheData)
            {
                // The same padding with five digits: 123 gives 100123 and then 00123.
                int railCode = 100000 + cacheData.RailCode;
                string studentCode = cacheData.GradeConstString + railCode.ToString().Substring(1, 5);
                cacheData.RailCode += 1;

                return studentCode;
            }
        }

        public void ClearStudentCodeCache(int gradeId)
        {
            // Removal takes the seeding lock, so it cannot interleave with a seed of the same
            // grade; the next request queries the database again.
            lock (synCode)
            {
                studentCodeDict.Remove(gradeId);
            }
        }

        public void ClearInnerStudentCodeCache(int gradeId)
        {
            lock (synInnerCode)
            {
                innerStudentCodeDict.Remove(gradeId);
            }
        }

        #endregion
    }


    /// <summary>
    /// Holds one grade's fixed prefix and its next counter value; the helper also locks on the
    /// instance itself while it reads and advances the counter.
    /// </summary>
    public class StudentCodeCacheDate
    {
        private string gradeConstString;
        private int railCode;
        private object syn = new object();

        public string GradeConstString
        {
            get { return gradeConstString; }
            set { gradeConstString = value; }
        }

        public int RailCode
        {
            get { return railCode; }
            set
            {
                // Only the setter is locked; the caller locks the entry around a read followed by a
                // write.
                lock (syn)
                {
                    railCode = value;
                }
            }
        }
    }


    static class StudentCodeHelperFactory
    {
        /// <summary>
        /// Looks up the StudentCodeHelper object from the Spring context on each call; the cast
        /// throws if that object does not implement IStudentCodeHelper.
        /// </summary>
        public static IStudentCodeHelper GetStudentCodeHelper()
        {
            IApplicationContext context = ContextRegistry.GetContext();
            return (IStudentCodeHelper)context.GetObject("StudentCodeHelper");
        }
    }
}
