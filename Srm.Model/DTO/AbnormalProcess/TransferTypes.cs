namespace Srm.Model.DTO.AbnormalProcess
{
    /// <summary>
    /// 休学的类型枚举
    /// </summary>
    public enum DiscontinueType : byte
    {
        /// <summary>
        /// 其它
        /// </summary>
        Other = 1,

        /// <summary>
        /// 无正当理由未到学校注册
        /// </summary>
        NotReason = 2
    }

    /// <summary>
    /// 休学的去向枚举
    /// </summary>
    public enum DiscontinueTrace : byte
    {
        /// <summary>
        /// 其它
        /// </summary>
        Other = 1,

        /// <summary>
        /// 就业
        /// </summary>
        Work = 2,

        /// <summary>
        /// 经商
        /// </summary>
        Business = 3,

        /// <summary>
        /// 继续入学
        /// </summary>
        Learn = 4,

        /// <summary>
        /// 务农
        /// </summary>
        Farm = 5,

        /// <summary>
        /// 参军
        /// </summary>
        Army = 6
    }

    /// <summary>
    /// 休学的状态枚举
    /// </summary>
    public enum DiscontinueStatus : byte
    {
        /// <summary>
        /// 尚未审批
        /// </summary>
        NotAudit = 1,

        /// <summary>
        /// 休学
        /// </summary>
        Discontinue = 2,

        /// <summary>
        /// 不同意
        /// </summary>
        Disagree = 3,

        /// <summary>
        /// 已撤销
        /// </summary>
        Cancel = 4,

        /// <summary>
        /// 已复学
        /// </summary>
        Continue = 5
    }
}
