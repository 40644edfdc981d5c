using System;
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.DAL;
using BELTEDEX.Model;
using Xunit;

namespace BELTEDEX.Tests
{
    /// <summary>
    /// Rows found by their whole key and codes in their whole range (the faults read while surveying).
    /// </summary>
    [Collection("database")]
    public class DatabaseFaultTests
    {
        [Fact]
        public void ParametersAreFoundByTheirWholeKey()
        {
            using (new TestDb())
            {
                // Parameters below are added under repeater S1.
                new RepeaterService().Add(DeviceServiceTests.NewRepeater("S1", 7, 1, "127.0.0.1", 6601));
                RepeaterParamService rps = new RepeaterParamService();
                rps.Add(new RepeaterParam { RepeaterCode = "S1", EquipParamCode = "0001" });
                rps.Add(new RepeaterParam { RepeaterCode = "S1", EquipParamCode = "0002" });
                // A fresh instance carrying only the key fields deletes just the matching row;
                // 0001 must survive.
                new RepeaterParamService().Delete(new RepeaterParam { RepeaterCode = "S1", EquipParamCode = "0002" });
                Assert.Equal("0001", new RepeaterParamService().GetAll().Single().EquipParamCode);

                EquipParamService eps = new EquipParamService();
                eps.Entitys.EquipParamType.AddObject(EquipParamType.CreateEquipParamType(1, "类型", "Type"));
                eps.Commit();
                // Both rows share code "0010" and differ only in MonitorProtocolCode, so any
                // lookup by code alone would hit both.
                eps.Add(EquipParam.CreateEquipParam(0, "0010", "温度", "Temperature", "int", 2, 1, true, true, true));
                eps.Add(EquipParam.CreateEquipParam(1, "0010", "温度", "Temperature", "int", 2, 1, true, true, true));
                // The modify must reach protocol 1 only and the delete protocol 0 only; the
                // survivor shows both: protocol 1 with TransRate 10.
                new EquipParamService().Modify(new EquipParam { MonitorProtocolCode = 1, EquipParamCode = "0010", TransRate = 10 });
                new EquipParamService().Delete(new EquipParam { MonitorProtocolCode = 0, EquipParamCode = "0010" });
                EquipParam left = new EquipParamService().GetAll().Single();
                Assert.Equal(new long?[] { 1, 10 }, new long?[] { left.MonitorProtocolCode, left.TransRate });
            }
        }

        [Fact]
        public void CodesAboveByteRangeAreFound()
        {
            using (new TestDb())
            {
                // Codes 300–302 are above 255, the top of the byte range.
                new ProvinceService().Add(Province.CreateProvince(300, "省", "P", true));
                new CityService().Add(City.CreateCity(301, "市", "C", 300, true));
                new CountyService().Add(County.CreateCounty(302, "县", "X", 301, true));
                Assert.Equal("省", new ProvinceService().SelectByCode("300").ProvinceNameCH);
                Assert.Equal("县", new CountyService().SelectByCode("302").CountyNameCH);
            }
        }

        [Fact]
        public void UserDeletedByCodeAndLogFoundByLidTextAndModified()
        {
            using (new TestDb())
            {
                UserServiceTests.AddUsers();
                new UserService().Add(User.CreateUser("u2", "李四", "Li", "D1", false, false));
                new UserService().DeleteUser("u2");
                Assert.Null(new UserService().SelectByName("李四"));

                new OmcLogService().Add(OmcLog.CreateOmcLog(5, DateTime.Now, "s", "r", "o", 0, "c", 0, 0));
                // The LID is looked up from its text form "5".
                Assert.Equal("c", new OmcLogService().GetByOmcLogLID("5").InfoContent);
                new OmcLogService().Modify(OmcLog.CreateOmcLog(5, DateTime.Now, "s", "r", "o", 0, "d", 0, 0));
                Assert.Equal("d", new OmcLogService().GetByOmcLogLID("5").InfoContent);
            }
        }

        [Fact]
        public void ParametersAfterAFailedInsertAreSaved()
        {
            using (new TestDb())
            {
                new RepeaterService().Add(DeviceServiceTests.NewRepeater("S1", 7, 1, "127.0.0.1", 6601));
                new RepeaterParamService().Add(new RepeaterParam { RepeaterCode = "S1", EquipParamCode = "12" });
                // The list repeats "12", which already exists; 0001 after it must still be saved,
                // giving 2 rows.
                new RepeaterParamService().Add(new List<RepeaterParam> { new RepeaterParam { RepeaterCode = "S1", EquipParamCode = "12" }, new RepeaterParam { RepeaterCode = "S1", EquipParamCode = "0001" } });
                Assert.Equal(2, new RepeaterParamService().GetAll().Count);
                // Both parameters are updated through one dictionary; 0001 must come back with
                // "b".
                new RepeaterParamService().UpdateRepeaterParamsByeQueryCommand("S1", new Dictionary<string, string> { { "12", "a" }, { "0001", "b" } });
                Assert.Equal("b", new RepeaterParamService().GetRepeaterParamByRepeaterCodeAndEquipParamCode("S1", "0001").CurrentValue);
            }
        }
    }
}
