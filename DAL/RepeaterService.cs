/*
 * Reads and writes Repeater rows, the instrument records, through the context inherited from
 * BaseService. Records are found by code, by model and IP, by IP and port, or by site number.
 * EquipNumber splits them: 0 marks what the method comments call a master station, and any larger
 * value marks a substation under it. Add, AddByDefault and Delete commit at once, while Modify
 * saves only when a stored record matches.
 */
using BELTEDEX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELTEDEX.DAL
{
    public class RepeaterService : BaseService
    {
        /// <summary>
        /// 更新设备信息
        /// </summary>
        /// <param name="info"></param>
        public void Modify(Repeater info)
        {
            if (info == null)
                return;
            // SingleOrDefault throws if two stored rows share the code, and returns null when none
            // matches; in that case nothing is saved.
            var stored = Entitys.Repeater.SingleOrDefault(t => t.RepeaterCode == info.RepeaterCode);
            if (stored != null)
            {
                // Only these two status fields are copied from info, and every other field of the
                // stored record is left as it is.
                stored.IsBeyond = info.IsBeyond;
                stored.LinkStatus = info.LinkStatus;
                Entitys.SaveChanges();
            }

        }

        /// <summary>
        /// 获取所有设备
        /// </summary>
        /// <returns></returns>
        public List<Repeater> GetAll()
        {
            return Entitys.Repeater.Select(p => p).ToList();
        }

        /// <summary>
        /// 获取所有主站
        /// </summary>
        /// <returns></returns>
        public List<Repeater> GetAllMasters()
        {
            byte equipNumber = 0;
            // EquipNumber 0 marks a master here, as in GetMainRepeaterByProvince, while the
            // substation queries below use EquipNumber greater than 0.
            return Entitys.Repeater.Where(p => p.EquipNumber.Equals(equipNumber)).ToList();
        }

        /// <summary>
        /// 根据设备代码获得设备
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public Repeater GetByCode(string code)
        {
            return Entitys.Repeater.SingleOrDefault(p => p.RepeaterCode.Equals(code));
        }


        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="obj"></param>
        public void Add(Repeater obj)
        {

            Entitys.Repeater.AddObject(obj);
            // Commit saves every pending change in the context, not just this new record.
            Commit();

        }


        /// <summary>
        /// 添加默认设备荧光分析仪
        /// </summary>
        /// <param name="comName"></param>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public Repeater AddByDefault(string comName = "COM1", string ip= "192.168.1.223", long port=6601, string EquipModel= "00")
        {
            Repeater repeater = new Repeater();
            // A new GUID string serves as RepeaterCode, so each call builds a record with a
            // different code even for the same model and IP.
            repeater.RepeaterCode = System.Guid.NewGuid().ToString();
            repeater.RepeaterNameCH = "荧光分析仪";
            repeater.RepeaterNameEN = "";
            repeater.EquipManufacturerCode = 0;
            repeater.EquipSortCode = (short)EnumEquipSort.分析仪;
            repeater.EquipModel = EquipModel;
            repeater.SiteNumber = 0;
            repeater.EquipNumber = 0;
            repeater.MonitorProtocolCode = 1;
            repeater.CommModeCode = (short)EnumCommModeCode.以太网;
            repeater.TimeoutSeconds = 5;
            repeater.TimeoutTimes = 5;
            repeater.SerialPortName = comName;
            repeater.EquipIP = ip;
            repeater.EquipPort = port;
            repeater.LinkStatus = 0;
            repeater.ContinuousDisconnectNum = 0;
            repeater.IsBeyond = false;
            // Model plus IP is the identity used to avoid duplicates. If a match exists, it is
            // returned unchanged and this call's comName, port and other defaults are discarded.
            // SingleOrDefault throws if more than one stored row shares the pair.
            var existing = Entitys.Repeater.SingleOrDefault(t => t.EquipModel == repeater.EquipModel && t.EquipIP== repeater.EquipIP);
            if (existing == null)
            {
                Entitys.Repeater.AddObject(repeater);
                Commit();
            }
            else
                repeater = existing;
            return repeater; 
        }


        /// <summary>
        /// 根据机型和ip获取仪器
        /// </summary>
        /// <param name="EquipModel"></param>
        /// <param name="EquipIP"></param>
        public Repeater GetRepeater(string EquipModel,string  EquipIP)
        {
            // This is the same model-and-IP lookup as in AddByDefault, returning null when nothing
            // matches and throwing on more than one match.
            return Entitys.Repeater.SingleOrDefault(t => t.EquipModel == EquipModel && t.EquipIP == EquipIP);
        }

        /// <summary>
        /// 删除设备
        /// </summary>
        /// <param name="obj"></param>
        public void Delete(Repeater obj)
        {
            // The stored record is fetched by code so that the object deleted is the one tracked
            // by this context, not the caller's instance.
            var info = GetByCode(obj.RepeaterCode);
            RepeaterParamService _RepeaterParamService = new RepeaterParamService();
            // The instrument's parameters are removed first through their own service, and only
            // then is the instrument itself deleted.
            _RepeaterParamService.DeleteByRepeaterCode(obj.RepeaterCode);
            Entitys.Repeater.DeleteObject(info);
            Commit();
        }

        /// <summary>
        /// 获取某省所有主站
        /// </summary>
        /// <param name="ProvinceCode"></param>
        /// <returns></returns>
        public List<Repeater> GetMainRepeaterByProvince(short? ProvinceCode)
        {
            byte equipNumber = 0;
            return Entitys.Repeater.Where(p => p.ProvinceCode == ProvinceCode && p.EquipNumber.Equals(equipNumber)).ToList();
        }

        /// <summary>
        /// 获取某省所有分站
        /// </summary>
        /// <param name="ProvinceCode"></param>
        /// <returns></returns>
        public List<Repeater> GetSlaveRepeaterByProvince(short? ProvinceCode)
        {
            byte equipNumber = 0;
            return Entitys.Repeater.Where(p => p.ProvinceCode == ProvinceCode && p.EquipNumber > equipNumber).ToList();
        }

        /// <summary>
        /// 根据IP获取隶属于该IP下的所有分站(EquipNumber>0)，不包含本身
        /// </summary>
        /// <param name="EquipIP"></param>
        /// <returns></returns>
        public List<Repeater> GetBloneRepeaterByIP(string EquipIP)
        {
            // This matches on IP alone, so substations on every port at that IP are returned.
            return Entitys.Repeater.Where(p => p.EquipIP.Equals(EquipIP) && p.EquipNumber > 0).ToList();
        }

        /// <summary>
        /// 根据系统内码获取仪器内隶属于该编号下的所有分站(EquipNumber>0)，不包含本身
        /// </summary>
        /// <param name="SiteNumber"></param>
        /// <returns></returns>
        public List<Repeater> GetBloneSlaveRepeaterBySiteNumber(long SiteNumber)
        {
            return Entitys.Repeater.Where(p => p.SiteNumber.Equals(SiteNumber) && p.EquipNumber > 0).ToList();
        }

        /// <summary>
        /// 按照站点编号与设备编号获取指定对象
        /// </summary>
        /// <param name="SiteNumber"></param>
        /// <param name="EquipNumber"></param>
        /// <returns></returns>
        public Repeater GetRepeaterBySiteNumberAndEquipNumber(int SiteNumber,byte EquipNumber)
        {
            // FirstOrDefault is used instead of SingleOrDefault, so duplicate site and equipment
            // numbers return one record instead of throwing.
            return Entitys.Repeater.Where(p => p.SiteNumber.Equals(SiteNumber) && p.EquipNumber.Equals(EquipNumber)).FirstOrDefault();

        }

        /// <summary>
        /// 按IP地址与设备端口查找仪器
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="equipPort"></param>
        /// <returns></returns>
        public Repeater GetRepeaterByIPAndEquipPort(string ip, int equipPort)
        {
            // Returns null when no record has this IP and port, and the first match when several
            // do.
            return Entitys.Repeater.Where(p => p.EquipIP.Equals(ip) && p.EquipPort == equipPort).FirstOrDefault();
        }

        /// <summary>
        /// 按照站点编号查找对应仪器列表
        /// </summary>
        /// <param name="SiteNumber"></param>
        /// <returns></returns>
        public List<Repeater> GetRepeaterListBySiteNumber(int SiteNumber)
        {
            // Sorting by EquipNumber puts the master (EquipNumber 0) first, followed by its
            // substations in number order.
            return (from p in Entitys.Repeater select p).Where(s => s.SiteNumber == SiteNumber).OrderBy(c => c.EquipNumber).ToList();

        }

        /// <summary>
        /// 获取端口设备（排除主站）
        /// </summary>
        /// <param name="SiteNumber"></param>
        /// <returns></returns>
        public List<Repeater> GetORURepeaterListBySiteNumber(long SiteNumber)
        {
            // Works like GetRepeaterListBySiteNumber but leaves out EquipNumber 0.
            return (from p in Entitys.Repeater select p).Where(s => s.SiteNumber == SiteNumber && s.EquipNumber != 0).OrderBy(c => c.EquipNumber).ToList();

        }
    }
}
