using System.Collections.Generic;
using System.Linq;
using BELTEDEX.DAL;
using BELTEDEX.Model;
using Xunit;

namespace BELTEDEX.Tests
{
    [Collection("database")]
    public class RegionServiceTests
    {
        [Fact]
        public void ProvincesCitiesAndCountiesAreKept()
        {
            using (new TestDb())
            {
                new ProvinceService().Add(Province.CreateProvince(11, "北京", "Beijing", true));
                new ProvinceService().Add(Province.CreateProvince(12, "天津", "Tianjin", false));
                new CityService().Add(City.CreateCity(101, "北京市", "Beijing", 11, true));
                new CountyService().Add(County.CreateCounty(201, "东城区", "Dongcheng", 101, true));

                // GetAllProvince returns only provinces created with the last flag true, so 天津 is
                // left out here; SelectAll returns both.
                Assert.Equal("北京", new ProvinceService().GetAllProvince().Single().ProvinceNameCH);
                Assert.Equal(2, new ProvinceService().SelectAll().Count);
                // SelectByCode takes the code as a string, not a number.
                Assert.Equal("天津", new ProvinceService().SelectByCode("12").ProvinceNameCH);
                Assert.Equal("北京市", new CityService().GetCityByProvince(11).Single().CityNameCH);
                Assert.Equal("北京市", new CityService().SelectByCode("101").CityNameCH);
                Assert.Equal("东城区", new CountyService().GetCountyByCity(101).Single().CountyNameCH);
                Assert.Equal("东城区", new CountyService().SelectByCode("201").CountyNameCH);

                // Setting 天津's flag to true is what brings GetAllProvince to two rows below.
                new ProvinceService().Update(Province.CreateProvince(12, "天津市", "Tianjin", true));
                new CityService().Update(City.CreateCity(101, "北京城区", "Beijing", 11, true));
                new CountyService().Update(County.CreateCounty(201, "东城", "Dongcheng", 101, false));
                Assert.Equal(2, new ProvinceService().GetAllProvince().Count);
                Assert.Equal("北京城区", new CityService().SelectAll().Single().CityNameCH);
                Assert.False(new CountyService().SelectAll().Single().IsMonitored);

                // Counties go first, then cities, then provinces: each row points at a parent code
                // (county 201 at city 101, city 101 at province 11).
                new CountyService().Delete(new CountyService().SelectAll());
                new CityService().Delete(new CityService().SelectAll());
                new ProvinceService().Delete(new ProvinceService().SelectAll());
                Assert.Empty(new ProvinceService().SelectAll());
            }
        }
    }
}
