using Srm.BLL.DataInterface;

namespace Srm.BLL.DataCode
{
    /// <summary>
    /// Maintains two region hierarchies, national and city, and each has a root getter. National
    /// regions are keyed by a string code and city regions by an int id.
    /// </summary>
    public interface IRegionManager
    {
        #region 全国地区
        /// <summary>
        /// 增加国家地区
        /// </summary>
        /// <param name="nationRegion"></param>
        /// <returns></returns>
        Model.DTO.DataCode.NationRegionInfo AddNationRegion(Model.DTO.DataCode.NationRegionInfo nationRegion);

        /// <summary>
        /// 修改国家地区
        /// </summary>
        /// <param name="nationRegion"></param>
        /// <returns></returns>
        bool EditNationRegion(Model.DTO.DataCode.NationRegionInfo nationRegion);

        /// <summary>
        /// 删除国家地区
        /// </summary>
        /// <param name="nationRegion"></param>
        /// <returns></returns>
        bool RemoveNationRegion(Model.DTO.DataCode.NationRegionInfo nationRegion);

        /// <summary>
        /// 获取全国的国家地区
        /// </summary>
        /// <returns></returns>
        Model.DTO.DataCode.NationRegionInfo GetRootNationRegion();

        /// <summary>
        /// 根据国家编码获取市地
        /// </summary>
        /// <param name="regionCode"></param>
        /// <returns></returns>
        Model.DTO.DataCode.NationRegionInfo GetNationRegion(string regionCode);
        #endregion

        #region 北京市地区
        /// <summary>
        ///  增加市地区
        /// </summary>
        /// <param name="cityRegion"></param>
        /// <returns></returns>
        Model.DTO.DataCode.CityRegionInfo AddCityRegion(Model.DTO.DataCode.CityRegionInfo cityRegion);

        /// <summary>
        /// 修改市地区
        /// </summary>
        /// <param name="cityRegion"></param>
        /// <returns></returns>
        bool EditCityRegion(Model.DTO.DataCode.CityRegionInfo cityRegion);

        /// <summary>
        /// 删除市地区
        /// </summary>
        /// <param name="cityRegion"></param>
        /// <returns></returns>
        bool RemoveCityRegion(Model.DTO.DataCode.CityRegionInfo cityRegion);

        /// <summary>
        /// 获取全市的地区
        /// </summary>
        /// <returns></returns>
        Model.DTO.DataCode.CityRegionInfo GetRootCityRegion();

        /// <summary>
        /// 根据地区编码获取市地
        /// </summary>
        /// <param name="regionId"></param>
        /// <returns></returns>
        Model.DTO.DataCode.CityRegionInfo GetCityRegion(int regionId);
        #endregion
    }
}
