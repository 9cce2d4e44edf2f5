/*
 * Exercises the code-table managers against the database of the shared TempDatabase fixture. Each
 * test adds rows through a manager, reads them back by key, then checks edits and removals. The
 * tables differ in key type: sex types use string codes, while org and transfer types use numeric
 * codes. The region manager also builds parent–child trees: national regions are linked by code,
 * and city regions by the RegionId the store generates.
 */
using System.Collections.Generic;
using Srm.BLL.DataCode;
using Srm.BLL.DataCode.Ehs;
using Srm.BLL.DataCode.Ers;
using Srm.Model.DataCode;
using Srm.Model.DTO.DataCode;
using Srm.Model.DTO.DataCode.Ehs;
using Srm.Model.DTO.DataCode.Ers;
using Xunit;

namespace Srm.Tests
{
    /// <summary>
    /// IClassFixture gives every test in this class one TempDatabase instance, so rows written by
    /// one test remain in the store while the others run.
    /// </summary>
    public class DataCodeTests : IClassFixture<TempDatabase>
    {
        [Fact]
        public void CodeTablesWithStringByteAndIntKeys()
        {
            IDataCodeManager manager = new DataCodeManager();
            manager.AddSexType(new SexType("1", "男"));
            manager.AddSexType(new SexType("2", "女"));
            // Codes are strings here, so "2" and "1" are looked up as text, not numbers.
            Assert.Equal("女", manager.GetSexType("2").CodeName);
            SexType male = manager.GetSexType("1");
            male.CodeName = "男性";
            // EditSexType and RemoveSexType report success with true. After removal, GetSexType
            // returns null rather than throwing, and the full list shrinks to the one remaining
            // code.
            Assert.True(manager.EditSexType(male));
            Assert.Equal("男性", manager.GetSexType("1").CodeName);
            Assert.True(manager.RemoveSexType(manager.GetSexType("2")));
            Assert.Null(manager.GetSexType("2"));
            List<SexType> all = manager.GetAllSexTypes();
            Assert.Single(all);

            // Org and transfer types are keyed by numbers, so their lookups pass the numbers
            // themselves (2, 4).
            OrgType school = new OrgType();
            school.OrgTypeCode = 2;
            school.CodeName = "学校";
            manager.AddOrgType(school);
            Assert.Equal("学校", manager.GetOrgType(2).CodeName);

            TransferType transfer = new TransferType();
            transfer.TransferCode = 4;
            transfer.CodeName = "外校转入";
            manager.AddTransferType(transfer);
            Assert.Equal("外校转入", manager.GetTransferType(4).CodeName);
        }

        [Fact]
        public void RegionsWithOneLevelOfChildren()
        {
            IRegionManager manager = new RegionManager();
            NationRegionInfo root = new NationRegionInfo();
            root.RegionCode = "000000";
            root.CodeName = "中国";
            manager.AddNationRegion(root);
            NationRegionInfo city = new NationRegionInfo();
            city.RegionCode = "310000";
            city.CodeName = "上海";
            // A national child names its parent by the parent's RegionCode string.
            // GetRootNationRegion then returns the root with that child in Children, and the child
            // keeps the parent code.
            city.ParentRegionCode = "000000";
            manager.AddNationRegion(city);
            NationRegionInfo got = manager.GetRootNationRegion();
            Assert.Equal("中国", got.CodeName);
            Assert.Equal("310000", Assert.Single(got.Children).RegionCode);
            Assert.Equal("000000", manager.GetNationRegion("310000").ParentRegionCode);

            CityRegionInfo top = new CityRegionInfo();
            top.RegionCode = "01";
            top.CodeName = "全市";
            // City regions are linked by the RegionId that AddCityRegion returns, not by
            // RegionCode, so the id must be read from the returned object before the child can
            // point at it.
            int topId = manager.AddCityRegion(top).RegionId;
            CityRegionInfo district = new CityRegionInfo();
            district.RegionCode = "0101";
            district.CodeName = "黄浦区";
            district.ParentCityRegionId = topId;
            int districtId = manager.AddCityRegion(district).RegionId;
            Assert.Equal("黄浦区", Assert.Single(manager.GetRootCityRegion().ChildrenCityRegion).CodeName);
            district.CodeName = "黄浦";
            // The edit is made on the object that was passed to AddCityRegion, so that object must
            // carry the new RegionId for EditCityRegion to find the row.
            Assert.True(manager.EditCityRegion(district));
            Assert.Equal("黄浦", manager.GetCityRegion(districtId).CodeName);
            Assert.True(manager.RemoveCityRegion(district));
            // Removing the only child leaves the parent with an empty ChildrenCityRegion list, not
            // null.
            Assert.Empty(manager.GetCityRegion(topId).ChildrenCityRegion);
        }

        [Fact]
        public void EhsAndErsCodeTables()
        {
            IEhsDataCodeManager ehs = new EhsDataCodeManager();
            EhsGraduateType graduateType = new EhsGraduateType();
            graduateType.GraduateTypeCode = "1";
            graduateType.CodeName = "毕业";
            ehs.AddEhsGraduateType(graduateType);
            graduateType.CodeName = "结业";
            Assert.True(ehs.EditEhsGraduateType(graduateType));
            Assert.Equal("结业", ehs.GetEhsGraduateType("1").CodeName);
            // EHS graduate types are removed by their code string, unlike sex types, which are
            // removed by object.
            Assert.True(ehs.RemoveEhsGraduateType("1"));
            Assert.Null(ehs.GetEhsGraduateType("1"));

            IErsDataCodeManager ers = new ErsDataCodeManager();
            ErsStudentType studentType = new ErsStudentType();
            studentType.StudentTypeCode = "2";
            studentType.CodeName = "随迁";
            ers.AddErsStudentType(studentType);
            // The list is asserted to hold exactly one entry, so no other test of this class may
            // add ERS student types.
            Assert.Equal("随迁", Assert.Single(ers.GetAllErsStudentTypes()).CodeName);
        }
    }
}
