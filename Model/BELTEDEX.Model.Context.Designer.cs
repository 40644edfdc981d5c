#pragma warning disable 1591

using System.Data.EntityClient;
using System.Data.Objects;

namespace BELTEDEX.Model
{
    #region Contexts
    
    public partial class BELTEDEXEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new BELTEDEXEntities object using the connection string found in the 'BELTEDEXEntities' section of the application configuration file.
        /// </summary>
        public BELTEDEXEntities() : base("name=BELTEDEXEntities", "BELTEDEXEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new BELTEDEXEntities object.
        /// </summary>
        public BELTEDEXEntities(string connectionString) : base(connectionString, "BELTEDEXEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new BELTEDEXEntities object.
        /// </summary>
        public BELTEDEXEntities(EntityConnection connection) : base(connection, "BELTEDEXEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion

        #region ObjectSet Properties
    
        public ObjectSet<City> City
        {
            get
            {
                if ((_City == null))
                {
                    _City = base.CreateObjectSet<City>("City");
                }
                return _City;
            }
        }
        private ObjectSet<City> _City;
    
        public ObjectSet<CommMode> CommMode
        {
            get
            {
                if ((_CommMode == null))
                {
                    _CommMode = base.CreateObjectSet<CommMode>("CommMode");
                }
                return _CommMode;
            }
        }
        private ObjectSet<CommMode> _CommMode;
    
        public ObjectSet<County> County
        {
            get
            {
                if ((_County == null))
                {
                    _County = base.CreateObjectSet<County>("County");
                }
                return _County;
            }
        }
        private ObjectSet<County> _County;
    
        public ObjectSet<Dept> Dept
        {
            get
            {
                if ((_Dept == null))
                {
                    _Dept = base.CreateObjectSet<Dept>("Dept");
                }
                return _Dept;
            }
        }
        private ObjectSet<Dept> _Dept;
    
        public ObjectSet<Doctor> Doctor
        {
            get
            {
                if ((_Doctor == null))
                {
                    _Doctor = base.CreateObjectSet<Doctor>("Doctor");
                }
                return _Doctor;
            }
        }
        private ObjectSet<Doctor> _Doctor;
    
        public ObjectSet<EquipManufacturer> EquipManufacturer
        {
            get
            {
                if ((_EquipManufacturer == null))
                {
                    _EquipManufacturer = base.CreateObjectSet<EquipManufacturer>("EquipManufacturer");
                }
                return _EquipManufacturer;
            }
        }
        private ObjectSet<EquipManufacturer> _EquipManufacturer;
    
        public ObjectSet<EquipModel> EquipModel
        {
            get
            {
                if ((_EquipModel == null))
                {
                    _EquipModel = base.CreateObjectSet<EquipModel>("EquipModel");
                }
                return _EquipModel;
            }
        }
        private ObjectSet<EquipModel> _EquipModel;
    
        public ObjectSet<EquipParam> EquipParam
        {
            get
            {
                if ((_EquipParam == null))
                {
                    _EquipParam = base.CreateObjectSet<EquipParam>("EquipParam");
                }
                return _EquipParam;
            }
        }
        private ObjectSet<EquipParam> _EquipParam;
    
        public ObjectSet<EquipParamType> EquipParamType
        {
            get
            {
                if ((_EquipParamType == null))
                {
                    _EquipParamType = base.CreateObjectSet<EquipParamType>("EquipParamType");
                }
                return _EquipParamType;
            }
        }
        private ObjectSet<EquipParamType> _EquipParamType;
    
        public ObjectSet<EquipSort> EquipSort
        {
            get
            {
                if ((_EquipSort == null))
                {
                    _EquipSort = base.CreateObjectSet<EquipSort>("EquipSort");
                }
                return _EquipSort;
            }
        }
        private ObjectSet<EquipSort> _EquipSort;
    
        public ObjectSet<FormCode> FormCode
        {
            get
            {
                if ((_FormCode == null))
                {
                    _FormCode = base.CreateObjectSet<FormCode>("FormCode");
                }
                return _FormCode;
            }
        }
        private ObjectSet<FormCode> _FormCode;
    
        public ObjectSet<ModuleCode> ModuleCode
        {
            get
            {
                if ((_ModuleCode == null))
                {
                    _ModuleCode = base.CreateObjectSet<ModuleCode>("ModuleCode");
                }
                return _ModuleCode;
            }
        }
        private ObjectSet<ModuleCode> _ModuleCode;
    
        public ObjectSet<MonitorProtocol> MonitorProtocol
        {
            get
            {
                if ((_MonitorProtocol == null))
                {
                    _MonitorProtocol = base.CreateObjectSet<MonitorProtocol>("MonitorProtocol");
                }
                return _MonitorProtocol;
            }
        }
        private ObjectSet<MonitorProtocol> _MonitorProtocol;
    
        public ObjectSet<OmcLog> OmcLog
        {
            get
            {
                if ((_OmcLog == null))
                {
                    _OmcLog = base.CreateObjectSet<OmcLog>("OmcLog");
                }
                return _OmcLog;
            }
        }
        private ObjectSet<OmcLog> _OmcLog;
    
        public ObjectSet<Province> Province
        {
            get
            {
                if ((_Province == null))
                {
                    _Province = base.CreateObjectSet<Province>("Province");
                }
                return _Province;
            }
        }
        private ObjectSet<Province> _Province;
    
        public ObjectSet<Repeater> Repeater
        {
            get
            {
                if ((_Repeater == null))
                {
                    _Repeater = base.CreateObjectSet<Repeater>("Repeater");
                }
                return _Repeater;
            }
        }
        private ObjectSet<Repeater> _Repeater;
    
        public ObjectSet<RepeaterParam> RepeaterParam
        {
            get
            {
                if ((_RepeaterParam == null))
                {
                    _RepeaterParam = base.CreateObjectSet<RepeaterParam>("RepeaterParam");
                }
                return _RepeaterParam;
            }
        }
        private ObjectSet<RepeaterParam> _RepeaterParam;
    
        public ObjectSet<ReportType> ReportType
        {
            get
            {
                if ((_ReportType == null))
                {
                    _ReportType = base.CreateObjectSet<ReportType>("ReportType");
                }
                return _ReportType;
            }
        }
        private ObjectSet<ReportType> _ReportType;
    
        public ObjectSet<SiteLevel> SiteLevel
        {
            get
            {
                if ((_SiteLevel == null))
                {
                    _SiteLevel = base.CreateObjectSet<SiteLevel>("SiteLevel");
                }
                return _SiteLevel;
            }
        }
        private ObjectSet<SiteLevel> _SiteLevel;
    
        public ObjectSet<SvrSerialPortCnfg> SvrSerialPortCnfg
        {
            get
            {
                if ((_SvrSerialPortCnfg == null))
                {
                    _SvrSerialPortCnfg = base.CreateObjectSet<SvrSerialPortCnfg>("SvrSerialPortCnfg");
                }
                return _SvrSerialPortCnfg;
            }
        }
        private ObjectSet<SvrSerialPortCnfg> _SvrSerialPortCnfg;
    
        public ObjectSet<SvrSystemCnfg> SvrSystemCnfg
        {
            get
            {
                if ((_SvrSystemCnfg == null))
                {
                    _SvrSystemCnfg = base.CreateObjectSet<SvrSystemCnfg>("SvrSystemCnfg");
                }
                return _SvrSystemCnfg;
            }
        }
        private ObjectSet<SvrSystemCnfg> _SvrSystemCnfg;
    
        public ObjectSet<SvrUdpCnfg> SvrUdpCnfg
        {
            get
            {
                if ((_SvrUdpCnfg == null))
                {
                    _SvrUdpCnfg = base.CreateObjectSet<SvrUdpCnfg>("SvrUdpCnfg");
                }
                return _SvrUdpCnfg;
            }
        }
        private ObjectSet<SvrUdpCnfg> _SvrUdpCnfg;
    
        public ObjectSet<sysdiagrams> sysdiagrams
        {
            get
            {
                if ((_sysdiagrams == null))
                {
                    _sysdiagrams = base.CreateObjectSet<sysdiagrams>("sysdiagrams");
                }
                return _sysdiagrams;
            }
        }
        private ObjectSet<sysdiagrams> _sysdiagrams;
    
        public ObjectSet<SysFunc> SysFunc
        {
            get
            {
                if ((_SysFunc == null))
                {
                    _SysFunc = base.CreateObjectSet<SysFunc>("SysFunc");
                }
                return _SysFunc;
            }
        }
        private ObjectSet<SysFunc> _SysFunc;
    
        public ObjectSet<TestResultHistory> TestResultHistory
        {
            get
            {
                if ((_TestResultHistory == null))
                {
                    _TestResultHistory = base.CreateObjectSet<TestResultHistory>("TestResultHistory");
                }
                return _TestResultHistory;
            }
        }
        private ObjectSet<TestResultHistory> _TestResultHistory;
    
        public ObjectSet<User> User
        {
            get
            {
                if ((_User == null))
                {
                    _User = base.CreateObjectSet<User>("User");
                }
                return _User;
            }
        }
        private ObjectSet<User> _User;
    
        public ObjectSet<UserAndGroup> UserAndGroup
        {
            get
            {
                if ((_UserAndGroup == null))
                {
                    _UserAndGroup = base.CreateObjectSet<UserAndGroup>("UserAndGroup");
                }
                return _UserAndGroup;
            }
        }
        private ObjectSet<UserAndGroup> _UserAndGroup;
    
        public ObjectSet<UserGroup> UserGroup
        {
            get
            {
                if ((_UserGroup == null))
                {
                    _UserGroup = base.CreateObjectSet<UserGroup>("UserGroup");
                }
                return _UserGroup;
            }
        }
        private ObjectSet<UserGroup> _UserGroup;
    
        public ObjectSet<UserGroupRight> UserGroupRight
        {
            get
            {
                if ((_UserGroupRight == null))
                {
                    _UserGroupRight = base.CreateObjectSet<UserGroupRight>("UserGroupRight");
                }
                return _UserGroupRight;
            }
        }
        private ObjectSet<UserGroupRight> _UserGroupRight;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Method for adding a new object to the City EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCity(City city)
        {
            base.AddObject("City", city);
        }
    
        /// <summary>
        /// Method for adding a new object to the CommMode EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCommMode(CommMode commMode)
        {
            base.AddObject("CommMode", commMode);
        }
    
        /// <summary>
        /// Method for adding a new object to the County EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCounty(County county)
        {
            base.AddObject("County", county);
        }
    
        /// <summary>
        /// Method for adding a new object to the Dept EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDept(Dept dept)
        {
            base.AddObject("Dept", dept);
        }
    
        /// <summary>
        /// Method for adding a new object to the Doctor EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDoctor(Doctor doctor)
        {
            base.AddObject("Doctor", doctor);
        }
    
        /// <summary>
        /// Method for adding a new object to the EquipManufacturer EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipManufacturer(EquipManufacturer equipManufacturer)
        {
            base.AddObject("EquipManufacturer", equipManufacturer);
        }
    
        /// <summary>
        /// Method for adding a new object to the EquipModel EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipModel(EquipModel equipModel)
        {
            base.AddObject("EquipModel", equipModel);
        }
    
        /// <summary>
        /// Method for adding a new object to the EquipParam EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipParam(EquipParam equipParam)
        {
            base.AddObject("EquipParam", equipParam);
        }
    
        /// <summary>
        /// Method for adding a new object to the EquipParamType EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipParamType(EquipParamType equipParamType)
        {
            base.AddObject("EquipParamType", equipParamType);
        }
    
        /// <summary>
        /// Method for adding a new object to the EquipSort EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEquipSort(EquipSort equipSort)
        {
            base.AddObject("EquipSort", equipSort);
        }
    
        /// <summary>
        /// Method for adding a new object to the FormCode EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFormCode(FormCode formCode)
        {
            base.AddObject("FormCode", formCode);
        }
    
        /// <summary>
        /// Method for adding a new object to the ModuleCode EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToModuleCode(ModuleCode moduleCode)
        {
            base.AddObject("ModuleCode", moduleCode);
        }
    
        /// <summary>
        /// Method for adding a new object to the MonitorProtocol EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMonitorProtocol(MonitorProtocol monitorProtocol)
        {
            base.AddObject("MonitorProtocol", monitorProtocol);
        }
    
        /// <summary>
        /// Method for adding a new object to the OmcLog EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToOmcLog(OmcLog omcLog)
        {
            base.AddObject("OmcLog", omcLog);
        }
    
        /// <summary>
        /// Method for adding a new object to the Province EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProvince(Province province)
        {
            base.AddObject("Province", province);
        }
    
        /// <summary>
        /// Method for adding a new object to the Repeater EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRepeater(Repeater repeater)
        {
            base.AddObject("Repeater", repeater);
        }
    
        /// <summary>
        /// Method for adding a new object to the RepeaterParam EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRepeaterParam(RepeaterParam repeaterParam)
        {
            base.AddObject("RepeaterParam", repeaterParam);
        }
    
        /// <summary>
        /// Method for adding a new object to the ReportType EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReportType(ReportType reportType)
        {
            base.AddObject("ReportType", reportType);
        }
    
        /// <summary>
        /// Method for adding a new object to the SiteLevel EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSiteLevel(SiteLevel siteLevel)
        {
            base.AddObject("SiteLevel", siteLevel);
        }
    
        /// <summary>
        /// Method for adding a new object to the SvrSerialPortCnfg EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSvrSerialPortCnfg(SvrSerialPortCnfg svrSerialPortCnfg)
        {
            base.AddObject("SvrSerialPortCnfg", svrSerialPortCnfg);
        }
    
        /// <summary>
        /// Method for adding a new object to the SvrSystemCnfg EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSvrSystemCnfg(SvrSystemCnfg svrSystemCnfg)
        {
            base.AddObject("SvrSystemCnfg", svrSystemCnfg);
        }
    
        /// <summary>
        /// Method for adding a new object to the SvrUdpCnfg EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSvrUdpCnfg(SvrUdpCnfg svrUdpCnfg)
        {
            base.AddObject("SvrUdpCnfg", svrUdpCnfg);
        }
    
        /// <summary>
        /// Method for adding a new object to the sysdiagrams EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTosysdiagrams(sysdiagrams sysdiagrams)
        {
            base.AddObject("sysdiagrams", sysdiagrams);
        }
    
        /// <summary>
        /// Method for adding a new object to the SysFunc EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysFunc(SysFunc sysFunc)
        {
            base.AddObject("SysFunc", sysFunc);
        }
    
        /// <summary>
        /// Method for adding a new object to the TestResultHistory EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTestResultHistory(TestResultHistory testResultHistory)
        {
            base.AddObject("TestResultHistory", testResultHistory);
        }
    
        /// <summary>
        /// Method for adding a new object to the User EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUser(User user)
        {
            base.AddObject("User", user);
        }
    
        /// <summary>
        /// Method for adding a new object to the UserAndGroup EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserAndGroup(UserAndGroup userAndGroup)
        {
            base.AddObject("UserAndGroup", userAndGroup);
        }
    
        /// <summary>
        /// Method for adding a new object to the UserGroup EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserGroup(UserGroup userGroup)
        {
            base.AddObject("UserGroup", userGroup);
        }
    
        /// <summary>
        /// Method for adding a new object to the UserGroupRight EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUserGroupRight(UserGroupRight userGroupRight)
        {
            base.AddObject("UserGroupRight", userGroupRight);
        }

        #endregion
    }

    #endregion
}

#pragma warning restore 1591
