/*
 * Adds the exam, history, message and school-group getters to DaoFactory, each returning a new DAO
 * as its BLL interface. A new GradeExamineDao or StudentExamResultDao also builds the entity
 * brokers held in its fields.
 */
using Srm.Proxy.DAOImpl.Exam;
using Srm.Proxy.DAOImpl.History;
using Srm.Proxy.DAOImpl.Message;
using Srm.Proxy.DAOImpl.ShoolGroup;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.Exam.IExamineSubjectDao GetExamineSubjectDao()
        {
            return new ExamineSubjectDao();
        }

        public Srm.BLL.DataInterface.Exam.IGradeExamineDao GetGradeExamineDao()
        {
            return new GradeExamineDao();
        }

        public Srm.BLL.DataInterface.Exam.IStudentExamResultDao GetStudentExamResultDao()
        {
            return new StudentExamResultDao();
        }

        public Srm.BLL.DataInterface.Exam.IEhsStudentExamResultDao GetEhsStudentExamResultDao()
        {
            return new EhsStudentExamResultDao();
        }

        public Srm.BLL.DataInterface.Exam.IStudentGraduateExamResultDao GetStudentGraduateExamResultDao()
        {
            return new StudentGraduateExamResultDao();
        }

        public Srm.BLL.DataInterface.History.IOperationHistoryDao GetOperationHistoryDao()
        {
            return new OperationHistoryDao();
        }

        public Srm.BLL.DataInterface.Message.INewsBoardDao GetNewsBoardDao()
        {
            return new NewsBoardDao();
        }

        public Srm.BLL.DataInterface.ShoolGroup.ISchoolGroupsDao GetSchoolGroupsDao()
        {
            return new SchoolGroupsDao();
        }

        /// <summary>
        /// This getter's name has no Dao suffix, so GetDao must be called with
        /// "SchoolGroupsRelation", even though it returns a SchoolGroupsRelationDao.
        /// </summary>
        public Srm.BLL.DataInterface.ShoolGroup.ISchoolGroupsRelation GetSchoolGroupsRelation()
        {
            return new SchoolGroupsRelationDao();
        }
    }
}
