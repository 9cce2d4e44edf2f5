using System;
using System.Collections.Generic;
using Srm.Model.DTO;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.SchoolRoll;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// Each method logs and swallows exceptions, so callers get null or false instead.
    /// </summary>
    public class StudentMatriculateApplyManger : IStudentMatriculateApplyManger
    {
        private Gxi.Log.LogHelper logHelper = new Gxi.Log.LogHelper(typeof(StudentMatriculateApplyManger));

        #region IStudentMatriculateApplyManger 成员

        StudentMatriculateApply IStudentMatriculateApplyManger.AddStudentMatriculateApply(StudentMatriculateApply studentMatriculateApply)
        {
            try
            {
                return DaoFactory.GetStudentMatriculateApplyDao().Add(studentMatriculateApply);
            }
            catch (Exception err)
            {
                logHelper.Log(err, true);
                return null;
            }
        }

        bool IStudentMatriculateApplyManger.RemoveStudentMatriculateApply(StudentMatriculateApply studentMatriculateApply)
        {
            try
            {
                return DaoFactory.GetStudentMatriculateApplyDao().Remove(studentMatriculateApply);
            }
            catch (Exception err)
            {
                logHelper.Log(err, true);
                return false;
            }
        }

        bool IStudentMatriculateApplyManger.EditStudentMatriculateApply(StudentMatriculateApply studentMatriculateApply)
        {
            try
            {
                return DaoFactory.GetStudentMatriculateApplyDao().Edit(studentMatriculateApply);
            }
            catch (Exception err)
            {
                logHelper.Log(err, true);
                return false;
            }
        }

        /// <summary>
        /// Once one approval returns false, short-circuiting skips the approvals after it. Earlier
        /// approvals stay in place.
        /// </summary>
        bool IStudentMatriculateApplyManger.ApproveStudentMatriculateApply(List<StudentMatriculateApply> studentMatriculateApplys)
        {
            try
            {
                bool bl = true;
                foreach (StudentMatriculateApply studentMatriculateApply in studentMatriculateApplys)
                {
                    int orgId = studentMatriculateApply.OrgId;
                    string studentId = studentMatriculateApply.StudentId;
                    // An empty list returns true.
                    bl = bl && DaoFactory.GetStudentMatriculateApplyDao().ApproveStudentMatriculateApply(orgId, studentId);
                }

                return bl;
            }
            catch (Exception err)
            {
                logHelper.Log(err, true);
                return false;
            }
        }
        #endregion

        bool IStudentMatriculateApplyManger.IsExist(string studentId, int orgId)
        {
            try
            {
                return DaoFactory.GetStudentMatriculateApplyDao().IsExist(studentId, orgId);
            }
            catch (Exception err)
            {
                logHelper.Log(err, true);
                return false;
            }
        }


        /// <summary>
        /// Adds each application and then approves it. The result of Add is ignored, and after the
        /// first failed approval the later records are still added but not approved.
        /// </summary>
        bool IStudentMatriculateApplyManger.ApplyAndApproveStudentMatriculate(List<StudentMatriculateApply> studentMatriculateApplys)
        {
            try
            {
                bool bl = true;
                foreach (StudentMatriculateApply studentMatriculateApply in studentMatriculateApplys)
                {
                    int orgId = studentMatriculateApply.OrgId;
                    string studentId = studentMatriculateApply.StudentId;
                    DaoFactory.GetStudentMatriculateApplyDao().Add(studentMatriculateApply);
                    bl = bl && DaoFactory.GetStudentMatriculateApplyDao().ApproveStudentMatriculateApply(orgId, studentId);
                }

                return bl;
            }
            catch (Exception err)
            {
                logHelper.Log(err, true);
                return false;
            }
        }
    }
}
