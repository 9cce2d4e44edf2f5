using System.Collections.Generic;

using Gxi.Log;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.Exam;

namespace Srm.BLL.Exam
{
    public class EhsStudentExamResultManager: IEhsStudentExamResultManager
    {
        private readonly LogHelper _logHelper = new LogHelper(typeof(EhsStudentExamResultManager));
        #region IEhsStudentExamResultManager 成员
        
        /// <summary>
        /// Each result is edited on its own, without a shared transaction.
        /// </summary>
        public void SaveEhsStudentExamResult(List<EhsStudentExamResult> ehsExamResult)
        {
            try
            {
                foreach (EhsStudentExamResult ehsStudentExamResult in ehsExamResult)
                {
                    var ehsStudentExamResultDao = DaoFactory.GetEhsStudentExamResultDao();
                    ehsStudentExamResultDao.Edit(ehsStudentExamResult);
                }
            }
            catch (System.Exception ex)
            {
                // On an error the loop stops and the exception is logged and rethrown, so the
                // caller learns of it; results already edited stay saved.
                _logHelper.Log(ex, true);
                throw;
            }
        }

        #endregion
    }
}
