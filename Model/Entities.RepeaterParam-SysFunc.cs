namespace BELTEDEX.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="RepeaterParam")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RepeaterParam : EntityObject
    {
        public static RepeaterParam CreateRepeaterParam(global::System.String repeaterCode, global::System.String equipParamCode)
        {
            RepeaterParam repeaterParam = new RepeaterParam();
            repeaterParam.RepeaterCode = repeaterCode;
            repeaterParam.EquipParamCode = equipParamCode;
            return repeaterParam;
        }

        private global::System.String _RepeaterCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String RepeaterCode
        {
            get
            {
                return _RepeaterCode;
            }
            set
            {
                if (_RepeaterCode != value)
                {
                    ReportPropertyChanging("RepeaterCode");
                    _RepeaterCode = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("RepeaterCode");
                }
            }
        }

        private global::System.String _EquipParamCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EquipParamCode
        {
            get
            {
                return _EquipParamCode;
            }
            set
            {
                if (_EquipParamCode != value)
                {
                    ReportPropertyChanging("EquipParamCode");
                    _EquipParamCode = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EquipParamCode");
                }
            }
        }

        private global::System.String _CurrentValue;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CurrentValue
        {
            get
            {
                return _CurrentValue;
            }
            set
            {
                ReportPropertyChanging("CurrentValue");
                _CurrentValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CurrentValue");
            }
        }

        private global::System.String _SetValue;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SetValue
        {
            get
            {
                return _SetValue;
            }
            set
            {
                ReportPropertyChanging("SetValue");
                _SetValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SetValue");
            }
        }

        private Nullable<global::System.Int16> _AlarmLevel;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> AlarmLevel
        {
            get
            {
                return _AlarmLevel;
            }
            set
            {
                ReportPropertyChanging("AlarmLevel");
                _AlarmLevel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AlarmLevel");
            }
        }

        private Nullable<global::System.Boolean> _AlarmEnable;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> AlarmEnable
        {
            get
            {
                return _AlarmEnable;
            }
            set
            {
                ReportPropertyChanging("AlarmEnable");
                _AlarmEnable = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AlarmEnable");
            }
        }

        private Nullable<global::System.DateTime> _UpdateTime;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdateTime
        {
            get
            {
                return _UpdateTime;
            }
            set
            {
                ReportPropertyChanging("UpdateTime");
                _UpdateTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateTime");
            }
        }

        private Nullable<global::System.Boolean> _OperateOption;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> OperateOption
        {
            get
            {
                return _OperateOption;
            }
            set
            {
                ReportPropertyChanging("OperateOption");
                _OperateOption = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OperateOption");
            }
        }

        private global::System.String _DefaultValue;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DefaultValue
        {
            get
            {
                return _DefaultValue;
            }
            set
            {
                ReportPropertyChanging("DefaultValue");
                _DefaultValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DefaultValue");
            }
        }

        private global::System.String _RptParamOID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String RptParamOID
        {
            get
            {
                return _RptParamOID;
            }
            set
            {
                ReportPropertyChanging("RptParamOID");
                _RptParamOID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RptParamOID");
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_RepeaterParam_0_0", "Repeater")]
        public Repeater Repeater
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Repeater>("BELTEDEXModel.FK_RepeaterParam_0_0", "Repeater").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Repeater>("BELTEDEXModel.FK_RepeaterParam_0_0", "Repeater").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Repeater> RepeaterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Repeater>("BELTEDEXModel.FK_RepeaterParam_0_0", "Repeater");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Repeater>("BELTEDEXModel.FK_RepeaterParam_0_0", "Repeater", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="ReportType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ReportType : EntityObject
    {
        public static ReportType CreateReportType(global::System.Int16 reportTypeCode)
        {
            ReportType reportType = new ReportType();
            reportType.ReportTypeCode = reportTypeCode;
            return reportType;
        }

        private global::System.Int16 _ReportTypeCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 ReportTypeCode
        {
            get
            {
                return _ReportTypeCode;
            }
            set
            {
                if (_ReportTypeCode != value)
                {
                    ReportPropertyChanging("ReportTypeCode");
                    _ReportTypeCode = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReportTypeCode");
                }
            }
        }

        private global::System.String _ReportTypeNameCH;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ReportTypeNameCH
        {
            get
            {
                return _ReportTypeNameCH;
            }
            set
            {
                ReportPropertyChanging("ReportTypeNameCH");
                _ReportTypeNameCH = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReportTypeNameCH");
            }
        }

        private global::System.String _ReportTypeNameEN;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ReportTypeNameEN
        {
            get
            {
                return _ReportTypeNameEN;
            }
            set
            {
                ReportPropertyChanging("ReportTypeNameEN");
                _ReportTypeNameEN = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReportTypeNameEN");
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="SiteLevel")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SiteLevel : EntityObject
    {
        public static SiteLevel CreateSiteLevel(global::System.Int16 siteLevelCode, global::System.String siteLevelName)
        {
            SiteLevel siteLevel = new SiteLevel();
            siteLevel.SiteLevelCode = siteLevelCode;
            siteLevel.SiteLevelName = siteLevelName;
            return siteLevel;
        }

        private global::System.Int16 _SiteLevelCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 SiteLevelCode
        {
            get
            {
                return _SiteLevelCode;
            }
            set
            {
                if (_SiteLevelCode != value)
                {
                    ReportPropertyChanging("SiteLevelCode");
                    _SiteLevelCode = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SiteLevelCode");
                }
            }
        }

        private global::System.String _SiteLevelName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SiteLevelName
        {
            get
            {
                return _SiteLevelName;
            }
            set
            {
                ReportPropertyChanging("SiteLevelName");
                _SiteLevelName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SiteLevelName");
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_Repeater_0_0", "Repeater")]
        public EntityCollection<Repeater> Repeater
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Repeater>("BELTEDEXModel.FK_Repeater_0_0", "Repeater");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Repeater>("BELTEDEXModel.FK_Repeater_0_0", "Repeater", value);
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="SvrSerialPortCnfg")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SvrSerialPortCnfg : EntityObject
    {
        public static SvrSerialPortCnfg CreateSvrSerialPortCnfg(global::System.String serialPortName, global::System.Int64 serialPortBaudRate, global::System.Int16 serialPortByteSize, global::System.String serialPortParity, global::System.Int16 serialPortStopBits, global::System.Int64 serialPortConnectMode)
        {
            SvrSerialPortCnfg svrSerialPortCnfg = new SvrSerialPortCnfg();
            svrSerialPortCnfg.SerialPortName = serialPortName;
            svrSerialPortCnfg.SerialPortBaudRate = serialPortBaudRate;
            svrSerialPortCnfg.SerialPortByteSize = serialPortByteSize;
            svrSerialPortCnfg.SerialPortParity = serialPortParity;
            svrSerialPortCnfg.SerialPortStopBits = serialPortStopBits;
            svrSerialPortCnfg.SerialPortConnectMode = serialPortConnectMode;
            return svrSerialPortCnfg;
        }

        private global::System.String _SerialPortName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SerialPortName
        {
            get
            {
                return _SerialPortName;
            }
            set
            {
                if (_SerialPortName != value)
                {
                    ReportPropertyChanging("SerialPortName");
                    _SerialPortName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("SerialPortName");
                }
            }
        }

        private global::System.Int64 _SerialPortBaudRate;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 SerialPortBaudRate
        {
            get
            {
                return _SerialPortBaudRate;
            }
            set
            {
                ReportPropertyChanging("SerialPortBaudRate");
                _SerialPortBaudRate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SerialPortBaudRate");
            }
        }

        private global::System.Int16 _SerialPortByteSize;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 SerialPortByteSize
        {
            get
            {
                return _SerialPortByteSize;
            }
            set
            {
                ReportPropertyChanging("SerialPortByteSize");
                _SerialPortByteSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SerialPortByteSize");
            }
        }

        private global::System.String _SerialPortParity;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SerialPortParity
        {
            get
            {
                return _SerialPortParity;
            }
            set
            {
                ReportPropertyChanging("SerialPortParity");
                _SerialPortParity = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SerialPortParity");
            }
        }

        private global::System.Int16 _SerialPortStopBits;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 SerialPortStopBits
        {
            get
            {
                return _SerialPortStopBits;
            }
            set
            {
                ReportPropertyChanging("SerialPortStopBits");
                _SerialPortStopBits = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SerialPortStopBits");
            }
        }

        private global::System.Int64 _SerialPortConnectMode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 SerialPortConnectMode
        {
            get
            {
                return _SerialPortConnectMode;
            }
            set
            {
                ReportPropertyChanging("SerialPortConnectMode");
                _SerialPortConnectMode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SerialPortConnectMode");
            }
        }

        private global::System.String _GsmModemPhone;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String GsmModemPhone
        {
            get
            {
                return _GsmModemPhone;
            }
            set
            {
                ReportPropertyChanging("GsmModemPhone");
                _GsmModemPhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("GsmModemPhone");
            }
        }

        private Nullable<global::System.Int16> _GsmModemMsgMode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> GsmModemMsgMode
        {
            get
            {
                return _GsmModemMsgMode;
            }
            set
            {
                ReportPropertyChanging("GsmModemMsgMode");
                _GsmModemMsgMode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GsmModemMsgMode");
            }
        }

        private Nullable<global::System.Boolean> _GsmModemIsInit;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> GsmModemIsInit
        {
            get
            {
                return _GsmModemIsInit;
            }
            set
            {
                ReportPropertyChanging("GsmModemIsInit");
                _GsmModemIsInit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GsmModemIsInit");
            }
        }

        private global::System.String _PstnDialPhone;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PstnDialPhone
        {
            get
            {
                return _PstnDialPhone;
            }
            set
            {
                ReportPropertyChanging("PstnDialPhone");
                _PstnDialPhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PstnDialPhone");
            }
        }

        private Nullable<global::System.Boolean> _IsAutoDial;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsAutoDial
        {
            get
            {
                return _IsAutoDial;
            }
            set
            {
                ReportPropertyChanging("IsAutoDial");
                _IsAutoDial = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsAutoDial");
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="SvrSystemCnfg")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SvrSystemCnfg : EntityObject
    {
        public static SvrSystemCnfg CreateSvrSystemCnfg(global::System.String cnfgName, global::System.String cnfgValue)
        {
            SvrSystemCnfg svrSystemCnfg = new SvrSystemCnfg();
            svrSystemCnfg.CnfgName = cnfgName;
            svrSystemCnfg.CnfgValue = cnfgValue;
            return svrSystemCnfg;
        }

        private global::System.String _CnfgName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CnfgName
        {
            get
            {
                return _CnfgName;
            }
            set
            {
                if (_CnfgName != value)
                {
                    ReportPropertyChanging("CnfgName");
                    _CnfgName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CnfgName");
                }
            }
        }

        private global::System.String _CnfgValue;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CnfgValue
        {
            get
            {
                return _CnfgValue;
            }
            set
            {
                ReportPropertyChanging("CnfgValue");
                _CnfgValue = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CnfgValue");
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="SvrUdpCnfg")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SvrUdpCnfg : EntityObject
    {
        public static SvrUdpCnfg CreateSvrUdpCnfg(global::System.String ipAddr, global::System.Int64 portNum)
        {
            SvrUdpCnfg svrUdpCnfg = new SvrUdpCnfg();
            svrUdpCnfg.IpAddr = ipAddr;
            svrUdpCnfg.PortNum = portNum;
            return svrUdpCnfg;
        }

        private global::System.String _IpAddr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String IpAddr
        {
            get
            {
                return _IpAddr;
            }
            set
            {
                if (_IpAddr != value)
                {
                    ReportPropertyChanging("IpAddr");
                    _IpAddr = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("IpAddr");
                }
            }
        }

        private global::System.Int64 _PortNum;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 PortNum
        {
            get
            {
                return _PortNum;
            }
            set
            {
                if (_PortNum != value)
                {
                    ReportPropertyChanging("PortNum");
                    _PortNum = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PortNum");
                }
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="sysdiagrams")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class sysdiagrams : EntityObject
    {
        public static sysdiagrams Createsysdiagrams(global::System.String name, global::System.Int64 principal_id, global::System.Int64 diagram_id)
        {
            sysdiagrams sysdiagram = new sysdiagrams();
            sysdiagram.name = name;
            sysdiagram.principal_id = principal_id;
            sysdiagram.diagram_id = diagram_id;
            return sysdiagram;
        }

        private global::System.String _name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String name
        {
            get
            {
                return _name;
            }
            set
            {
                ReportPropertyChanging("name");
                _name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("name");
            }
        }

        private global::System.Int64 _principal_id;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 principal_id
        {
            get
            {
                return _principal_id;
            }
            set
            {
                ReportPropertyChanging("principal_id");
                _principal_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("principal_id");
            }
        }

        private global::System.Int64 _diagram_id;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 diagram_id
        {
            get
            {
                return _diagram_id;
            }
            set
            {
                if (_diagram_id != value)
                {
                    ReportPropertyChanging("diagram_id");
                    _diagram_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("diagram_id");
                }
            }
        }

        private Nullable<global::System.Int64> _version;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> version
        {
            get
            {
                return _version;
            }
            set
            {
                ReportPropertyChanging("version");
                _version = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("version");
            }
        }
    
        private byte[] _definition;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public byte[] definition
        {
            get
            {
                return StructuralObject.GetValidValue(_definition);
            }
            set
            {
                ReportPropertyChanging("definition");
                _definition = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("definition");
            }
        }
    }
    
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="SysFunc")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SysFunc : EntityObject
    {
        public static SysFunc CreateSysFunc(global::System.String funcCode, global::System.String funcNameCH, global::System.String funcNameEN, global::System.String formCode)
        {
            SysFunc sysFunc = new SysFunc();
            sysFunc.FuncCode = funcCode;
            sysFunc.FuncNameCH = funcNameCH;
            sysFunc.FuncNameEN = funcNameEN;
            sysFunc.FormCode = formCode;
            return sysFunc;
        }

        private global::System.String _FuncCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FuncCode
        {
            get
            {
                return _FuncCode;
            }
            set
            {
                if (_FuncCode != value)
                {
                    ReportPropertyChanging("FuncCode");
                    _FuncCode = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("FuncCode");
                }
            }
        }

        private global::System.String _FuncNameCH;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FuncNameCH
        {
            get
            {
                return _FuncNameCH;
            }
            set
            {
                ReportPropertyChanging("FuncNameCH");
                _FuncNameCH = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FuncNameCH");
            }
        }

        private global::System.String _FuncNameEN;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FuncNameEN
        {
            get
            {
                return _FuncNameEN;
            }
            set
            {
                ReportPropertyChanging("FuncNameEN");
                _FuncNameEN = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FuncNameEN");
            }
        }

        private global::System.String _FormCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FormCode
        {
            get
            {
                return _FormCode;
            }
            set
            {
                ReportPropertyChanging("FormCode");
                _FormCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FormCode");
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_SysFunc_0_0", "FormCode")]
        public FormCode FormCode1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FormCode>("BELTEDEXModel.FK_SysFunc_0_0", "FormCode").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FormCode>("BELTEDEXModel.FK_SysFunc_0_0", "FormCode").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<FormCode> FormCode1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<FormCode>("BELTEDEXModel.FK_SysFunc_0_0", "FormCode");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<FormCode>("BELTEDEXModel.FK_SysFunc_0_0", "FormCode", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_UserGroupRight_1_0", "UserGroupRight")]
        public EntityCollection<UserGroupRight> UserGroupRight
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGroupRight>("BELTEDEXModel.FK_UserGroupRight_1_0", "UserGroupRight");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGroupRight>("BELTEDEXModel.FK_UserGroupRight_1_0", "UserGroupRight", value);
                }
            }
        }
    }

}
