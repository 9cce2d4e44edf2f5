using Srm.BLL.DataInterface.DataCode.Ehs;

namespace Srm.BLL.DataInterface
{
    /// <summary>
    /// Hands out data-access objects for each area. Use the typed getters where one exists. GetDao
    /// resolves an object by name and returns only the base interface.
    /// </summary>
    public interface IDaoFactory
    {
        /// <summary>
        /// The name must match a registered DAO. Callers cast the result to the interface they
        /// need.
        /// </summary>
        IDaoBase GetDao(string daoName);

        #region 学生变动

        /// <summary>
        /// These getters cover the student change flows: return to school, suspension, transfer in
        /// and out, repeating or skipping a grade, leaving school, death and discontinuing study.
        /// </summary>
        AbnormalProcess.IBackToSchoolDao GetBackToSchoolDao();

        /// <summary>
        /// One DAO per change kind keeps each flow's records separate.
        /// </summary>
        AbnormalProcess.ISuspendSchoolingDao GetSuspendSchoolingDao();

        /// <summary>
        /// Transfer in and transfer out have separate DAOs, so each side of a transfer is stored
        /// apart.
        /// </summary>
        AbnormalProcess.ITransferInDao GetTransferInDao();

        /// <summary>
        /// This is the outgoing side of a transfer.
        /// </summary>
        AbnormalProcess.ITransferOutDao GetTransferOutDao();

        /// <summary>
        /// Repeating a grade and skipping a grade are separate record kinds.
        /// </summary>
        AbnormalProcess.IFailToNextGradeDao GetFailToNextGradeDao();

        /// <summary>
        /// This is the grade-skip counterpart to GetFailToNextGradeDao.
        /// </summary>
        AbnormalProcess.ISkipToHigherGradeDao GetSkipToHigherGradeDao();

        /// <summary>
        /// Leaving school, death and discontinuing study each have their own DAO.
        /// </summary>
        AbnormalProcess.ILeaveSchoolDao GetLeaveSchoolDao();

        /// <summary>
        /// Records of a student's death.
        /// </summary>
        AbnormalProcess.IDeathDao GetDeathDao();

        /// <summary>
        /// Records of a student discontinuing study.
        /// </summary>
        AbnormalProcess.IDiscontinueStudyingDao GetDiscontinueStudyingDao();
        #endregion

        #region 权限管理
        /// <summary>
        /// 获取Account一系列操作接口
        /// </summary>
        /// <returns></returns>
        Authority.IAccountDao GetAccountDao();

        /// <summary>
        /// 获取AccountScope一系列操作接口
        /// </summary>
        /// <returns></returns>
        Authority.IAccountScopeDao GetAccountScopeDao();

        /// <summary>
        /// 获取ApplicationKind一系列操作接口
        /// </summary>
        /// <returns></returns>
        Authority.IApplicationKindDao GetApplicationKindDao();

        /// <summary>
        /// 获取ApplicationModule一系列操作接口
        /// </summary>
        /// <returns></returns>
        Authority.IApplicationModuleDao GetApplicationModuleDao();

        /// <summary>
        /// 获取ApplicationRole一系列操作接口
        /// </summary>
        /// <returns></returns>
        Authority.IApplicationRoleDao GetApplicationRoleDao();

        /// <summary>
        /// 获取Right一系列操作接口
        /// </summary>
        /// <returns></returns>
        Authority.IRightDao GetRightDao();

        /// <summary>
        /// 获取RightOrgType一系列操作接口
        /// </summary>
        /// <returns></returns>
        Authority.IRightOrgTypeDao GetRightOrgTypeDao();

        #endregion

        #region 本市幼儿数据项
        /// <summary>
        /// 获取幼儿园毕业方式一系列操作接口
        /// </summary>
        /// <returns></returns>
        IEhsGraduateTypeDao GetEhsGraduateTypeDao();

        /// <summary>
        /// 获取幼儿学籍类型一系列操作接口
        /// </summary>
        /// <returns></returns>
        IEhsStudentTypeDao GetEhsStudentTypeDao();

        #endregion

        #region 外来务工人员子女数据项
        /// <summary>
        /// 获取民工子女家庭状况一系列操作接口
        /// </summary>
        /// <returns></returns>
        DataCode.Ers.IErsFamilyStatusDao GetErsFamilyStatusDao();

        /// <summary>
        /// 获取民工子女学生类型一系列操作接口
        /// </summary>
        /// <returns></returns>
        DataCode.Ers.IErsStudentTypeDao GetErsStudentTypeDao();

        #endregion

        #region 考试管理
        /// <summary>
        /// 获取考试设置科目一系列操作接口
        /// </summary>
        /// <returns></returns>
        Exam.IExamineSubjectDao GetExamineSubjectDao();

        /// <summary>
        /// 获取年级考试一系列操作接口
        /// </summary>
        /// <returns></returns>
        Exam.IGradeExamineDao GetGradeExamineDao();

        /// <summary>
        /// 获取学生考试成绩一系列操作接口
        /// </summary>
        /// <returns></returns>
        Exam.IStudentExamResultDao GetStudentExamResultDao();

        /// <summary>
        /// 获取幼儿园毕业考试一系列操作接口
        /// </summary>
        /// <returns></returns>
        Exam.IEhsStudentExamResultDao GetEhsStudentExamResultDao();

        /// <summary>
        /// 获取外来务工人员子女毕业考试一系列操作接口
        /// </summary>
        /// <returns></returns>
        Exam.IStudentGraduateExamResultDao GetStudentGraduateExamResultDao();

        #endregion

        #region 操作历史管理
        /// <summary>
        /// 获取操作历史管理接口
        /// </summary>
        /// <returns></returns>
        History.IOperationHistoryDao GetOperationHistoryDao();
        #endregion

        #region 信息管理
        /// <summary>
        /// 获取新闻信息管理接口
        /// </summary>
        /// <returns></returns>
        Message.INewsBoardDao GetNewsBoardDao();
        #endregion

        #region 组织机构
        /// <summary>
        /// 获取教育主管部门一系列操作接口
        /// </summary>
        /// <returns></returns>
        Org.ICityOrgDao GetCityOrgDao();

        /// <summary>
        /// 获取班级一系列操作接口
        /// </summary>
        /// <returns></returns>
        Org.IClassDao GetClassDao();

        /// <summary>
        /// 获取年级一系列操作接口
        /// </summary>
        /// <returns></returns>
        Org.IGradeDao GetGradeDao();

        /// <summary>
        /// 获取组织机构一系列操作接口
        /// </summary>
        /// <returns></returns>
        Org.IOrgFrameworkDao GetOrgFrameworkDao();

        /// <summary>
        /// 获取学校一系列操作接口
        /// </summary>
        /// <returns></returns>
        Org.ISchoolDao GetSchoolDao();

        /// <summary>
        /// 获取在校年级一系列操作接口
        /// </summary>
        /// <returns></returns>
        Org.ISchoolingGradeDao GetSchoolingGradeDao();
        #endregion

        #region 学籍管理
        /// <summary>
        /// 获取学生班级历史一系列操作接口
        /// </summary>
        /// <returns></returns>
        SchoolRoll.IStudentClassHistoryDao GetStudentClassHistoryDao();

        /// <summary>
        /// 获取待安排班级的学生一系列操作接口
        /// </summary>
        /// <returns></returns>
        SchoolRoll.IWaitingAssignClassDao GetWaitingAssignClassDao();

        /// <summary>
        /// 获取其他区县对学生操作申请表一系列操作接口
        /// </summary>
        /// <returns></returns>
        SchoolRoll.IOutsideStudentApplyDao GetOutsideStudentApplyDao();

        /// <summary>
        /// 获取学籍号重置一系列操作接口
        /// </summary>
        /// <returns></returns>
        SchoolRoll.IStudentCodeResetDao GetStudentCodeResetDao();

        /// <summary>
        /// Returns the DAO for the area student confirmation control, which sits alongside the
        /// other school roll DAOs.
        /// </summary>
        SchoolRoll.IAffirmAreaStudentControlDao GetAffirmAreaStudentControlDao();

        /// <summary>
        /// Returns the DAO for student matriculation applications.
        /// </summary>
        SchoolRoll.IStudentMatriculateApplyDao GetStudentMatriculateApplyDao();

        #endregion

        #region 本市幼儿数据项
        /// <summary>
        /// 获取本市幼儿数据项一系列操作接口
        /// </summary>
        /// <returns></returns>
        SchoolRoll.Ehs.IEhsStudentInfoDao GetEhsStudentInfoDao();
        #endregion

        #region 外来务工人员子女数据项
        /// <summary>
        /// 获取外来务工人员子女幼儿园毕业考试一系列操作接口
        /// </summary>
        /// <returns></returns>
        SchoolRoll.Ers.IErsGraduateExamineDao GetErsGraduateExamineDao();

        /// <summary>
        /// 获取外来务工人员子女数据项一系列操作接口
        /// </summary>
        /// <returns></returns>
        SchoolRoll.Ers.IErsStudentInfoDao GetErsStudentInfoDao();
        #endregion

        #region 统计管理
        /// <summary>
        /// 获取统计管理一系列操作接口
        /// </summary>
        /// <returns></returns>
        Statistic.IDataDao GetDataDao();
        #endregion

        #region 学生毕业管理
        //获取区县毕业统计表

        StudentGraduate.IStudentGraduateDao GetStudentGraduateDao();

        //获取历届毕业生

        StudentGraduate.IStudentGraduateForFormerDao GetStudentGraduateForFormerDao();

        #endregion

        #region 学校集团
        //获取学校分组

        ShoolGroup.ISchoolGroupsDao GetSchoolGroupsDao();

        /// <summary>
        /// Unlike the other getters, the returned type does not end in Dao. The namespace is
        /// spelled ShoolGroup and must be used as written.
        /// </summary>
        ShoolGroup.ISchoolGroupsRelation GetSchoolGroupsRelation();
        #endregion
    }
}
