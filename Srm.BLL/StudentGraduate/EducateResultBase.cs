/*
 * Builds the list of graduation records for one class. BuildStudentGraduate stores the class ID,
 * loads the records already saved for that class, appends a new record for each normal-status
 * student who has none yet, and then calls a virtual hook that derived classes override to adjust
 * the list. The class ID lives in the protected ClassId field between these calls, so it is
 * instance state reset on each build. Roster printing is also delegated to a virtual method, which
 * returns null here.
 */
using System;
using System.Collections.Generic;
using Srm.Model.SchoolRoll;
using System.Data;
using Gxi.Log;
using Srm.BLL.DataInterface.DaoHelper;
using Srm.BLL.DataInterface.StudentGraduate;
using Srm.BLL.DataInterface.Org;
using Srm.BLL.SchoolRoll;
using Srm.BLL.DataCode;

namespace Srm.BLL.StudentGraduate
{
    public abstract class EducateResultBase:IEducateResult
    {
        /// <summary>
        /// Set by BuildStudentGraduate before any lookup; GetStudentByClassId and
        /// CreateStudentGraduate() read it instead of taking a parameter.
        /// </summary>
        protected int ClassId;

        private List<Student> GetStudentByClassId()
        {
            StudentHelper studentHelper = new StudentHelper();
            return studentHelper.GetStudentsByClass(ClassId);
        }
        private List<Model.SchoolRoll.StudentGraduate> CreateStudentGraduate()
        {
            List<Model.SchoolRoll.StudentGraduate> stuGraduateList = null;
   
            IStudentGraduateDao stuGraDao = DaoFactory.GetStudentGraduateDao();
            StudentGraduateCriteria criteria = new StudentGraduateCriteria();
            criteria.ClassId = ClassId;
            // The result starts with every stored record for the class, and new records are
            // appended to this same list.
            stuGraduateList = stuGraDao.FindEntities(criteria);

            List<Student> stuList = GetStudentByClassId();

            IClassDao classDao=DaoFactory.GetClassDao();
            IGradeDao gradeDao=DaoFactory.GetGradeDao();
            RegionManager regionManager = new RegionManager();
            Srm.Model.DTO.Org.ClassInfo classInfo = classDao.GetClass(ClassId);
            // The grade is found through the class's GradeId and supplies the schooling length
            // code and entrance year for every new record.
            Srm.Model.DTO.Org.GradeInfo gradeInfo = gradeDao.GetGrade(classInfo.GradeId);
            GraduateCodeHelper codeHelper = new GraduateCodeHelper();
            // Joins existing student IDs as "-id1--id2-", and IndexOf looks for "-id-", so one ID
            // inside another, e.g. "12" inside "-123-", does not count as already present.
            string stuIdStr="";
            foreach(Model.SchoolRoll.StudentGraduate stuGraduate in stuGraduateList)
            {
                stuIdStr=stuIdStr+"-"+stuGraduate.StudentId+"-";
            }
            foreach (Student stu in stuList)
            {
                if (stuIdStr.IndexOf("-" + stu.StudentId + "-") > -1)
                {
                    continue;
                }
                else
                {
                        // Students without a stored record are still skipped unless their Status
                        // is NORMAL.
                        if (stu.Status != Student.StudentStatus.NORMAL)
                        {
                            continue;
                        }

                        Model.SchoolRoll.StudentGraduate stuGraduate = new Model.SchoolRoll.StudentGraduate();
                        // New records get GraduateId 0 when the class had no stored records and -1
                        // otherwise.
                        stuGraduate.GraduateId = stuIdStr.Length > 0 ? -1 : 0;
                        stuGraduate.StudentCode = stu.StudentCode;
                        // SchoolId is nullable and read with .Value, so a student without a school
                        // ends the build with an exception.
                        stuGraduate.SchoolId = stu.SchoolId.Value;
                        stuGraduate.StudentId = stu.StudentId;
                        stuGraduate.StudentName = stu.StudentName;
                        stuGraduate.SexType = stu.SexType;
                        stuGraduate.Nation = stu.Nation;

                        stuGraduate.Birthday = stu.Birthday;
                        stuGraduate.CityRegionCode = stu.NativeRegion;
                        string cname = stu.NationRegionName;
                        //去掉stu的"市"(AA市)
                        if (cname != null && cname.EndsWith("市"))
                        {
                            // Drops the closing "市" of the region name, so "AA市" becomes "AA".
                            // Other names, and null, are used as they are.
                            stuGraduate.CityName = cname.Substring(0, cname.Length - 1);
                        }
                        else
                        {
                            stuGraduate.CityName = cname;
                        }
                        stuGraduate.SchoolingLengthCode = gradeInfo.SchoolingGrade.SchoolingLength.SchoolingLengthCode;
                        // The start is always the entrance year followed by 09.
                        stuGraduate.BeginYm = gradeInfo.EntranceYear.ToString() + "09";
                        // Months April to December give the current year followed by 0610; January
                        // to March give it followed by 0330.
                        stuGraduate.GraduateYmd = DateTime.Now.Year.ToString() + (DateTime.Now.Month > 3 ? "0610" : "0330");

                        // Every new record starts with result code "1"; a derived hook can change
                        // it.
                        stuGraduate.EducationalResultCode = "1";
                        stuGraduateList.Add(stuGraduate);
                }
                
            }
            return stuGraduateList;
        }

        //保存学生毕业升学资料
        private bool SaveStudentGraduate(List<Model.SchoolRoll.StudentGraduate> stuGraduateList)
        {
            // Records are dispatched by GraduateId: 0 is added, a positive ID is removed when
            // GraduateCode is "-1" and edited otherwise, and a negative ID matches no branch and
            // is left alone. The first exception stops the loop, is logged and gives false;
            // records handled before it are not undone here.
            IStudentGraduateDao stuGraduateDao = DaoFactory.GetStudentGraduateDao();
            try
            {
                foreach (Model.SchoolRoll.StudentGraduate stuGraduate in stuGraduateList)
                {
                    if (stuGraduate.GraduateId == 0)//新增
                    {
                        stuGraduateDao.Add(stuGraduate);
                    }
                    else if (stuGraduate.GraduateId > 0)
                    {
                        if (stuGraduate.GraduateCode == "-1")//删除
                        {
                            stuGraduateDao.Remove(stuGraduate);
                        }
                        else//编辑
                        {
                            stuGraduateDao.Edit(stuGraduate);
                        }
                    }
                }

                return true;
            }
            catch (Exception exp)
            {
                logHelper.Log(exp, true);
                return false;
            }
        }

        /// <summary>
        /// Called by BuildStudentGraduate after the list is built; it receives that same list to
        /// change in place and does nothing here.
        /// </summary>
        protected virtual void CreateStudentGraduate(List<Model.SchoolRoll.StudentGraduate> stuGraduateList, int ClassId)
        {

        }

        protected virtual DataSet CreateStudentGraduateRoster(int id, int iType, int iEducationalResultCode)
        {
            return null;
        }

        readonly LogHelper logHelper = new LogHelper(typeof(StudentGraduateManager));
        #region IEducateResult 成员

        public List<Model.SchoolRoll.StudentGraduate> BuildStudentGraduate(int ClassId)
        {
            this.ClassId = ClassId;
            List<Model.SchoolRoll.StudentGraduate> stuGraduateList = CreateStudentGraduate();
            CreateStudentGraduate(stuGraduateList,ClassId);
            return stuGraduateList;
        }

        public DataSet PrintStudentGraduateRoster(int id, int iType, int iEducationalResultCode)
        {
            return CreateStudentGraduateRoster( id,  iType,  iEducationalResultCode);
        }
        #endregion
    }
}
