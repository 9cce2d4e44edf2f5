using System;
using System.IO;
using Srm.BLL.DataCode;
using Srm.Model.DataCode;
using Srm.Model.DTO.DataCode;
using Srm.Proxy.DataProvider;

namespace Srm.Example
{
    /// <summary>
    /// The start: does the service layer's part (opens the configured database, creates the
    /// managers) and calls a few jobs on input it makes, printing what comes back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            File.Delete("srm-example.db");
            SrmDatabase.Open().Dispose();

            IDataCodeManager dataCodes = new DataCodeManager();
            dataCodes.AddSexType(new SexType("1", "男"));
            dataCodes.AddSexType(new SexType("2", "女"));
            foreach (SexType sex in dataCodes.GetAllSexTypes())
            {
                Console.WriteLine("SexType {0} {1}", sex.SexTypeCode, sex.CodeName);
            }

            IRegionManager regions = new RegionManager();
            CityRegionInfo city = new CityRegionInfo();
            city.RegionCode = "01";
            city.CodeName = "全市";
            int cityId = regions.AddCityRegion(city).RegionId;
            CityRegionInfo district = new CityRegionInfo();
            district.RegionCode = "0101";
            district.CodeName = "黄浦区";
            district.ParentCityRegionId = cityId;
            regions.AddCityRegion(district);
            CityRegionInfo root = regions.GetRootCityRegion();
            Console.WriteLine("CityRegion {0} {1}, children: {2}", root.RegionCode, root.CodeName, root.ChildrenCityRegion.Count);
        }
    }
}
