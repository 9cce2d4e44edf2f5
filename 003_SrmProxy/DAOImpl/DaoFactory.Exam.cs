using System;

namespace Srm.Proxy.DAOImpl
{
    public partial class DaoFactory
    {
        public Srm.BLL.DataInterface.Exam.IExamineSubjectDao GetExamineSubjectDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Exam.IGradeExamineDao GetGradeExamineDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Exam.IStudentExamResultDao GetStudentExamResultDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Exam.IEhsStudentExamResultDao GetEhsStudentExamResultDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Exam.IStudentGraduateExamResultDao GetStudentGraduateExamResultDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.History.IOperationHistoryDao GetOperationHistoryDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.Message.INewsBoardDao GetNewsBoardDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.ShoolGroup.ISchoolGroupsDao GetSchoolGroupsDao()
        {
            throw new NotImplementedException();
        }

        public Srm.BLL.DataInterface.ShoolGroup.ISchoolGroupsRelation GetSchoolGroupsRelation()
        {
            throw new NotImplementedException();
        }
    }
}
