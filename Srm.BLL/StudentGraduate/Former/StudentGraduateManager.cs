/*
 * Manages student graduation records. Building results and printing rosters both resolve a class
 * or grade to its schooling length code. They then fetch a Spring object named "Graduate_Former_"
 * plus that code, which does the work through IEducateResult. Saving walks a list of records and
 * adds, removes or edits each one through the former-graduate DAO, generating graduate codes where
 * needed. Querying passes criteria to the same DAO, and a named data query supplies experiment
 * subject scores. The build, save and print methods log exceptions and return null or false, while
 * the query methods let exceptions reach the caller.
 */
using Srm.Model.SchoolRoll;
using System;
using Srm.Model.DTO.Org;
using Srm.Model.DTO.DataCode;
using Srm.BLL.DataInterface.Org;
using Spring.Context;
using Spring.Context.Support;
using Gxi.Log;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.StudentGraduate;
using Srm.BLL.Org;
using System.Data;

namespace Srm.BLL.StudentGraduate.Former
{
    /// <summary>
    /// 小升初
    /// </summary>
    public class StudentGraduateManager : IStudentGraduateManager
    {
        LogHelper logHelper = new LogHelper(typeof(StudentGraduateManager));
        #region IStudentGraduateManager 成员

        /// <summary>
        /// 获取班级成绩单
        /// </summary>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<Model.SchoolRoll.StudentGraduate> CreateStudentGraduate(Int32 ClassId)
        {
            try
            {
                //根据班级获取年级
                IClassDao classDao = DaoFactory.GetClassDao();
                IGradeDao gradeDao = DaoFactory.GetGradeDao();
                ClassInfo classInfo = classDao.GetClass(ClassId);
                GradeInfo gradeInfo = gradeDao.GetGrade(classInfo.GradeId);

                //年级学制代码
                string SchoolingLengthCode = gradeInfo.SchoolingGrade.SchoolingLength.SchoolingLengthCode.ToString();
                // For a grade whose schooling length code is 2, the object looked up is
                // "Graduate_Former_2"; any failure along this chain of lookups is logged and
                // yields null.
                string contextName = "Graduate_Former_" + SchoolingLengthCode;
                IApplicationContext ctx = ContextRegistry.GetContext();
                IEducateResult educateResult = (IEducateResult)ctx.GetObject(contextName);
                return educateResult.BuildStudentGraduate(ClassId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }

        /// <summary>
        /// 编辑学生学段结果
        /// </summary>
        /// <param name="StudentGraduateInfo"></param>
        /// <returns></returns>
        public bool EditStudentGraduate(System.Collections.Generic.List<Model.SchoolRoll.StudentGraduate> StudentGraduateInfo)
        {
            IStudentGraduateForFormerDao studentGraduateForFormerDao = DaoFactory.GetStudentGraduateForFormerDao();
            try
            {
                GraduateCodeHelper graduateCodeHelper = new GraduateCodeHelper();
                //遍历
                foreach (Srm.Model.SchoolRoll.StudentGraduate stuGraItem in StudentGraduateInfo)
                {
                    // The id decides the action: 0 means a new record, which always gets a fresh
                    // code and is added; a positive id means a saved record; a negative id is
                    // skipped.
                    if (stuGraItem.GraduateId == 0)
                    {
                        //编号
                        stuGraItem.GraduateCode = graduateCodeHelper.GetGraduateCode(stuGraItem.SchoolId, stuGraItem.SchoolingLengthCode.Value, stuGraItem.EducationalResultCode, stuGraItem.GraduateYmd.Substring(2, 2));
                        studentGraduateForFormerDao.Add(stuGraItem);
                    }
                    else if (stuGraItem.GraduateId > 0)
                    {
                        //编号
                        if (stuGraItem.GraduateCode == "-1")//删除
                        {
                            studentGraduateForFormerDao.Remove(stuGraItem);
                        }
                        else
                        {
                            // A saved record that has no code yet is given one here; the year
                            // comes from GraduateYmd, so that field must be filled for such edits.
                            if (stuGraItem.GraduateCode == null || stuGraItem.GraduateCode == "")
                            {
                                stuGraItem.GraduateCode = graduateCodeHelper.GetGraduateCode(stuGraItem.SchoolId, stuGraItem.SchoolingLengthCode.Value, stuGraItem.EducationalResultCode, stuGraItem.GraduateYmd.Substring(2, 2));
                            }
                            studentGraduateForFormerDao.Edit(stuGraItem);
                        }
                    }

                }
                // An exception stops the loop at the failing item and returns false after logging;
                // the items before it have already been passed to the DAO.
                return true;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return false;
            }
        }

        /// <summary>
        /// 获取学段结果
        /// </summary>
        /// <param name="studentGraduate">*班级，学校自制编号，班级学号，毕业年度，姓名，身份证件类型，身份证件号，姓别，
        ///     *课程类型（标准，规划，选修）,小初高，学业水平,学科现场测试状态</param>
        /// <returns></returns>
        public System.Collections.Generic.List<Model.SchoolRoll.StudentGraduate> FindStudentGraduate(StudentGraduateCriteria studentGraduate)
        {
            IStudentGraduateForFormerDao studentGraduateForFormerDao = DaoFactory.GetStudentGraduateForFormerDao();
            return studentGraduateForFormerDao.FindEntities(studentGraduate);
        }

        /// <summary>
        /// 查询班级学段结果
        /// </summary>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<Model.SchoolRoll.StudentGraduate> GetStudentGraduate(Int32 ClassId)
        {
            IStudentGraduateForFormerDao studentGraduateForFormerDao = DaoFactory.GetStudentGraduateForFormerDao();
            // Only ClassId is set, so every other filter keeps the criteria's default value.
            StudentGraduateCriteria criteria = new StudentGraduateCriteria();
            criteria.ClassId = ClassId;
            return studentGraduateForFormerDao.FindEntities(criteria);
        }

        /// <summary>
        /// 获取实验考试
        /// </summary>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        public DataSet GetEtsSubjectScore(int ClassId)
        {
            System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
            hashtable.Add("ClassId", ClassId);
            // Runs the named data query "EtsSubjectScore" with ClassId as its one parameter and
            // returns the DataSet as it comes.
            return DaoFactory.GetDataDao().GetDateByName("EtsSubjectScore", hashtable);
        }

        /// <summary>
        /// 打印学生学段结果名册
        /// </summary>
        /// <param name="id"></param>
        /// <param name="iType"></param>
        /// <param name="iEducationalResultCode"></param>
        /// <returns></returns>
        public DataSet GraduateStudentRoster(int id,int iType,int iEducationalResultCode)
        {
            try
            {
                IClassDao classDao = DaoFactory.GetClassDao();
                IGradeDao gradeDao = DaoFactory.GetGradeDao();
                GradeInfo gradeInfo = null;
                string contextName = "";

                // iType 1 treats id as a class id and reaches the grade through the class; iType 2
                // treats id as a grade id; any other value leaves contextName empty for the lookup
                // below.
                if (iType == 1)
                {
                    IClassManager classMgr = new ClassManager();
                    ClassInfo classInfo = classDao.GetClass(id);
                    gradeInfo = gradeDao.GetGrade(classInfo.GradeId);
                    // id is set to the key of the loaded record before it is passed on for
                    // printing.
                    id = classInfo.ClassId;

                    contextName = "Graduate_Former_" + gradeInfo.SchoolingGrade.SchoolingLength.SchoolingLengthCode.ToString();
                }
                else if (iType == 2)
                {
                    IGradeManager gradeMgr = new GradeManager();
                    gradeInfo = gradeDao.GetGrade(id);
                    id = gradeInfo.GradeId;

                    contextName = "Graduate_Former_" + gradeInfo.SchoolingGrade.SchoolingLength.SchoolingLengthCode.ToString();
                }

                IApplicationContext ctx = ContextRegistry.GetContext();
                IEducateResult educateResult = (IEducateResult)ctx.GetObject(contextName);
                // id, iType and the result code go to PrintStudentGraduateRoster of the object
                // chosen by schooling length; failures are logged and give null.
                return educateResult.PrintStudentGraduateRoster(id, iType, iEducationalResultCode);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, true);
                return null;
            }
        }
        #endregion
    }
}
