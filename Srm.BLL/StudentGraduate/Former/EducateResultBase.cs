/*
 * Builds the graduation list for one class and hands roster printing to subclasses.
 * BuildStudentGraduate stores the class id in the ClassId field, which the private query methods
 * read. It then adds generated rows to the stored graduate rows for that class, one for each
 * enrolled student in normal status who has none, and passes the list to a virtual hook that
 * subclasses override. PrintStudentGraduateRoster forwards to a virtual method whose base version
 * returns null. SaveStudentGraduate maps each row's GraduateId and GraduateCode to an add, edit or
 * remove call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Srm.BLL.DataInterface.Generic;
using Srm.BLL.DataInterface.StudentGraduate;
using Srm.Model.DTO.Org;
using Srm.Model.SchoolRoll;
using Srm.BLL.DataInterface.Org;
using Srm.BLL.DataCode;
using Srm.Model.DataCode;
using Srm.BLL.DataInterface.DaoHelper;
using Gxi.Log;

namespace Srm.BLL.StudentGraduate.Former
{
    using StudentGraduate = Srm.Model.SchoolRoll.StudentGraduate;

    /// <summary>
    /// 学生毕业管理实现类
    /// </summary>
    public abstract class EducateResultBase:IEducateResult
    {

        /// <summary>
        /// 日志
        /// </summary>
        private LogHelper logHelper = new LogHelper(typeof(StudentGraduateManager));

        #region 变量
        /// <summary>
        /// Set by BuildStudentGraduate before the private queries read it; until then it holds 0.
        /// </summary>
        protected int ClassId;

        #endregion

        #region 私有函数

        /// <summary>
        /// 通过班级ID查询班级信息  
        /// </summary>
        /// <returns>学生信息数据集</returns>
        private DataSet GetStudentByClassId()
        {
            // Runs the named query with the class id as its parameter. The loop below reads
            // StudentId, Status, StudentCode, OrgId, StudentName, SexTypeCode, Sex, NationCode,
            // Nation, Birthday, NativeRegionCode and NationRegion from its rows.
            return DaoFactory.GetDataDao().GetDateByName("FormerStudentGraduateQuery", ClassId);
        }
        /// <summary>
        /// 创建学生毕业信息
        /// </summary>
        /// <returns>学生毕业列表</returns>
        private List<StudentGraduate> CreateStudentGraduate()
        {
            List<StudentGraduate> stuGraduateList = null;
            IStudentGraduateForFormerDao dao = DaoFactory.GetStudentGraduateForFormerDao();
            StudentGraduateCriteria criteria = new StudentGraduateCriteria();
            criteria.ClassId = ClassId;
            // Stored graduate rows for the class come first in the list, and generated rows are
            // appended after them.
            stuGraduateList = dao.FindEntities(criteria);

            //通过班级查找出班级里的学生列表
            DataSet ds = GetStudentByClassId();
            IClassDao classDao = DaoFactory.GetClassDao();
            IGradeDao gradeDao = DaoFactory.GetGradeDao();
            RegionManager regionManager = new RegionManager();
            ClassInfo classInfo = classDao.GetClass(ClassId);
            // The grade is reached through the class and supplies the schooling length and
            // entrance year used for every generated row.
            GradeInfo gradeInfo = gradeDao.GetGrade(classInfo.GradeId);
            GraduateCodeHelper graduateCodeHelper = new GraduateCodeHelper();
            //记录学生毕业表StudentGraduate中学生ID列表
            string stuIdList = "";

            // Builds a string of existing graduate student IDs, each between two "-". Example:
            // IDs 12 and 35 give "-12--35-". Rows whose "-StudentId-" appears in it are skipped
            // below, so an enrolled student who already has a graduate row gets no second entry.
            foreach (StudentGraduate stuGraduate in stuGraduateList)
            {
                stuIdList += "-" + stuGraduate.StudentId + "-";
            }

            // A null data set leaves just the stored rows; otherwise only its first table is read.
            if (ds != null)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (stuIdList.IndexOf("-" + dr["StudentId"].ToString() + "-") > -1)
                    {
                        continue;
                    }

                    //只有状态为1的学生才自动填取生成
                    if (Convert.ToByte(dr["Status"]) != Student.StudentStatus.NORMAL)
                    {
                        continue;
                    }

                    StudentGraduate stuGraduate = new StudentGraduate();

                    // The value depends only on whether any stored rows exist: 0 when the class
                    // had none, -1 otherwise. For example, a class with two stored rows gives each
                    // new student -1, and SaveStudentGraduate acts only on 0 or on ids above 0.
                    stuGraduate.GraduateId = (stuIdList.Length > 0) ? -1 : 0;
                    stuGraduate.StudentCode = dr["StudentCode"].ToString();
                    stuGraduate.SchoolId = Convert.ToInt32(dr["OrgId"]);
                    stuGraduate.StudentId = dr["StudentId"].ToString();
                    stuGraduate.StudentName = dr["StudentName"].ToString();
                    // Sex, nation and birthday are set only when their column is not DBNull;
                    // otherwise the property keeps its default.
                    if (!Convert.IsDBNull(dr["SexTypeCode"]))
                    {
                        stuGraduate.SexType = new SexType(dr["SexTypeCode"].ToString(), dr["Sex"].ToString());
                    }
                    //民族
                    if (!Convert.IsDBNull(dr["NationCode"]))
                    {
                        stuGraduate.Nation = new Nation(dr["NationCode"].ToString(), dr["Nation"].ToString());
                    }
                    //出生日期
                    if (!Convert.IsDBNull(dr["Birthday"]))
                    {
                        stuGraduate.Birthday = Convert.ToDateTime(dr["Birthday"]);
                    }
                    //籍贯代码
                    stuGraduate.CityRegionCode = dr["NativeRegionCode"].ToString();
                    //籍贯
                    string cityName = dr["NationRegion"].ToString();
                    // Drops the closing "市" of the native-region name, so "AA市" becomes "AA".
                    // Other names pass through unchanged.
                    if ((cityName != null) && cityName.EndsWith("市"))
                    {
                        stuGraduate.CityName = cityName.Substring(0, cityName.Length - 1);
                    }
                    else
                    {
                        stuGraduate.CityName = cityName;

                    }

                    stuGraduate.SchoolingLengthCode = gradeInfo.SchoolingGrade.SchoolingLength.SchoolingLengthCode;
                    //根据年级的入学年份推算开始学年月
                    stuGraduate.BeginYm = gradeInfo.EntranceYear + "09";
                    // The graduation date string is the current year followed by 0610 when the
                    // month is after March, otherwise by 0330. For example, month 4 gives the year
                    // plus 0610 and month 3 gives the year plus 0330.
                    stuGraduate.GraduateYmd = DateTime.Now.Year.ToString() + ((DateTime.Now.Month > 3) ? "0610" : "0330");
                    // Each generated row gets result code "1", while stored rows keep their own
                    // value.
                    stuGraduate.EducationalResultCode = "1";
                    stuGraduateList.Add(stuGraduate);

                }
            }
            return stuGraduateList;

        }
        /// <summary>
        /// 保存学生毕业列表
        /// </summary>
        /// <param name="stuGraduateList">学生毕业列表</param>
        /// <returns>true/false 保存成功/保存失败</returns>
        private bool SaveStudentGraduate(List<StudentGraduate> stuGraduateList)
        {
            IStudentGraduateForFormerDao dao = DaoFactory.GetStudentGraduateForFormerDao();

            //增加需要添加的记录
            try
            {
                foreach (StudentGraduate stuGraduate in stuGraduateList)
                {
                    //表中没有的记录，需要添加
                    if (stuGraduate.GraduateId == 0)
                    {
                        // GraduateId 0 means the row is not stored yet, so it is inserted.
                        dao.Add(stuGraduate);
                    }
                    else//删除或编辑请求记录
                    {
                        if (stuGraduate.GraduateId > 0)
                        {
                            // A stored row whose GraduateCode is the string "-1" is removed, and
                            // other stored rows are edited. Rows with a negative GraduateId match
                            // neither branch and are skipped.
                            if (stuGraduate.GraduateCode == "-1")//删除记录
                            {
                                dao.Remove(stuGraduate);
                            }
                            else//编辑记录
                            {
                                dao.Edit(stuGraduate);
                            }

                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so later rows are not processed and rows already
                // handled stay as written.
                logHelper.Log(ex, true);
                return false;
            }
        }
        #endregion

        #region 虚拟方法
        /// <summary>
        /// 返回学生毕业列表
        /// </summary>
        /// <param name="stuGraduateList">学生毕业列表</param>
        /// <param name="ClassId">班级ID </param>
        protected virtual void CreateStudentGraduate(List<StudentGraduate> stuGraduateList, int ClassId)
        {

        }
        /// <summary>
        /// 返回学生毕业名册乡
        /// </summary>
        /// <param name="id">请求ID,班级ID/学校ID/年级ID</param>
        /// <param name="iType">请求类型1/2/3分别为学校/年级/班级</param>
        /// <returns>学生毕业名册等级数据集</returns>
        protected virtual DataSet CreateStudentGraduateRoster(int id, int iType, int iEducationalResultCode)
        {
            // Unless a subclass overrides this method, PrintStudentGraduateRoster returns null.
            return null;
        }
        #endregion

        #region 方法

        /// <summary>
        /// 返回学生毕业列表 入口
        /// </summary>
        /// <param name="ClassId">班级ID</param>
        /// <returns>学生毕业列表</returns>
        public List<StudentGraduate> BuildStudentGraduate(int ClassId)
        {
            // The field must be set before the parameterless CreateStudentGraduate runs, since
            // that method reads ClassId. The overload with arguments is the subclass hook and
            // receives the same list instance, so any change it makes appears in the returned
            // list.
            this.ClassId = ClassId;
            List<StudentGraduate> stuGraduateList = CreateStudentGraduate();
            CreateStudentGraduate(stuGraduateList, ClassId);
            return stuGraduateList;
        }
        /// <summary>
        /// 返回学生毕业名册 入口
        /// </summary>
        /// <param name="id">请求ID,班级ID/学校ID/年级ID</param>
        /// <param name="iType">请求类型1/2/3分别为学校/年级/班级</param>
        /// <returns>学生毕业名册等级数据集</returns>
        public DataSet PrintStudentGraduateRoster(int id, int iType, int iEducationalResultCode)
        {
            return CreateStudentGraduateRoster(id, iType, iEducationalResultCode);
        }

        #endregion

    }
}
