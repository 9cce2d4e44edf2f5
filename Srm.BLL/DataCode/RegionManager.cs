/*
 * Maintains two region hierarchies: nation regions, identified by a string RegionCode with a
 * parent code, and city regions, identified by an integer RegionId with a parent ID. Every method
 * creates its own EntityDaoBroker, copies fields between the DTO and the entity, and calls Create,
 * Find, Update or Delete. No method catches exceptions, so lookup or database errors reach the
 * caller; otherwise the edit and remove methods always return true.
 */
using Srm.BLL.DataInterface.DataCode;
using Gxi.Orm.EntityBroker;
using Srm.Model.DataCode;
using Srm.Model.DTO.DataCode;

namespace Srm.BLL.DataCode
{
    /// <summary>
    /// 区域信息管理
    /// </summary>
    public class RegionManager : IRegionManager
    {

        #region IRegionManager 成员

        public Srm.Model.DTO.DataCode.NationRegionInfo AddNationRegion(Srm.Model.DTO.DataCode.NationRegionInfo nationRegion)
        {
            EntityDaoBroker<NationRegion> nationRegionDao = new EntityDaoBroker<NationRegion>();

            NationRegion childRegion = new NationRegion();
            childRegion.RegionCode = nationRegion.RegionCode;
            childRegion.CodeName = nationRegion.CodeName;
            childRegion.ParentRegionCode = nationRegion.ParentRegionCode;
            // Nothing from the created entity is copied back, so the returned object is the same
            // DTO that was passed in.
            nationRegionDao.Create(childRegion);
            return nationRegion;
        }

        public bool EditNationRegion(Srm.Model.DTO.DataCode.NationRegionInfo nationRegion)
        {
            EntityDaoBroker<NationRegion> nationRegionDao = new EntityDaoBroker<NationRegion>();
            // The entity is found by the DTO's RegionCode, so writing RegionCode back on the next
            // line sets the same value; this method cannot change a nation region's code.
            NationRegion region = nationRegionDao.Find(nationRegion.RegionCode);
            region.RegionCode = nationRegion.RegionCode;
            region.CodeName = nationRegion.CodeName;
            region.ParentRegionCode = nationRegion.ParentRegionCode;
            nationRegionDao.Update(region);
            return true;
        }

        public bool RemoveNationRegion(Srm.Model.DTO.DataCode.NationRegionInfo nationRegion)
        {
            EntityDaoBroker<NationRegion> nationRegionDao = new EntityDaoBroker<NationRegion>();
            NationRegion region = nationRegionDao.Find(nationRegion.RegionCode);
            nationRegionDao.Delete(region);
            return true;
        }

        public Srm.Model.DTO.DataCode.NationRegionInfo GetRootNationRegion()
        {
            // The root is fetched by a fixed region code through the same lookup as any other
            // region.
            return GetNationRegion("000000");
        }

        public Srm.Model.DTO.DataCode.NationRegionInfo GetNationRegion(string regionCode)
        {
            EntityDaoBroker<NationRegion> nationRegionDao = new EntityDaoBroker<NationRegion>();
            // The found entity is wrapped in a new NationRegionInfo on each call.
            return new NationRegionInfo(nationRegionDao.Find(regionCode), true);
        }

        public Srm.Model.DTO.DataCode.CityRegionInfo AddCityRegion(Srm.Model.DTO.DataCode.CityRegionInfo cityRegion)
        {
            EntityDaoBroker<CityRegion> cityRegionDao = new EntityDaoBroker<CityRegion>();

            CityRegion childRegion = new CityRegion();
            childRegion.RegionCode = cityRegion.RegionCode;
            childRegion.CodeName = cityRegion.CodeName;
            childRegion.ParentCityRegionId = cityRegion.ParentCityRegionId;
            cityRegionDao.Create(childRegion);
            // After Create, the RegionId held by the entity is copied onto the DTO, so the caller
            // gets back the ID that EditCityRegion, RemoveCityRegion and GetCityRegion look
            // regions up by.
            cityRegion.RegionId = childRegion.RegionId;
            return cityRegion;
        }

        public bool EditCityRegion(Srm.Model.DTO.DataCode.CityRegionInfo cityRegion)
        {
            EntityDaoBroker<CityRegion> cityRegionDao = new EntityDaoBroker<CityRegion>();
            // City regions are found by RegionId, so unlike in EditNationRegion, RegionCode can be
            // changed here.
            CityRegion region = cityRegionDao.Find(cityRegion.RegionId);
            region.RegionCode = cityRegion.RegionCode;
            region.CodeName = cityRegion.CodeName;
            region.ParentCityRegionId = cityRegion.ParentCityRegionId;
            cityRegionDao.Update(region);
            return true;
        }

        public bool RemoveCityRegion(Srm.Model.DTO.DataCode.CityRegionInfo cityRegion)
        {
            EntityDaoBroker<CityRegion> cityRegionDao = new EntityDaoBroker<CityRegion>();
            CityRegion region = cityRegionDao.Find(cityRegion.RegionId);
            cityRegionDao.Delete(region);
            return true;
        }

        public Srm.Model.DTO.DataCode.CityRegionInfo GetRootCityRegion()
        {
            return GetCityRegion(1);
        }

        public Srm.Model.DTO.DataCode.CityRegionInfo GetCityRegion(int regionId)
        {
            EntityDaoBroker<CityRegion> cityRegionDao = new EntityDaoBroker<CityRegion>();
            return new CityRegionInfo(cityRegionDao.Find(regionId), true);
        }
        #endregion
    }
}
