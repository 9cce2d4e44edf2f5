/*
 * Handles student graduation records for a class or grade. Building records and printing the
 * roster use an IEducateResult implementation fetched from the Spring context by a name formed
 * from the grade's schooling length code, so the object used depends on that length. Edits go
 * straight to the graduation DAO, choosing add, remove or edit per item from its id and code. Most
 * methods log exceptions and return null or false, while the find and score queries let DAO
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;

using Gxi.Log;

using Srm.Model.DTO.Authority;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.Authority;
using Srm.BLL.DataInterface.StudentGraduate;
using Srm.Model.SchoolRoll;
using Srm.Model.DTO.Org;
using Srm.BLL.DataInterface.Org;
using Srm.BLL.Org;
using Srm.BLL.Authority;

using System.Collections;
using System.Data;

namespace Srm.BLL.StudentGraduate
{
    public class StudentGraduateManager : IStudentGraduateManager
    {

        LogHelper logHelper = new LogHelper(typeof(StudentGraduateManager));

        /// <summary>
        /// 根据班级生成学生成绩单信息
        /// </summary>
        /// <param name="ClassId">班级Id</param>
        /// <returns></returns>
        public List<Model.SchoolRoll.StudentGraduate> CreateStudentGraduate(int ClassId)
        {
            try
            {
                IClassDao classDao = DaoFactory.GetClassDao();
                IGradeDao gradeDao = DaoFactory.GetGradeDao();
                // The lookup goes from class to grade to the grade's schooling length; for
                // example, a length code of 3 gives the Spring object name Graduate_3.
                ClassInfo classInfo = classDao.GetClass(ClassId);
                GradeInfo gradeInfo = gradeDao.GetGrade(classInfo.GradeId);
                string strObjectName = "Graduate_" + gradeInfo.SchoolingGrade.SchoolingLength.SchoolingLengthCode.ToString();
                IApplicationContext context = ContextRegistry.GetContext();

                // GetObject throws when no object has that name, and the cast throws when the
                // object is not an IEducateResult; either way the catch returns null.
                return ((IEducateResult)context.GetObject(strObjectName)).BuildStudentGraduate(ClassId);
            }
            catch (System.Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }
        /// <summary>
        /// 修改学生成绩单成绩信息
        /// </summary>
        /// <param name="StudentGraduateInfo">成绩信息</param>
        /// <returns></returns>
        public bool EditStudentGraduate(List<Model.SchoolRoll.StudentGraduate> StudentGraduateInfo)
        {
            IStudentGraduateDao iStudentGradate = DaoFactory.GetStudentGraduateDao();
            try
            {
                GraduateCodeHelper graduateCodeHelper = new GraduateCodeHelper();
                // Items are saved one at a time with no rollback: an exception stops the loop,
                // items saved before it stay saved, and the method returns false.
                foreach (Model.SchoolRoll.StudentGraduate StudentGraduateItem in StudentGraduateInfo)
                {
                    // GraduateId 0 marks a new record, so a graduate code is generated and the
                    // record added. SchoolingLengthCode.Value throws if the length code is null.
                    if (StudentGraduateItem.GraduateId == 0)
                    {
                        // Substring(2, 2) of GraduateYmd takes the two digits after the century,
                        // so "20150610" gives "15". A string shorter than 4 characters throws.
                        StudentGraduateItem.GraduateCode = graduateCodeHelper.GetGraduateCode(StudentGraduateItem.SchoolId, StudentGraduateItem.SchoolingLengthCode.Value, StudentGraduateItem.EducationalResultCode, StudentGraduateItem.GraduateYmd.Substring(2, 2));
                        iStudentGradate.Add(StudentGraduateItem);
                    }
                    else
                    {
                        // Negative ids match neither branch and are skipped without error.
                        if (StudentGraduateItem.GraduateId > 0)
                        {
                            // A code of -1 on an existing record asks for its removal.
                            if (StudentGraduateItem.GraduateCode == "-1")
                            {
                                iStudentGradate.Remove(StudentGraduateItem);
                            }
                            else
                            {
                                // An existing record keeps its code unless the code is null or
                                // empty, in which case one is generated the same way as for new
                                // records.
                                if (StudentGraduateItem.GraduateCode == null || StudentGraduateItem.GraduateCode == "")
                                {
                                    StudentGraduateItem.GraduateCode = graduateCodeHelper.GetGraduateCode(StudentGraduateItem.SchoolId, StudentGraduateItem.SchoolingLengthCode.Value, StudentGraduateItem.EducationalResultCode, StudentGraduateItem.GraduateYmd.Substring(2, 2));
                                }
                                iStudentGradate.Edit(StudentGraduateItem);
                            }
                        }
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        /// <summary>
        /// 根据查询条件查找学生成绩单信息
        /// </summary>
        /// <param name="studentGraduate">查询条件</param>
        /// <returns></returns>
        public List<Model.SchoolRoll.StudentGraduate> FindStudentGraduate(StudentGraduateCriteria studentGraduate)
        {

            // There is no catch here, so DAO exceptions reach the caller.
            IStudentGraduateDao iStudentGradate = DaoFactory.GetStudentGraduateDao();

            return iStudentGradate.FindEntities(studentGraduate);

        }

        /// <summary>
        /// 根据班级Id查询学生档案信息
        /// </summary>
        /// <param name="ClassId">班级Id</param>
        /// <returns></returns>
        public List<Model.SchoolRoll.StudentGraduate> GetStudentGraduate(int ClassId)
        {
            IStudentGraduateDao iStudentGradate = DaoFactory.GetStudentGraduateDao();
            // Only ClassId is set, so every other criterion keeps its default.
            StudentGraduateCriteria studentGraduateCriteria = new StudentGraduateCriteria();
            studentGraduateCriteria.ClassId = ClassId;
            return iStudentGradate.FindEntities(studentGraduateCriteria);
        }

        public System.Data.DataSet GetEtsSubjectScore(int ClassId)
        {
            // The named query EtsSubjectScore takes a single ClassId parameter, and exceptions
            // propagate to the caller.
            Hashtable param = new Hashtable();
            param.Add("ClassId", ClassId);
            return DaoFactory.GetDataDao().GetDateByName("EtsSubjectScore", param);
        }

        /// <summary>
        /// 打印学籍花名册
        /// </summary>
        /// <param name="id"></param>
        /// <param name="iType">1:班级，2：年段</param>
        /// <returns></returns>
        public DataSet GraduateStudentRoster(int id, int iType, int iEducationalResultCode)
        {
            try
            {
                IClassDao classDao = DaoFactory.GetClassDao();
                IGradeDao gradeDao = DaoFactory.GetGradeDao();
                GradeInfo gradeInfo = null;
                string strObjectName = "";
                // For iType 1 and 2, id arrives as a city org id and is replaced by the ClassId or
                // GradeId it maps to before being passed on with iType unchanged. For any other
                // value neither branch runs and id is passed as given.
                if (iType == 1)
                {
                    IClassManager classManager = new ClassManager();
                    ClassInfo classInfo = classDao.GetClass(classManager.GetClassByCityOrgId(id).ClassId);
                    gradeInfo = gradeDao.GetGrade(classInfo.GradeId);
                    id = classInfo.ClassId;
                    strObjectName = "Graduate_" + gradeInfo.SchoolingGrade.SchoolingLength.SchoolingLengthCode.ToString();
                }
                else if (iType == 2)
                {
                    IGradeManager gradeManager = new GradeManager();
                    gradeInfo = gradeDao.GetGrade(gradeManager.GetGradeByCityOrgId(id).GradeId);
                    id = gradeInfo.GradeId;
                    strObjectName = "Graduate_" + gradeInfo.SchoolingGrade.SchoolingLength.SchoolingLengthCode.ToString();
                }
                IApplicationContext context = ContextRegistry.GetContext();

                return ((IEducateResult)context.GetObject(strObjectName)).PrintStudentGraduateRoster(id, iType, iEducationalResultCode);
            }
            catch (System.Exception ex)
            {
                logHelper.Log(ex, true);
                // The roster is null after any failure, including a schooling length with no
                // matching object name.
                return null;
            }
        }
    }
}
