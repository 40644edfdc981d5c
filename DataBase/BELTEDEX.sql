-- BELTEDEX database: the 29 tables of the EF4 model (003_BELTEDEXModel) and the seed rows the program needs.
-- Built into DataBase/BELTEDEX.db by stubs/SQLiteLinqPatch (makedb) at build time.
-- Column types read back as the model's CLR types: smallint Int16, integer Int64, bit Boolean,
-- nvarchar String, datetime DateTime (ISO text), decimal Decimal, real Double, blob Byte[].

CREATE TABLE "City" (
    "CityCode" smallint NOT NULL,
    "CityNameCH" nvarchar NOT NULL,
    "CityNameEN" nvarchar NOT NULL,
    "ProvinceCode" smallint NOT NULL,
    "IsMonitored" bit NOT NULL,
    PRIMARY KEY ("CityCode"),
    FOREIGN KEY ("ProvinceCode") REFERENCES "Province" ("ProvinceCode")
);
CREATE TABLE "CommMode" (
    "CommModeCode" smallint NOT NULL,
    "CommModeNameCH" nvarchar NOT NULL,
    "CommModeNameEN" nvarchar NOT NULL,
    PRIMARY KEY ("CommModeCode")
);
CREATE TABLE "County" (
    "CountyCode" smallint NOT NULL,
    "CountyNameCH" nvarchar NOT NULL,
    "CountyNameEN" nvarchar NOT NULL,
    "CityCode" smallint NOT NULL,
    "IsMonitored" bit NOT NULL,
    PRIMARY KEY ("CountyCode"),
    FOREIGN KEY ("CityCode") REFERENCES "City" ("CityCode")
);
CREATE TABLE "Dept" (
    "DeptCode" nvarchar NOT NULL,
    "UpperDeptCode" nvarchar NOT NULL,
    "DeptNameCH" nvarchar NOT NULL,
    "DeptNameEN" nvarchar NOT NULL,
    "DeptDesc" nvarchar,
    "DeptLevel" integer NOT NULL,
    PRIMARY KEY ("DeptCode")
);
CREATE TABLE "Doctor" (
    "ID" integer NOT NULL,
    "DoctorNameCN" nvarchar NOT NULL,
    "DoctorNameEN" nvarchar,
    PRIMARY KEY ("ID")
);
CREATE TABLE "EquipManufacturer" (
    "EquipManufacturerCode" smallint NOT NULL,
    "EquipManufacturerNameCH" nvarchar NOT NULL,
    "EquipManufacturerNameEN" nvarchar NOT NULL,
    "CorpType" nvarchar,
    "CreateDate" datetime,
    "Address" nvarchar,
    "CorpDelegate" nvarchar,
    "HomePage" nvarchar,
    "Phone" nvarchar,
    "Fax" nvarchar,
    "Remark" nvarchar,
    PRIMARY KEY ("EquipManufacturerCode")
);
CREATE TABLE "EquipModel" (
    "EquipModel" nvarchar NOT NULL,
    "EquipManufacturerCode" smallint NOT NULL,
    "Remark" nvarchar,
    PRIMARY KEY ("EquipModel", "EquipManufacturerCode")
);
CREATE TABLE "EquipParam" (
    "MonitorProtocolCode" smallint NOT NULL,
    "EquipParamCode" nvarchar NOT NULL,
    "EquipParamNameCH" nvarchar NOT NULL,
    "EquipParamNameEN" nvarchar NOT NULL,
    "EquipParamDataType" nvarchar NOT NULL,
    "EquipParamDataSize" smallint NOT NULL,
    "EquipParamTypeCode" smallint NOT NULL,
    "TransRate" integer,
    "MeasureUnit" nvarchar,
    "MinThreshold" real,
    "MaxThreshold" real,
    "ReadOnly" bit NOT NULL,
    "PollFlag" bit NOT NULL,
    "ShowFlag" bit NOT NULL,
    PRIMARY KEY ("MonitorProtocolCode", "EquipParamCode"),
    FOREIGN KEY ("EquipParamTypeCode") REFERENCES "EquipParamType" ("EquipParamTypeCode")
);
CREATE TABLE "EquipParamType" (
    "EquipParamTypeCode" smallint NOT NULL,
    "EquipParamTypeNameCH" nvarchar NOT NULL,
    "EquipParamTypeNameEN" nvarchar NOT NULL,
    PRIMARY KEY ("EquipParamTypeCode")
);
CREATE TABLE "EquipSort" (
    "EquipSortCode" smallint NOT NULL,
    "EquipSortNameCH" nvarchar NOT NULL,
    "EquipSortNameEN" nvarchar NOT NULL,
    PRIMARY KEY ("EquipSortCode")
);
CREATE TABLE "FormCode" (
    "FormCode" nvarchar NOT NULL,
    "FormNameCH" nvarchar NOT NULL,
    "FormNameEN" nvarchar NOT NULL,
    "ModuleCode" nvarchar NOT NULL,
    PRIMARY KEY ("FormCode"),
    FOREIGN KEY ("ModuleCode") REFERENCES "ModuleCode" ("ModuleCode")
);
CREATE TABLE "ModuleCode" (
    "ModuleCode" nvarchar NOT NULL,
    "ModuleNameCH" nvarchar NOT NULL,
    "ModuleNameEN" nvarchar NOT NULL,
    PRIMARY KEY ("ModuleCode")
);
CREATE TABLE "MonitorProtocol" (
    "MonitorProtocolCode" smallint NOT NULL,
    "MonitorProtocolNameCH" nvarchar NOT NULL,
    "MonitorProtocolNameEN" nvarchar NOT NULL,
    PRIMARY KEY ("MonitorProtocolCode")
);
CREATE TABLE "OmcLog" (
    "LID" integer NOT NULL,
    "LogTime" datetime NOT NULL,
    "Sender" nvarchar NOT NULL,
    "Receiver" nvarchar NOT NULL,
    "LogOrigin" nvarchar NOT NULL,
    "InfoDirection" smallint NOT NULL,
    "InfoContent" nvarchar NOT NULL,
    "LogType" smallint NOT NULL,
    "InfoType" smallint NOT NULL,
    PRIMARY KEY ("LID")
);
CREATE TABLE "Province" (
    "ProvinceCode" smallint NOT NULL,
    "ProvinceNameCH" nvarchar NOT NULL,
    "ProvinceNameEN" nvarchar NOT NULL,
    "IsMonitored" bit NOT NULL,
    PRIMARY KEY ("ProvinceCode")
);
CREATE TABLE "Repeater" (
    "RepeaterCode" nvarchar NOT NULL,
    "RepeaterNameCH" nvarchar NOT NULL,
    "RepeaterNameEN" nvarchar NOT NULL,
    "EquipManufacturerCode" smallint,
    "MonitorProtocolCode" smallint NOT NULL,
    "EquipSortCode" smallint,
    "EquipModel" nvarchar,
    "ManufactureDate" datetime,
    "SiteNumber" integer NOT NULL,
    "EquipNumber" smallint NOT NULL,
    "LinkStatus" integer NOT NULL,
    "ContinuousDisconnectNum" integer NOT NULL,
    "IndoorOutdoor" smallint,
    "ProvinceCode" smallint,
    "CityCode" smallint,
    "CountyCode" smallint,
    "InstallLocation" nvarchar,
    "Longitude" decimal NOT NULL,
    "Latitude" decimal NOT NULL,
    "InstallDate" datetime,
    "CommModeCode" smallint,
    "TimeoutSeconds" smallint,
    "TimeoutTimes" smallint,
    "SerialPortName" nvarchar,
    "EquipPhone" nvarchar,
    "EquipIP" nvarchar,
    "EquipPort" integer,
    "SiteLevelCode" smallint,
    "SiteDesc" nvarchar,
    "AntennaHeight" real,
    "BtsID" nvarchar,
    "OwnerName" nvarchar,
    "OwnerPhone" nvarchar,
    "IsForwardTransmit" bit NOT NULL,
    "IsSmsForwardTransmit" bit NOT NULL,
    "IsEmailForwardTransmit" bit NOT NULL,
    "ModemSerialPortName" nvarchar,
    "EquipAdminName1" nvarchar,
    "EquipAdminMobile1" nvarchar,
    "EquipAdminEmail1" nvarchar,
    "EquipAdminName2" nvarchar,
    "EquipAdminMobile2" nvarchar,
    "EquipAdminEmail2" nvarchar,
    "EquipAdminName3" nvarchar,
    "EquipAdminMobile3" nvarchar,
    "EquipAdminEmail3" nvarchar,
    "EquipAdminName4" nvarchar,
    "EquipAdminMobile4" nvarchar,
    "EquipAdminEmail4" nvarchar,
    "EquipAdminName5" nvarchar,
    "EquipAdminMobile5" nvarchar,
    "EquipAdminEmail5" nvarchar,
    "SiteNameAbbreviation" nvarchar,
    "IDAbbreviation" nvarchar,
    "IsBeyond" bit NOT NULL,
    PRIMARY KEY ("RepeaterCode"),
    FOREIGN KEY ("SiteLevelCode") REFERENCES "SiteLevel" ("SiteLevelCode")
);
CREATE TABLE "RepeaterParam" (
    "RepeaterCode" nvarchar NOT NULL,
    "EquipParamCode" nvarchar NOT NULL,
    "CurrentValue" nvarchar,
    "SetValue" nvarchar,
    "AlarmLevel" smallint,
    "AlarmEnable" bit,
    "UpdateTime" datetime,
    "OperateOption" bit,
    "DefaultValue" nvarchar,
    "RptParamOID" nvarchar,
    PRIMARY KEY ("RepeaterCode", "EquipParamCode"),
    FOREIGN KEY ("RepeaterCode") REFERENCES "Repeater" ("RepeaterCode")
);
CREATE TABLE "ReportType" (
    "ReportTypeCode" smallint NOT NULL,
    "ReportTypeNameCH" nvarchar,
    "ReportTypeNameEN" nvarchar,
    PRIMARY KEY ("ReportTypeCode")
);
CREATE TABLE "SiteLevel" (
    "SiteLevelCode" smallint NOT NULL,
    "SiteLevelName" nvarchar NOT NULL,
    PRIMARY KEY ("SiteLevelCode")
);
CREATE TABLE "SvrSerialPortCnfg" (
    "SerialPortName" nvarchar NOT NULL,
    "SerialPortBaudRate" integer NOT NULL,
    "SerialPortByteSize" smallint NOT NULL,
    "SerialPortParity" nvarchar NOT NULL,
    "SerialPortStopBits" smallint NOT NULL,
    "SerialPortConnectMode" integer NOT NULL,
    "GsmModemPhone" nvarchar,
    "GsmModemMsgMode" smallint,
    "GsmModemIsInit" bit,
    "PstnDialPhone" nvarchar,
    "IsAutoDial" bit,
    PRIMARY KEY ("SerialPortName")
);
CREATE TABLE "SvrSystemCnfg" (
    "CnfgName" nvarchar NOT NULL,
    "CnfgValue" nvarchar NOT NULL,
    PRIMARY KEY ("CnfgName")
);
CREATE TABLE "SvrUdpCnfg" (
    "IpAddr" nvarchar NOT NULL,
    "PortNum" integer NOT NULL,
    PRIMARY KEY ("IpAddr", "PortNum")
);
CREATE TABLE "sysdiagrams" (
    "name" nvarchar NOT NULL,
    "principal_id" integer NOT NULL,
    "diagram_id" integer NOT NULL,
    "version" integer,
    "definition" blob,
    PRIMARY KEY ("diagram_id")
);
CREATE TABLE "SysFunc" (
    "FuncCode" nvarchar NOT NULL,
    "FuncNameCH" nvarchar NOT NULL,
    "FuncNameEN" nvarchar NOT NULL,
    "FormCode" nvarchar NOT NULL,
    PRIMARY KEY ("FuncCode"),
    FOREIGN KEY ("FormCode") REFERENCES "FormCode" ("FormCode")
);
CREATE TABLE "TestResultHistory" (
    "ID" integer NOT NULL,
    "RepeaterCode" nvarchar NOT NULL,
    "MonitorProtocolCode" smallint NOT NULL,
    "SourceData" nvarchar,
    "OperateTime" datetime,
    "DetectionTime" datetime,
    "TestRsultNameCH" nvarchar NOT NULL,
    "TestRsultNameEN" nvarchar,
    "ResultDescription" nvarchar,
    "ClinicalSymptom" nvarchar,
    "DiagnosticOpinion" nvarchar,
    "Doctor" nvarchar,
    "SerialNember" nvarchar NOT NULL,
    PRIMARY KEY ("ID")
);
CREATE TABLE "User" (
    "UserCode" nvarchar NOT NULL,
    "UserNameCH" nvarchar NOT NULL,
    "UserNameEN" nvarchar NOT NULL,
    "UserDesc" nvarchar,
    "UserPassword" nvarchar,
    "DeptCode" nvarchar NOT NULL,
    "IsUnavailable" bit NOT NULL,
    "IsLogined" bit NOT NULL,
    "LoginAddress" nvarchar,
    PRIMARY KEY ("UserCode"),
    FOREIGN KEY ("DeptCode") REFERENCES "Dept" ("DeptCode")
);
CREATE TABLE "UserAndGroup" (
    "ID" integer NOT NULL,
    "UserCode" nvarchar,
    "UserGroupCode" nvarchar,
    PRIMARY KEY ("ID"),
    FOREIGN KEY ("UserGroupCode") REFERENCES "UserGroup" ("UserGroupCode"),
    FOREIGN KEY ("UserCode") REFERENCES "User" ("UserCode")
);
CREATE TABLE "UserGroup" (
    "UserGroupCode" nvarchar NOT NULL,
    "UserGroupNameCH" nvarchar NOT NULL,
    "UserGroupNameEN" nvarchar NOT NULL,
    "UserGroupDesc" nvarchar,
    PRIMARY KEY ("UserGroupCode")
);
CREATE TABLE "UserGroupRight" (
    "UserGroupCode" nvarchar NOT NULL,
    "FuncCode" nvarchar NOT NULL,
    "HasRight" bit NOT NULL,
    PRIMARY KEY ("UserGroupCode", "FuncCode"),
    FOREIGN KEY ("UserGroupCode") REFERENCES "UserGroup" ("UserGroupCode"),
    FOREIGN KEY ("FuncCode") REFERENCES "SysFunc" ("FuncCode")
);

-- 通讯方式 (EnumCommModeCode): 0 串口, 1 以太网
INSERT INTO "CommMode" VALUES (0, '串口', 'Serial port');
INSERT INTO "CommMode" VALUES (1, '以太网', 'Ethernet');
-- 监控协议: the codes are the NetworkProtocolType values
INSERT INTO "MonitorProtocol" VALUES (0, 'AP_SingleChannelUploadLISProtocol', 'AP_SingleChannelUploadLISProtocol');
INSERT INTO "MonitorProtocol" VALUES (1, 'AP_Nordatix', 'AP_Nordatix');
-- 设备类型 (EnumEquipSort): 0 is the analyzer that RepeaterService.AddByDefault stores
INSERT INTO "EquipSort" VALUES (0, '分析仪', 'Analyzer');
INSERT INTO "EquipSort" VALUES (1, 'HV_FIA3000Plus', 'HV_FIA3000Plus');
INSERT INTO "EquipSort" VALUES (2, 'HV_FIA3000', 'HV_FIA3000');
INSERT INTO "EquipSort" VALUES (3, 'HV_COA7000', 'HV_COA7000');
INSERT INTO "EquipSort" VALUES (4, '流水线', 'Assembly line');
INSERT INTO "EquipSort" VALUES (5, '队列管理器', 'Queue manager');
-- 设备厂家: 0 is the manufacturer that RepeaterService.AddByDefault stores
INSERT INTO "EquipManufacturer" ("EquipManufacturerCode", "EquipManufacturerNameCH", "EquipManufacturerNameEN") VALUES (0, '默认厂家', 'Default');
