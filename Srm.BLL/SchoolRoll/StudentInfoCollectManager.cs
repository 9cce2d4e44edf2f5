/*
 * Saves, updates and loads a student's full record as one StudentInfo aggregate. The aggregate is
 * made of the Student, four child collections, a source record, Ers and Ehs info, and graduate
 * examine rows. Adding writes the Student first and then each part, pointing each helper-managed
 * child at the same Student object. Editing does the same, but chooses per item between insert and
 * update from its id or from a lookup. Loading goes through one private loader keyed by either
 * student id or student code, and the batch methods loop over the single-item methods. Every
 * public path catches exceptions, logs them and reports failure as null or false.
 */
using System;
using System.Collections.Generic;
using Gxi.Log;
using Srm.Model.Org;
using Srm.Model.SchoolRoll;
using Srm.Model.DTO.SchoolRoll;
using Srm.Model.DTO.Org;
using Srm.BLL.DataInterface.SchoolRoll;
using Srm.Model.DTO;
using Srm.BLL.DataInterface.SchoolRoll.Ers;
using Srm.Model.DTO.SchoolRoll.Ers;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.SchoolRoll.Ehs;
using Srm.Model.DTO.SchoolRoll.Ehs;
using Srm.BLL.Org;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// 学生信息的集成操作类
    /// </summary>
    public class StudentInfoCollectManager : IStudentInfoCollectManager
    {
        /// <summary>
        /// 日志类
        /// </summary>
        private LogHelper logHelper = new LogHelper(typeof(StudentInfoCollectManager));

        #region IStudentInfoCollectManager 成员

        /// <summary>
        /// 添加学生信息
        /// </summary>
        /// <param name="studentInfo">要导入的学生信息对象</param>
        /// <returns>成功返回添加了的学生信息对象，否则返回null</returns>
        StudentInfo IStudentInfoCollectManager.AddStudentInfo(StudentInfo studentInfo)
        {
            try
            {
                // The Student is written before any child. Each child's Student property is then
                // pointed at this same object before that child is inserted.
                StudentHelper studenthelper = new StudentHelper();
                studenthelper.NewEntity(studentInfo.Student);

                StudentFamilyMemberHelper studentFamilyMemberHelper = new StudentFamilyMemberHelper();
                foreach (StudentFamilyMember studentFamilyMember in studentInfo.StudentFamilyMembers)
                {
                    // The link to the parent is set before each insert. Resumes, awards and
                    // punishments below follow the same pattern.
                    studentFamilyMember.Student = studentInfo.Student;
                    studentFamilyMemberHelper.NewEntity(studentFamilyMember);
                }

                StudentResumeHelper studentResumeHelper = new StudentResumeHelper();
                foreach (StudentResume studentResume in studentInfo.StudentResumes)
                {
                    studentResume.Student = studentInfo.Student;
                    studentResumeHelper.NewEntity(studentResume);
                }

                StudentAwardHelper studentAwardHelper = new StudentAwardHelper();
                foreach (StudentAward studentAward in studentInfo.StudentAwards)
                {
                    studentAward.Student = studentInfo.Student;
                    studentAwardHelper.NewEntity(studentAward);
                }

                StudentPunishHelper studentPunishHelper = new StudentPunishHelper();
                foreach (StudentPunish studentPunish in studentInfo.StudentPunishes)
                {
                    studentPunish.Student = studentInfo.Student;
                    studentPunishHelper.NewEntity(studentPunish);
                }

                // The source, Ers and Ehs parts are single objects compared against their Null
                // sentinels with Equals, and only a value different from its sentinel is saved. A
                // null value here would throw on Equals and end in the catch, so the method would
                // return null.
                if (!studentInfo.StudentSource.Equals(StudentSource.NullStudentSource))
                {
                    StudentSourceHelper studentSourceHelper = new StudentSourceHelper();

                    studentInfo.StudentSource.Student = studentInfo.Student;
                    studentSourceHelper.NewEntity(studentInfo.StudentSource);
                }

                if (!studentInfo.ErsStudentInfo.Equals(ErsStudentInfo.NullErsStudentInfo))
                {
                    IErsStudentInfoDao dao = DaoFactory.GetErsStudentInfoDao();
                    // The Ers and Ehs objects are added directly through their DAOs and are not
                    // linked to the Student object in this method.
                    dao.Add(studentInfo.ErsStudentInfo);
                }

                IErsGraduateExamineDao ersGraduateExamineDao = DaoFactory.GetErsGraduateExamineDao();
                // Examine rows have no sentinel check: every item in the list is added, and an
                // empty list adds nothing.
                foreach (ErsGraduateExamine ersGraduateExamine in studentInfo.ErsGraduateExamines)
                {
                    ersGraduateExamineDao.Add(ersGraduateExamine);
                }

                if (!studentInfo.EhsStudentInfo.Equals(EhsStudentInfo.NullEhsStudentInfo))
                {
                    IEhsStudentInfoDao dao = DaoFactory.GetEhsStudentInfoDao();
                    dao.Add(studentInfo.EhsStudentInfo);
                }
                // On success the same StudentInfo instance that was passed in is returned.
                return studentInfo;
            }
            catch (Exception ex)
            {
                // Any step that throws ends here. Records written by earlier steps are not undone
                // in this method.
                logHelper.Log(ex, false);
                return null;
            }
        }

        /// <summary>
        /// 批量添加学生信息
        /// </summary>
        /// <param name="studentInfos">要添加的学生信息对象的列表</param>
        /// <param name="list">导入数据时返回的导入结果的详细信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        bool IStudentInfoCollectManager.AddStudentInfos(List<StudentInfo> studentInfos, out List<string> list)
        {
            // flag turns false on the first failure but the loop continues, so every entry is
            // tried and gets exactly one message, in input order. For example, three entries where
            // only the second fails give a success, a failure and a success message, and the
            // method returns false.
            bool flag = true;
            list = new List<string>();
            for (int i = 0; i < studentInfos.Count; i++)
            {
                StudentInfo studentInfo = studentInfos[i];
                // The interface cast reaches the explicit implementation, and a null result is the
                // only failure signal it gives.
                if ((((IStudentInfoCollectManager)this).AddStudentInfo(studentInfo) == null))
                {
                    list.Add(studentInfo.Student.StudentName + "导入失败！");
                    flag = false;
                }
                else
                {
                    list.Add(studentInfo.Student.StudentName + "导入成功！");
                }
            }
            return flag;
        }

        /// <summary>
        /// 编辑学生信息
        /// </summary>
        /// <param name="studentInfo">要编辑的学生信息对象</param>
        /// <returns>成功返回true，否则返回false</returns>
        bool IStudentInfoCollectManager.EditStudentInfo(StudentInfo studentInfo)
        {
            try
            {
                // Editing updates the Student first, then decides for each child whether to insert
                // or update it.
                StudentHelper studenthelper = new StudentHelper();
                studenthelper.EditEntity(studentInfo.Student);

                StudentFamilyMemberHelper studentFamilyMemberHelper = new StudentFamilyMemberHelper();
                foreach (StudentFamilyMember studentFamilyMember in studentInfo.StudentFamilyMembers)
                {
                    // An id of 0 marks a child that has not been stored yet, so it is inserted;
                    // any other id is edited. Children absent from the lists are left untouched,
                    // since nothing here removes rows.
                    if (studentFamilyMember.FamilyMemberId == 0)
                    {
                        studentFamilyMember.Student = studentInfo.Student;
                        studentFamilyMemberHelper.NewEntity(studentFamilyMember);
                    }
                    else
                    {
                        studentFamilyMember.Student = studentInfo.Student;
                        studentFamilyMemberHelper.EditEntity(studentFamilyMember);
                    }
                }

                StudentResumeHelper studentResumeHelper = new StudentResumeHelper();
                foreach (StudentResume studentResume in studentInfo.StudentResumes)
                {
                    if (studentResume.ResumeId == 0)
                    {
                        studentResume.Student = studentInfo.Student;
                        studentResumeHelper.NewEntity(studentResume);
                    }
                    else
                    {
                        studentResume.Student = studentInfo.Student;
                        studentResumeHelper.EditEntity(studentResume);
                    }
                }

                StudentAwardHelper studentAwardHelper = new StudentAwardHelper();
                foreach (StudentAward studentAward in studentInfo.StudentAwards)
                {
                    if (studentAward.AwardId == 0)
                    {
                        studentAward.Student = studentInfo.Student;
                        studentAwardHelper.NewEntity(studentAward);
                    }
                    else
                    {
                        studentAward.Student = studentInfo.Student;
                        studentAwardHelper.EditEntity(studentAward);
                    }

                }

                StudentPunishHelper studentPunishHelper = new StudentPunishHelper();
                foreach (StudentPunish studentPunish in studentInfo.StudentPunishes)
                {
                    if (studentPunish.PunishId == 0)
                    {
                        studentPunish.Student = studentInfo.Student;
                        studentPunishHelper.NewEntity(studentPunish);
                    }
                    else
                    {
                        studentPunish.Student = studentInfo.Student;
                        studentPunishHelper.EditEntity(studentPunish);
                    }
                }

                if (!studentInfo.StudentSource.Equals(StudentSource.NullStudentSource))
                {
                    StudentSourceHelper studentSourceHelper = new StudentSourceHelper();
                    // The stored source is looked up by Student.StudentId. If none exists, the
                    // incoming object is inserted; otherwise the stored object is updated field by
                    // field.
                    StudentSource studentSource = studentSourceHelper.GetEntityByID(studentInfo.Student.StudentId);
                    if (studentSource == null)
                    {
                        studentInfo.StudentSource.Student = studentInfo.Student;
                        studentSourceHelper.NewEntity(studentInfo.StudentSource);
                    }
                    else
                    {
                        // Only these six properties are copied onto the stored source before Edit,
                        // so any other property of the incoming StudentSource is not written.
                        studentSource.EnrollingMode = studentInfo.StudentSource.EnrollingMode;
                        studentSource.EntranceMode = studentInfo.StudentSource.EntranceMode;
                        studentSource.OldSchoolName = studentInfo.StudentSource.OldSchoolName;
                        studentSource.SourceRegion = studentInfo.StudentSource.SourceRegion;
                        studentSource.Student = studentInfo.Student;
                        studentSource.StudentOrigin = studentInfo.StudentSource.StudentOrigin;
                        studentSourceHelper.EditEntity(studentSource);
                    }
                }

                if (!studentInfo.ErsStudentInfo.Equals(ErsStudentInfo.NullErsStudentInfo))
                {
                    IErsStudentInfoDao dao = DaoFactory.GetErsStudentInfoDao();
                    // Ers and Ehs info are looked up by their own StudentId property rather than
                    // Student.StudentId. Unlike the source record, the incoming object itself is
                    // passed to Edit.
                    ErsStudentInfo info = dao.GetEntity(studentInfo.ErsStudentInfo.StudentId);
                    if (info == null)
                    {
                        dao.Add(studentInfo.ErsStudentInfo);
                    }
                    else
                    {
                        dao.Edit(studentInfo.ErsStudentInfo);
                    }
                }

                IErsGraduateExamineDao ersGraduateExamineDao = DaoFactory.GetErsGraduateExamineDao();

                foreach (ErsGraduateExamine ersGraduateExamine in studentInfo.ErsGraduateExamines)
                {
                    // ExamId 0 means a new examine row; any other value is edited.
                    if (ersGraduateExamine.ExamId == 0)
                    {
                        ersGraduateExamineDao.Add(ersGraduateExamine);
                    }
                    else
                    {
                        ersGraduateExamineDao.Edit(ersGraduateExamine);
                    }
                }

                if (!studentInfo.EhsStudentInfo.Equals(EhsStudentInfo.NullEhsStudentInfo))
                {
                    IEhsStudentInfoDao dao = DaoFactory.GetEhsStudentInfoDao();
                    EhsStudentInfo info = dao.GetEntity(studentInfo.EhsStudentInfo.StudentId);
                    if (info == null)
                    {
                        dao.Add(studentInfo.EhsStudentInfo);
                    }
                    else
                    {
                        dao.Edit(studentInfo.EhsStudentInfo);
                    }
                }

                // true means every step returned without throwing.
                return true;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// 根据学生id(Student.StudentId)查询得到学生的信息
        /// </summary>
        /// <param name="studentId">学生id(Student.StudentId)</param>
        /// <returns>成功返回学生对象，否则返回null</returns>
        StudentInfo IStudentInfoCollectManager.GetStudentInfo(string studentId)
        {
            // Passes the id with a null code to the shared loader; the lookup by student code
            // below does the reverse.
            return GetStudentInfoByStudentIdOrStudentCode(studentId, null);
        }

        /// <summary>
        /// 根据学生学号(Student.StudentCode)查询得到学生的信息
        /// </summary>
        /// <param name="studentCode">学生学号(Student.StudentCode)</param>
        /// <returns>成功返回学生对象，否则返回null</returns>
        StudentInfo IStudentInfoCollectManager.GetStudentInfoByStudentCode(string studentCode)
        {
            return GetStudentInfoByStudentIdOrStudentCode(null, studentCode);
        }

        /// <summary>
        /// 批量查询学生信息
        /// </summary>
        /// <param name="studentIdList">学生id(Student.StudentId)的列表</param>
        /// <returns>成功返回学生对象的列表，否则返回空列表（Count==0）</returns>
        List<StudentInfo> IStudentInfoCollectManager.GetStudentInfosByStudentIdList(List<string> studentIdList)
        {
            List<StudentInfo> list = new List<StudentInfo>();
            // An empty input gives an empty list, and a null input throws to the caller because
            // nothing here catches it. Otherwise each id adds exactly one entry in order, and a
            // failed lookup adds a null entry instead of being skipped, so the output count equals
            // the input count.
            if (studentIdList.Count > 0)
            {
                IStudentInfoCollectManager studentInfoCollectManager = this;
                foreach (string studentId in studentIdList)
                {
                    list.Add(studentInfoCollectManager.GetStudentInfo(studentId));
                    // Each id is written to the debug log after its lookup.
                    logHelper.Log(MsgLevel.DEBUG, studentId);
                }
            }
            return list;
        }

        /// <summary>
        /// Shared loader for both lookups. It fetches the Student by either key, then loads each
        /// related part using that Student. If no student is found, the later read of
        /// Student.StudentId throws, so the catch returns null.
        /// </summary>
        private StudentInfo GetStudentInfoByStudentIdOrStudentCode(string studentId, string studentCode)
        {
            try
            {
                StudentInfo studentInfo = new StudentInfo();
                StudentHelper studenthelper = new StudentHelper();
                studentInfo.Student = studenthelper.GetEntityFromID(studentId, studentCode);
                // Logs True when no student was found for the given key.
                logHelper.Log(MsgLevel.DEBUG, (studentInfo.Student == null).ToString());

                StudentFamilyMemberHelper studentFamilyMemberHelper = new StudentFamilyMemberHelper();
                studentInfo.StudentFamilyMembers = studentFamilyMemberHelper.AllEntityByStudent(studentInfo.Student);
                foreach (StudentFamilyMember studentFamilyMember in studentInfo.StudentFamilyMembers)
                {
                    // Each loaded child gets its Student pointed back at the loaded parent object.
                    // Resumes, awards and punishments follow the same pattern.
                    studentFamilyMember.Student = studentInfo.Student;
                }

                StudentResumeHelper studentResumeHelper = new StudentResumeHelper();
                studentInfo.StudentResumes = studentResumeHelper.AllEntityByStudent(studentInfo.Student);
                foreach (StudentResume studentResume in studentInfo.StudentResumes)
                {
                    studentResume.Student = studentInfo.Student;
                }

                StudentAwardHelper studentAwardHelper = new StudentAwardHelper();
                studentInfo.StudentAwards = studentAwardHelper.AllEntityByStudent(studentInfo.Student);
                foreach (StudentAward studentAward in studentInfo.StudentAwards)
                {
                    studentAward.Student = studentInfo.Student;
                }

                StudentPunishHelper studentPunishHelper = new StudentPunishHelper();
                studentInfo.StudentPunishes = studentPunishHelper.AllEntityByStudent(studentInfo.Student);
                foreach (StudentPunish studentPunish in studentInfo.StudentPunishes)
                {
                    studentPunish.Student = studentInfo.Student;
                }

                StudentSourceHelper studentSourceHelper = new StudentSourceHelper();
                // These single records are assigned straight from their lookups. No Null sentinel
                // is substituted here, unlike the comparisons made in the add and edit paths.
                studentInfo.StudentSource = studentSourceHelper.GetEntityByID(studentInfo.Student.StudentId);

                #region 获取学生学籍信息
                studentInfo.ErsStudentInfo = DaoFactory.GetErsStudentInfoDao().GetEntity(studentInfo.Student.StudentId);

                studentInfo.ErsGraduateExamines =
                       DaoFactory.GetErsGraduateExamineDao().GetErsGraduateExamineByStudentId(studentInfo.Student.StudentId);
                studentInfo.EhsStudentInfo = DaoFactory.GetEhsStudentInfoDao().GetEntity(studentInfo.Student.StudentId);
                #endregion

                // Class info is fetched through ClassManager only when the nullable Class has a
                // value; otherwise ClassInfo is left as StudentInfo sets it.
                if (studentInfo.Student.Class != null)
                {
                    IClassManager classManager = new ClassManager();
                    studentInfo.ClassInfo = classManager.GetClass(studentInfo.Student.Class.Value);
                }
                return studentInfo;
            }
            catch (Exception e)
            {
                logHelper.Log(e, false);
                return null;
            }
        }

        #endregion
    }
}
