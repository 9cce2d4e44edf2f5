namespace Srm.Model.DTO.SchoolRoll
{
    /// <summary>
    /// 学生的入学批准状态枚举
    /// </summary>
    public enum StudentMatriculateApplyStatus
    {
        /// <summary>
        /// 正在申请
        /// </summary>
        INITIAL = 0,

        /// <summary>
        /// 已经批准
        /// </summary>
        PASS = 1,
    }


}
