/*
 * Answers single-value questions about classes and students by running named queries through the
 * data DAO and reading only the first cell of the first returned table. It also fills an
 * abnormal-process record's origin class and schooling grade from the student's current data. The
 * lookups are independent of each other. The two fill methods each reload the student, write into
 * the record they are given, and throw when the data they need is missing.
 */
using System;
using System.Data;
using Srm.Model.DTO.AbnormalProcess;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.SchoolRoll;
using Srm.BLL.DataInterface.Org;
using Srm.Model.DTO.Org;
using Srm.Model.SchoolRoll;
namespace Srm.BLL.AbnormalProcess
{
    internal class AbnormalProcessHelper
    {
        /// <summary>
        /// 获取对应班级的升班班级
        /// </summary>
        /// <param name="classId"></param>
        /// <returns></returns>
        internal static int? GetUpgradeClassId(int classId)
        {
            int upgradeClassId;
            // The named query takes the class id. No table, no row, or a first cell that
            // int.TryParse rejects all give null, so callers cannot tell a missing row from a
            // non-numeric value.
            DataSet ds=DaoFactory.GetDataDao().GetDateByName("Class_GetUpgradeClassId", classId);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (int.TryParse(ds.Tables[0].Rows[0][0].ToString(), out upgradeClassId))
                {
                    return upgradeClassId;
                }
            }
            return null;
        }
        /// <summary>
        /// 获取对应班级的降班班级
        /// </summary>
        /// <param name="classId"></param>
        /// <returns></returns>
        internal static int? GetDegradeClassId(int classId)
        {
            int degradeClassId;
            // This is the same lookup as the upgrade case with a different query name, and null
            // means no degrade class was found or parsed.
            DataSet ds = DaoFactory.GetDataDao().GetDateByName("Class_GetDegradeClassId", classId);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (int.TryParse(ds.Tables[0].Rows[0][0].ToString(), out degradeClassId))
                {
                    return degradeClassId;
                }
            }
            return null;
        }

        /// <summary>
        /// 该生是否没有未完结的异动
        /// </summary>
        /// <param name="studentId"></param>
        /// <returns></returns>
        internal static bool HasNotFinishAbnormalProcess(string studentId)
        {
            DataSet ds = DaoFactory.GetDataDao().GetDateByName("AbnormalProcessBase_GetNotFinishAbnormalProcessByStudentId", studentId);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // The cell is compared to "true" as lowercased text, so a bit value rendered as
                // "True" counts, while any other value or an empty result gives false.
                if (ds.Tables[0].Rows[0][0].ToString().ToLower() == "true")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 该生是否能进行返校异动
        /// </summary>
        /// <param name="studentId"></param>
        /// <returns></returns>
        internal static bool CanBeBackToSchool(string studentId)
        {
            DataSet ds;
            ds = DaoFactory.GetDataDao().GetDateByName("AbnormalProcessBase_CanBeBackToSchoolByStudentId", studentId);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // This uses the same text test as above, so a missing result set means the student
                // cannot return to school.
                if (ds.Tables[0].Rows[0][0].ToString().ToLower() == "true")
                {
                    return true;
                }
            }
            return false;
        }

        internal static void FillOriginClassId( AbnormalProcessBase abnormalProcess)
        {
            StudentHelper helper = new StudentHelper();
            Student student = helper.GetEntityFromID(abnormalProcess.StudentId, null);
            // Throws rather than leaving OriginClassId at its previous value when the student has
            // no class.
            if (student.Class == null)
            {
                throw new Exception("AbnormalProcess Student Has not class!");
            }
            abnormalProcess.OriginClassId = (int)student.Class;
        }

        internal static void FillSchoolingGradeId( AbnormalProcessBase abnormalProcess)
        {
            StudentHelper helper = new StudentHelper();
            Student student = helper.GetEntityFromID(abnormalProcess.StudentId, null);
            IGradeDao gradeDao = DaoFactory.GetGradeDao();
            if (student.GradeId == null)
            {
                throw new Exception("AbnormalProcess Student Has not class!");
            }
            GradeInfo grd = gradeDao.GetGrade((int)student.GradeId);
            if (grd.SchoolingGrade == null)
            {
                throw new Exception("AbnormalProcess Student Has not SchoolingGrade!");
            }
            // A SchoolingGradeId that is already set is kept, and only 0 is replaced. The student
            // and grade lookups and the checks above still run, and can throw, either way.
            if (abnormalProcess.SchoolingGradeId == 0)
            {
                abnormalProcess.SchoolingGradeId = grd.SchoolingGrade.SchoolingGradeId;
            }
        }
    }
}
