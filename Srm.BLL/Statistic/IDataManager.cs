using System.Data;

namespace Srm.BLL.Statistic
{
    /// <summary>
    /// 数据管理
    /// </summary>
    public interface IDataManager
    {
        /// <summary>
        /// 根据名称取得数据
        /// </summary>
        /// <param name="dataName">DataSource配置文件名称</param>
        /// <param name="parameter">In/Out Parameter</param>
        /// <returns></returns>        
        DataSet GetDateByName(string dataName, object parameter);

        /// <summary>
        /// 更新/修改/删除 执行存储过场
        /// </summary>
        /// <param name="dataName">DataSource配置文件名称</param>
        /// <param name="parameter">Out Parameter</param>
        /// <returns></returns>        
        bool ExecStatement(string dataName, object parameter);
    }
}
