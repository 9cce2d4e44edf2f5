/*
 * Exposes static getters for the data-access interfaces. Each getter forwards to the method of the
 * same name on DaoHelper.DaoFactory and returns its result unchanged. The class keeps no state and
 * caches nothing, so every call reflects what DaoHelper.DaoFactory returns at that moment. No
 * return value is checked for null here.
 */
namespace Srm.BLL.DataInterface.DaoHelper
{
    /// <summary>
    /// Static access to the DAOs of the Spring object "DaoFactory" that DaoHelper resolves.
    /// </summary>
    public static class DaoFactory
    {
        /// <summary>
        /// The abnormal-process DAOs (return, suspension, transfers, repeat, skip, leave, death,
        /// discontinuation) are all keyed by the abnormal process id.
        /// </summary>
        public static Srm.BLL.DataInterface.AbnormalProcess.IBackToSchoolDao GetBackToSchoolDao()
        {
            return DaoHelper.DaoFactory.GetBackToSchoolDao();
        }

        public static Srm.BLL.DataInterface.AbnormalProcess.ISuspendSchoolingDao GetSuspendSchoolingDao()
        {
            return DaoHelper.DaoFactory.GetSuspendSchoolingDao();
        }

        public static Srm.BLL.DataInterface.AbnormalProcess.ITransferInDao GetTransferInDao()
        {
            return DaoHelper.DaoFactory.GetTransferInDao();
        }

        public static Srm.BLL.DataInterface.AbnormalProcess.ITransferOutDao GetTransferOutDao()
        {
            return DaoHelper.DaoFactory.GetTransferOutDao();
        }

        public static Srm.BLL.DataInterface.AbnormalProcess.IFailToNextGradeDao GetFailToNextGradeDao()
        {
            return DaoHelper.DaoFactory.GetFailToNextGradeDao();
        }

        public static Srm.BLL.DataInterface.AbnormalProcess.ISkipToHigherGradeDao GetSkipToHigherGradeDao()
        {
            return DaoHelper.DaoFactory.GetSkipToHigherGradeDao();
        }

        public static Srm.BLL.DataInterface.AbnormalProcess.ILeaveSchoolDao GetLeaveSchoolDao()
        {
            return DaoHelper.DaoFactory.GetLeaveSchoolDao();
        }

        public static Srm.BLL.DataInterface.AbnormalProcess.IDeathDao GetDeathDao()
        {
            return DaoHelper.DaoFactory.GetDeathDao();
        }

        public static Srm.BLL.DataInterface.AbnormalProcess.IDiscontinueStudyingDao GetDiscontinueStudyingDao()
        {
            return DaoHelper.DaoFactory.GetDiscontinueStudyingDao();
        }

        /// <summary>
        /// The account, scope, application and right DAOs come next. GetRightOrgTypeDao's interface
        /// offers only the generic operations.
        /// </summary>
        public static Srm.BLL.DataInterface.Authority.IAccountDao GetAccountDao()
        {
            return DaoHelper.DaoFactory.GetAccountDao();
        }

        public static Srm.BLL.DataInterface.Authority.IAccountScopeDao GetAccountScopeDao()
        {
            return DaoHelper.DaoFactory.GetAccountScopeDao();
        }

        public static Srm.BLL.DataInterface.Authority.IApplicationKindDao GetApplicationKindDao()
        {
            return DaoHelper.DaoFactory.GetApplicationKindDao();
        }

        public static Srm.BLL.DataInterface.Authority.IApplicationModuleDao GetApplicationModuleDao()
        {
            return DaoHelper.DaoFactory.GetApplicationModuleDao();
        }

        public static Srm.BLL.DataInterface.Authority.IApplicationRoleDao GetApplicationRoleDao()
        {
            return DaoHelper.DaoFactory.GetApplicationRoleDao();
        }

        public static Srm.BLL.DataInterface.Authority.IRightDao GetRightDao()
        {
            return DaoHelper.DaoFactory.GetRightDao();
        }

        public static Srm.BLL.DataInterface.Authority.IRightOrgTypeDao GetRightOrgTypeDao()
        {
            return DaoHelper.DaoFactory.GetRightOrgTypeDao();
        }

        /// <summary>
        /// These return the Ehs and Ers code-table DAOs for graduate, student and family status
        /// types.
        /// </summary>
        public static Srm.BLL.DataInterface.DataCode.Ehs.IEhsGraduateTypeDao GetEhsGraduateTypeDao()
        {
            return DaoHelper.DaoFactory.GetEhsGraduateTypeDao();
        }

        public static Srm.BLL.DataInterface.DataCode.Ehs.IEhsStudentTypeDao GetEhsStudentTypeDao()
        {
            return DaoHelper.DaoFactory.GetEhsStudentTypeDao();
        }

        public static Srm.BLL.DataInterface.DataCode.Ers.IErsFamilyStatusDao GetErsFamilyStatusDao()
        {
            return DaoHelper.DaoFactory.GetErsFamilyStatusDao();
        }

        public static Srm.BLL.DataInterface.DataCode.Ers.IErsStudentTypeDao GetErsStudentTypeDao()
        {
            return DaoHelper.DaoFactory.GetErsStudentTypeDao();
        }

        /// <summary>
        /// Exam DAOs cover subjects, grade examinations and exam results for students, Ehs students
        /// and graduates.
        /// </summary>
        public static Srm.BLL.DataInterface.Exam.IExamineSubjectDao GetExamineSubjectDao()
        {
            return DaoHelper.DaoFactory.GetExamineSubjectDao();
        }

        public static Srm.BLL.DataInterface.Exam.IGradeExamineDao GetGradeExamineDao()
        {
            return DaoHelper.DaoFactory.GetGradeExamineDao();
        }

        public static Srm.BLL.DataInterface.Exam.IStudentExamResultDao GetStudentExamResultDao()
        {
            return DaoHelper.DaoFactory.GetStudentExamResultDao();
        }

        public static Srm.BLL.DataInterface.Exam.IEhsStudentExamResultDao GetEhsStudentExamResultDao()
        {
            return DaoHelper.DaoFactory.GetEhsStudentExamResultDao();
        }

        public static Srm.BLL.DataInterface.Exam.IStudentGraduateExamResultDao GetStudentGraduateExamResultDao()
        {
            return DaoHelper.DaoFactory.GetStudentGraduateExamResultDao();
        }

        /// <summary>
        /// Operation history and news board DAOs, each with a single getter.
        /// </summary>
        public static Srm.BLL.DataInterface.History.IOperationHistoryDao GetOperationHistoryDao()
        {
            return DaoHelper.DaoFactory.GetOperationHistoryDao();
        }

        public static Srm.BLL.DataInterface.Message.INewsBoardDao GetNewsBoardDao()
        {
            return DaoHelper.DaoFactory.GetNewsBoardDao();
        }

        /// <summary>
        /// These return the organisation DAOs for city orgs, classes, grades, the org framework,
        /// schools and schooling grades.
        /// </summary>
        public static Srm.BLL.DataInterface.Org.ICityOrgDao GetCityOrgDao()
        {
            return DaoHelper.DaoFactory.GetCityOrgDao();
        }

        public static Srm.BLL.DataInterface.Org.IClassDao GetClassDao()
        {
            return DaoHelper.DaoFactory.GetClassDao();
        }

        public static Srm.BLL.DataInterface.Org.IGradeDao GetGradeDao()
        {
            return DaoHelper.DaoFactory.GetGradeDao();
        }

        public static Srm.BLL.DataInterface.Org.IOrgFrameworkDao GetOrgFrameworkDao()
        {
            return DaoHelper.DaoFactory.GetOrgFrameworkDao();
        }

        public static Srm.BLL.DataInterface.Org.ISchoolDao GetSchoolDao()
        {
            return DaoHelper.DaoFactory.GetSchoolDao();
        }

        public static Srm.BLL.DataInterface.Org.ISchoolingGradeDao GetSchoolingGradeDao()
        {
            return DaoHelper.DaoFactory.GetSchoolingGradeDao();
        }

        /// <summary>
        /// School-roll DAOs cover class history, class assignment, outside applications, code
        /// resets, area control and matriculation.
        /// </summary>
        public static Srm.BLL.DataInterface.SchoolRoll.IStudentClassHistoryDao GetStudentClassHistoryDao()
        {
            return DaoHelper.DaoFactory.GetStudentClassHistoryDao();
        }

        public static Srm.BLL.DataInterface.SchoolRoll.IWaitingAssignClassDao GetWaitingAssignClassDao()
        {
            return DaoHelper.DaoFactory.GetWaitingAssignClassDao();
        }

        public static Srm.BLL.DataInterface.SchoolRoll.IOutsideStudentApplyDao GetOutsideStudentApplyDao()
        {
            return DaoHelper.DaoFactory.GetOutsideStudentApplyDao();
        }

        public static Srm.BLL.DataInterface.SchoolRoll.IStudentCodeResetDao GetStudentCodeResetDao()
        {
            return DaoHelper.DaoFactory.GetStudentCodeResetDao();
        }

        public static Srm.BLL.DataInterface.SchoolRoll.IAffirmAreaStudentControlDao GetAffirmAreaStudentControlDao()
        {
            return DaoHelper.DaoFactory.GetAffirmAreaStudentControlDao();
        }

        public static Srm.BLL.DataInterface.SchoolRoll.IStudentMatriculateApplyDao GetStudentMatriculateApplyDao()
        {
            return DaoHelper.DaoFactory.GetStudentMatriculateApplyDao();
        }

        /// <summary>
        /// These return the Ehs and Ers school-roll DAOs.
        /// </summary>
        public static Srm.BLL.DataInterface.SchoolRoll.Ehs.IEhsStudentInfoDao GetEhsStudentInfoDao()
        {
            return DaoHelper.DaoFactory.GetEhsStudentInfoDao();
        }

        public static Srm.BLL.DataInterface.SchoolRoll.Ers.IErsGraduateExamineDao GetErsGraduateExamineDao()
        {
            return DaoHelper.DaoFactory.GetErsGraduateExamineDao();
        }

        public static Srm.BLL.DataInterface.SchoolRoll.Ers.IErsStudentInfoDao GetErsStudentInfoDao()
        {
            return DaoHelper.DaoFactory.GetErsStudentInfoDao();
        }

        /// <summary>
        /// IDataDao runs named statements and returns DataSets, Hashtables or single values.
        /// </summary>
        public static Srm.BLL.DataInterface.Statistic.IDataDao GetDataDao()
        {
            return DaoHelper.DaoFactory.GetDataDao();
        }

        /// <summary>
        /// The current graduates and the graduates of former years are served by two separate
        /// interfaces with the same shape.
        /// </summary>
        public static Srm.BLL.DataInterface.StudentGraduate.IStudentGraduateDao GetStudentGraduateDao()
        {
            return DaoHelper.DaoFactory.GetStudentGraduateDao();
        }

        public static Srm.BLL.DataInterface.StudentGraduate.IStudentGraduateForFormerDao GetStudentGraduateForFormerDao()
        {
            return DaoHelper.DaoFactory.GetStudentGraduateForFormerDao();
        }

        public static Srm.BLL.DataInterface.ShoolGroup.ISchoolGroupsDao GetSchoolGroupsDao()
        {
            return DaoHelper.DaoFactory.GetSchoolGroupsDao();
        }

        /// <summary>
        /// Unlike the other getters, this one's name and its interface's name carry no "Dao"
        /// suffix; callers must use the names exactly as written.
        /// </summary>
        public static Srm.BLL.DataInterface.ShoolGroup.ISchoolGroupsRelation GetSchoolGroupsRelation()
        {
            return DaoHelper.DaoFactory.GetSchoolGroupsRelation();
        }
    }
}
