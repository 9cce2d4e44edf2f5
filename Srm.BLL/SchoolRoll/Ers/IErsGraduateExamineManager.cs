using System.Collections.Generic;
using Srm.Model.DTO.SchoolRoll.Ers;

namespace Srm.BLL.SchoolRoll.Ers
{
    ///<summary>
    /// 初中毕业会考
    ///</summary>  
    public interface IErsGraduateExamineManager
    {
        ///<summary>
        /// 添加
        ///</summary>
        ///<param name="ersGraduateExamine"></param>
        ///<returns></returns>
        ErsGraduateExamine AddErsGraduateExamine(ErsGraduateExamine ersGraduateExamine);

        ///<summary>
        /// 编辑更新
        ///</summary>
        ///<param name="ersGraduateExamine"></param>
        ///<returns></returns>
        bool EditErsGraduateExamine(ErsGraduateExamine ersGraduateExamine);

        ///<summary>
        /// 移除
        ///</summary>
        ///<param name="examId"></param>
        ///<returns></returns>
        bool RemoveErsGraduateExamine(int examId);

        ///<summary>
        /// 获取指定ID的会考信息
        ///</summary>
        ///<param name="examId"></param>
        ///<returns></returns>
        ErsGraduateExamine GetErsGraduateExamine(int examId);

        /// <summary>
        /// 通过ID获取初中毕业会考成绩
        /// </summary>
        /// <param name="studentId"></param>
        /// <returns></returns>
        List<ErsGraduateExamine> GetErsGraduateExamineByStudentId(string studentId);
    }
}
