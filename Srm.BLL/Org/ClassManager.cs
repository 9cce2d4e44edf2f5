/*
 * Manages classes through a class DAO taken from the shared DaoHelper factory when the manager is
 * created. New classes get a code built from their grade's code before they are stored. Removal
 * sets the class status to 2 through SetClassStatus instead of deleting. Every method logs and
 * swallows exceptions, returning null or false.
 */
using System;
using System.Collections.Generic;

using Srm.BLL.DataInterface.Org;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.Model.DTO.Org;
using Gxi.Log;

namespace Srm.BLL.Org
{
    public class ClassManager
        : IClassManager
    {
        private LogHelper logHelper = new LogHelper(typeof(ClassManager));
        private IClassDao classDao = DaoHelper.DaoFactory.GetClassDao();

        ClassInfo IClassManager.AddClass(ClassInfo _class)
        {
            try
            {
                _class.ClassCode = GetClassCode(_class.GradeId);
                return classDao.AddClass(_class);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        bool IClassManager.EditClass(ClassInfo _class)
        {
            try
            {
                // The DAO's result is not used; this returns true whenever no exception is thrown.
                classDao.EditClass(_class);
                return true;
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        bool IClassManager.RemoveClass(ClassInfo _class)
        {
            try
            {
                return SetClassStatus(_class.ClassId, 2);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        ClassInfo IClassManager.GetClass(int classId)
        {
            try
            {
                return classDao.GetClass(classId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        ClassInfo IClassManager.GetClassByCityOrgId(int cityOrgId)
        {
            try
            {
                return classDao.GetClassByCityOrgId(cityOrgId);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return null;
            }
        }

        public bool SetClassStatus(int classId, byte status)
        {
            try
            {
                return classDao.SetClassStatus(classId, status);
            }
            catch (Exception ex)
            {
                logHelper.Log(ex, false);
                return false;
            }
        }

        /// <summary>
        /// The code is the first 11 characters of the grade code plus a two-digit number. That
        /// number is 01 if the first class's number is above 1, otherwise one past the first pair
        /// of neighbouring classes that leave a gap, otherwise the class count plus one. For
        /// example, classes 01, 02, 04 give 03; 02, 03 give 01; 01, 02 give 03. Null classes give
        /// an empty code, and with 100 or more classes the gap search is skipped, so D2 formatting
        /// yields three digits.
        /// </summary>
        private string GetClassCode(int gradeId)
        {
            IGradeManager gradeImpl = new GradeManager();
            GradeInfo grade = gradeImpl.GetGrade(gradeId);
            string code = grade.GradeCode.Substring(0, 11);
            List<ClassInfo> classes = grade.Classes;
            if (classes == null)
                return "";
            if (classes.Count > 0 && classes.Count < 100)
            {
                // Class numbers are read from positions 11 and 12 of each class code, so each code
                // needs at least 13 characters.
                int c = Convert.ToInt16(classes[0].ClassCode.Substring(11, 2));
                if (c > 1)
                {
                    code += "01";
                    return code;
                }
                for (int i = 0; i < classes.Count - 1; i++)
                {
                    int c1 = Convert.ToInt16(classes[i].ClassCode.Substring(11, 2));
                    int c2 = Convert.ToInt16(classes[i + 1].ClassCode.Substring(11, 2));
                    if (c2 - c1 > 1)
                    {
                        code += string.Format("{0:D2}", c1 + 1);
                        return code;
                    }
                }
            }
            code += string.Format("{0:D2}", classes.Count + 1);
            return code;
        }
    }
}
