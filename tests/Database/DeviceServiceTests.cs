using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELTEDEX.BLL;
using BELTEDEX.DAL;
using BELTEDEX.Model;
using Xunit;

namespace BELTEDEX.Tests
{
    [Collection("database")]
    public class DeviceServiceTests
    {
        /// <summary>
        /// Builds a repeater with model "00" and province 11, the province the province queries
        /// below search for.
        /// </summary>
        internal static Repeater NewRepeater(string code, long site, short equip, string ip, long port)
        {
            Repeater r = Repeater.CreateRepeater(code, code, code, 1, site, equip, 0, 0, 0m, 0m, false, false, false, false);
            r.EquipModel = "00";
            r.EquipIP = ip;
            r.EquipPort = port;
            r.ProvinceCode = 11;
            return r;
        }

        [Fact]
        public void DevicesAndTheirParametersAreKept()
        {
            using (new TestDb())
            {
                RepeaterService repeaters = new RepeaterService();
                Repeater analyzer = repeaters.AddByDefault("COM1", "127.0.0.1", 6601, "01");
                // A second AddByDefault with the same IP, port and model returns the same repeater
                // instead of adding one.
                Assert.Equal(analyzer.RepeaterCode, new RepeaterService().AddByDefault("COM2", "127.0.0.1", 6601, "01").RepeaterCode);
                Assert.Equal((short)EnumEquipSort.分析仪, new RepeaterService().GetRepeater("01", "127.0.0.1").EquipSortCode);
                repeaters.Add(NewRepeater("M1", 7, 0, "127.0.0.2", 6602));
                repeaters.Add(NewRepeater("S1", 7, 1, "127.0.0.2", 6603));

                RepeaterService q = new RepeaterService();
                // Three repeaters: the default one, M1 and S1.
                Assert.Equal(3, q.GetAll().Count);
                Assert.Equal(6603, q.GetByCode("S1").EquipPort);
                Assert.Equal(2, q.GetAllMasters().Count);
                Assert.Equal("M1", q.GetMainRepeaterByProvince(11).Single().RepeaterCode);
                Assert.Equal("S1", q.GetSlaveRepeaterByProvince(11).Single().RepeaterCode);
                // M1 shares the IP, yet only S1 comes back.
                Assert.Equal("S1", q.GetBloneRepeaterByIP("127.0.0.2").Single().RepeaterCode);
                Assert.Equal("S1", q.GetBloneSlaveRepeaterBySiteNumber(7).Single().RepeaterCode);
                Assert.Equal("S1", q.GetRepeaterBySiteNumberAndEquipNumber(7, 1).RepeaterCode);
                Assert.Equal("M1", q.GetRepeaterByIPAndEquipPort("127.0.0.2", 6602).RepeaterCode);
                Assert.Equal(new[] { "M1", "S1" }, q.GetRepeaterListBySiteNumber(7).Select(r => r.RepeaterCode));
                Assert.Equal("S1", q.GetORURepeaterListBySiteNumber(7).Single().RepeaterCode);
                RepeaterTreeBussiness tree = new RepeaterTreeBussiness();
                using (TreeView tv = new TreeView())
                    Assert.True(tree.LoadRepeaters(tv));
                Assert.Equal("S1", tree.GetRepeaterInTree(7, 1).RepeaterCode);

                Repeater changed = NewRepeater("S1", 7, 1, "127.0.0.2", 6603);
                changed.IsBeyond = true;
                changed.LinkStatus = 1;
                // Modify takes a fresh instance with the same code, not the one read back.
                repeaters.Modify(changed);
                Assert.True(new RepeaterService().GetByCode("S1").IsBeyond);

                RepeaterParamService rps = new RepeaterParamService();
                rps.Add(new RepeaterParam { RepeaterCode = "S1", EquipParamCode = "0001", SetValue = "5" });
                rps.Add(new List<RepeaterParam> { new RepeaterParam { RepeaterCode = "S1", EquipParamCode = "0002" } });
                // This modify carries only CurrentValue; SetValue "5" from the add must stay.
                rps.Modify(new RepeaterParam { RepeaterCode = "S1", EquipParamCode = "0001", CurrentValue = "6" });
                RepeaterParam p1 = new RepeaterParamService().GetRepeaterParamByRepeaterCodeAndEquipParamCode("S1", "0001");
                Assert.Equal(new[] { "5", "6" }, new[] { p1.SetValue, p1.CurrentValue });
                Assert.Equal(2, new RepeaterParamService().GetRepeaterParamByRepeaterCode("S1").Count);

                // Deleting the repeater also removes its parameters, as the empty GetAll shows.
                repeaters.Delete(new RepeaterService().GetByCode("S1"));
                Assert.Null(new RepeaterService().GetByCode("S1"));
                Assert.Empty(new RepeaterParamService().GetAll());

                EquipParamService eps = new EquipParamService();
                eps.Entitys.EquipParamType.AddObject(EquipParamType.CreateEquipParamType(1, "类型", "Type"));
                eps.Commit();
                eps.Add(EquipParam.CreateEquipParam(1, "0010", "温度", "Temperature", "int", 2, 1, true, true, true));
                eps.Modify(new EquipParam { MonitorProtocolCode = 1, EquipParamCode = "0010", TransRate = 10 });
                Assert.Equal(10, new EquipParamService().GetByMonitorProtocolCodeAndEquipParamCode(1, "0010").TransRate);
                // The dictionary key joins protocol code and parameter code with an underscore:
                // "1_0010".
                Assert.Equal("温度", new EquipParamService().GetEquipParamDictionary()["1_0010"].EquipParamNameCH);
                eps.Delete(new EquipParam { MonitorProtocolCode = 1, EquipParamCode = "0010" });
                Assert.Empty(new EquipParamService().GetAll());
            }
        }
    }
}
