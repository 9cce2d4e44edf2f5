/*
 * Passes matriculation application work to the DAO from DaoFactory, which is asked for it again on
 * every call. Single-record methods hand the DAO's result straight back. The two batch methods
 * loop over a list and combine the approval results into one boolean. Apart from the logger, the
 * class keeps no state between calls, so its methods can be called in any order.
 */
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
        /// <summary>
        /// Used by each method's catch block, always with true as the second argument to Log.
        /// </summary>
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
                // Null comes back both for an exception and for a null from the DAO, and callers
                // cannot tell the two apart.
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
                // False here covers both a DAO that reported failure and an exception.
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
        /// Every approval runs; the result is false when any of them returned false.
        /// </summary>
        bool IStudentMatriculateApplyManger.ApproveStudentMatriculateApply(List<StudentMatriculateApply> studentMatriculateApplys)
        {
            try
            {
                bool bl = true;
                // The DAO call sits to the left of && so short-circuiting never skips it: results
                // true, false, true still run all three approvals and leave bl false.
                foreach (StudentMatriculateApply studentMatriculateApply in studentMatriculateApplys)
                {
                    int orgId = studentMatriculateApply.OrgId;
                    string studentId = studentMatriculateApply.StudentId;
                    // An empty list returns true.
                    bl = DaoFactory.GetStudentMatriculateApplyDao().ApproveStudentMatriculateApply(orgId, studentId) && bl;
                }

                return bl;
            }
            catch (Exception err)
            {
                logHelper.Log(err, true);
                // An exception stops the loop part way, and approvals already made are not undone
                // here.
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
                // A failed lookup reads the same as a record that does not exist.
                return false;
            }
        }


        /// <summary>
        /// Adds each application and then approves it. The result of Add is ignored; every record
        /// is approved, and the result is false when any approval returned false.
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
                    // The approval below is keyed by the OrgId and StudentId read before Add, not
                    // by anything Add returns.
                    DaoFactory.GetStudentMatriculateApplyDao().Add(studentMatriculateApply);
                    bl = DaoFactory.GetStudentMatriculateApplyDao().ApproveStudentMatriculateApply(orgId, studentId) && bl;
                }

                return bl;
            }
            catch (Exception err)
            {
                logHelper.Log(err, true);
                // An exception mid-list leaves earlier adds and approvals in place and reports
                // false.
                return false;
            }
        }
    }
}
