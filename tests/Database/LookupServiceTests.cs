using System.Linq;
using BELTEDEX.DAL;
using BELTEDEX.Model;
using Xunit;

namespace BELTEDEX.Tests
{
    [Collection("database")]
    public class LookupServiceTests
    {
        [Fact]
        public void LookupsListSeedRowsAndTakeChanges()
        {
            using (new TestDb())
            {
                // The shipped database seeds comm mode codes 0 and 1; this list is sorted before
                // comparing.
                Assert.Equal(new short[] { 0, 1 }, new CommModeService().GetAll().Select(c => c.CommModeCode).OrderBy(c => c));
                Assert.Equal("以太网", new CommModeService().GetAll().Single(c => c.CommModeCode == (short)EnumCommModeCode.以太网).CommModeNameCH);
                // No OrderBy here, so GetAll must return the protocols in code order.
                Assert.Equal(new short[] { 0, 1 }, new MonitorProtocolService().GetAll().Select(p => p.MonitorProtocolCode));

                EquipSortService sorts = new EquipSortService();
                Assert.Equal("分析仪", sorts.GetAll().First().EquipSortNameCH);
                Assert.Equal("流水线", sorts.GetByEquipSortLID((byte)EnumEquipSort.流水线).EquipSortNameCH);
                Assert.Equal("队列管理器", sorts.GetByEquipSortLID((byte)EnumEquipSort.队列管理器).EquipSortNameCH);
                sorts.Add(new EquipSort { EquipSortCode = 9, EquipSortNameCH = "测试", EquipSortNameEN = "Test" });
                // The change is made on the entity this service returned, and Modify is given only
                // the key, so Get and Modify must share one service instance for the new name to
                // be saved.
                sorts.GetByEquipSortLID(9).EquipSortNameCH = "测试2";
                sorts.Modify(new EquipSort { EquipSortCode = 9 });
                Assert.Equal("测试2", new EquipSortService().GetByEquipSortLID(9).EquipSortNameCH);
                sorts.Delete(new EquipSort { EquipSortCode = 9 });
                Assert.Null(new EquipSortService().GetByEquipSortLID(9));

                EquipManufacturerService makers = new EquipManufacturerService();
                // The shipped database holds exactly one manufacturer, code 0; after the add and
                // delete below the count is back to one.
                Assert.Equal((short)0, makers.GetAll().Single().EquipManufacturerCode);
                makers.Add(new EquipManufacturer { EquipManufacturerCode = 7, EquipManufacturerNameCH = "厂家", EquipManufacturerNameEN = "Maker" });
                makers.GetByEquipManufacturerLID(7).Phone = "123";
                makers.Modify(new EquipManufacturer { EquipManufacturerCode = 7 });
                Assert.Equal("123", new EquipManufacturerService().GetByEquipManufacturerLID(7).Phone);
                makers.Delete(new EquipManufacturer { EquipManufacturerCode = 7 });
                Assert.Single(new EquipManufacturerService().GetAll());

                SvrUdpCnfgService udp = new SvrUdpCnfgService();
                udp.Add(new SvrUdpCnfg { IpAddr = "127.0.0.1", PortNum = 6601 });
                Assert.Equal(6601, new SvrUdpCnfgService().SelectByCode("127.0.0.1").PortNum);
                // Delete takes the whole list, so this empties the table.
                udp.Delete(new SvrUdpCnfgService().GetAll());
                Assert.Empty(new SvrUdpCnfgService().GetAll());
            }
        }
    }
}
