using System.Collections.Generic;

namespace Srm.BLL.SchoolRoll
{
    /// <summary>
    /// 基础学籍操作管理接口
    /// </summary>
    public interface IBaseSchoolRoll<TSchoolRollEntity> where TSchoolRollEntity:class
    {
        /// <summary>
        /// 创建新学籍记录
        /// </summary>
        TSchoolRollEntity NewEntity(TSchoolRollEntity newEntity);


        /// <summary>
        /// 更新记录
        /// </summary>
        bool EditEntity(TSchoolRollEntity editEntity);

        /// <summary>
        /// 移除记录
        /// </summary>
        bool RemoveEntity(TSchoolRollEntity remEntity);

        /// <summary>
        /// 查询指定ID的记录
        /// 该ID的名称与参数字典的Key保持一致
        /// </summary>
        TSchoolRollEntity GetEntityFromID(Dictionary<string, object> paramColl);
    }
}
