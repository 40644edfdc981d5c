/*
 * Entity classes for an Entity Framework model; each derives from EntityObject so an ObjectContext
 * can track, query and save it. Every scalar setter wraps its assignment in ReportPropertyChanging
 * and ReportPropertyChanged, which is how the change tracker learns the old and new values, and
 * passes the value through StructuralObject.SetValidValue, which rejects null for every string
 * property here. Each static Create method builds a detached instance by running the required
 * setters one after another. Navigation properties return EntityReference and EntityCollection
 * objects owned by the RelationshipManager, so FormCode.ModuleCode1 and ModuleCode.FormCode are
 * two ends of one relationship. DataContract with IsReference lets these graphs, which contain
 * cycles, serialize without endless recursion.
 */
namespace BELTEDEX.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="FormCode")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class FormCode : EntityObject
    {
        /// <summary>
        /// Create a new FormCode object.
        /// </summary>
        /// <param name="formCode1">Initial value of the FormCode1 property.</param>
        /// <param name="formNameCH">Initial value of the FormNameCH property.</param>
        /// <param name="formNameEN">Initial value of the FormNameEN property.</param>
        /// <param name="moduleCode">Initial value of the ModuleCode property.</param>
        public static FormCode CreateFormCode(global::System.String formCode1, global::System.String formNameCH, global::System.String formNameEN, global::System.String moduleCode)
        {
            // Builds a detached FormCode through the public setters, so every rule in those
            // setters applies here too. A null name or module code throws when its setter calls
            // SetValidValue. A null formCode1 does not throw: the key field already starts as
            // null, so the key setter's equality check skips the assignment and the key simply
            // stays null. The new object is not attached to any context until the caller adds it.
            FormCode formCode = new FormCode();
            formCode.FormCode1 = formCode1;
            formCode.FormNameCH = formNameCH;
            formCode.FormNameEN = formNameEN;
            formCode.ModuleCode = moduleCode;
            return formCode;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FormCode1
        {
            get
            {
                // Returns the stored key string unchanged; the value is null only on an instance
                // whose key was never given a non-null value.
                return _FormCode1;
            }
            set
            {
                // The change is only reported when the value really differs, so assigning the
                // current key again raises no notification. The change tracker rejects key changes
                // on an entity it already tracks under a permanent key, so an equal reassignment
                // must not look like a change. With the field still null, a null assignment is
                // skipped entirely and never reaches the null check below.
                if (_FormCode1 != value)
                {
                    // The order is required. Changing must come before the field is written so the
                    // tracker can record the original value, and Changed must follow so it can
                    // read the new one. Calling only one of the pair, or calling them in the wrong
                    // order, breaks this protocol.
                    ReportPropertyChanging("FormCode1");
                    // The false argument marks the string as non-nullable, matching
                    // IsNullable=false on the attribute, so a null that passes the equality check
                    // throws here instead of being stored. Any other string, including an empty
                    // one, is stored as given.
                    _FormCode1 = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("FormCode1");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it is null until a non-null value is assigned.
        /// </summary>
        private global::System.String _FormCode1;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FormNameCH
        {
            // Plain read of the backing field, with no lazy work or conversion.
            get
            {
                return _FormNameCH;
            }
            set
            {
                // Unlike the key setter, this setter has no equality check, so every assignment is
                // reported to the tracker, even one that repeats the current name.
                ReportPropertyChanging("FormNameCH");
                // A null name throws here, after the changing notice has already been sent and
                // before the field is written, so the stored value stays as it was.
                _FormNameCH = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FormNameCH");
            }
        }
        private global::System.String _FormNameCH;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FormNameEN
        {
            get
            {
                return _FormNameEN;
            }
            set
            {
                // Same pattern as FormNameCH: the change is reported on every write, and a null
                // value throws before the field is replaced.
                ReportPropertyChanging("FormNameEN");
                _FormNameEN = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FormNameEN");
            }
        }
        private global::System.String _FormNameEN;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ModuleCode
        {
            get
            {
                return _ModuleCode;
            }
            set
            {
                // This string column and the ModuleCode1 navigation property are separate members.
                // No code in this class copies one into the other, so a caller that changes only
                // one of them should not expect the other to change.
                ReportPropertyChanging("ModuleCode");
                _ModuleCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ModuleCode");
            }
        }
        private global::System.String _ModuleCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_FormCode_0_0", "ModuleCode")]
        public ModuleCode ModuleCode1
        {
            // The XmlIgnore and SoapIgnore attributes keep this related object out of XML and SOAP
            // output, while DataMember keeps it in data-contract output, where IsReference handles
            // the cycle back through ModuleCode.FormCode.
            get
            {
                // The relationship name "BELTEDEXModel.FK_FormCode_0_0" and role "ModuleCode" must
                // match the model exactly. A mismatch compiles but fails at runtime. Value is null
                // when no related ModuleCode is attached, unless the context loads it on access.
                // Assigning null removes the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ModuleCode>("BELTEDEXModel.FK_FormCode_0_0", "ModuleCode").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ModuleCode>("BELTEDEXModel.FK_FormCode_0_0", "ModuleCode").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ModuleCode> ModuleCode1Reference
        {
            get
            {
                // Returns the reference object itself rather than the related entity, so callers
                // can check IsLoaded or call Load on it, or attach and detach the link. It uses
                // the same relationship and role strings as ModuleCode1, so both properties work
                // on one underlying reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ModuleCode>("BELTEDEXModel.FK_FormCode_0_0", "ModuleCode");
            }
            set
            {
                // A null value is ignored and the current reference stays in place. A non-null
                // value installs that reference object as this end of the relationship, which lets
                // a deserializer restore the link. Browsable(false) hides the property from
                // designer property grids.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ModuleCode>("BELTEDEXModel.FK_FormCode_0_0", "ModuleCode", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_SysFunc_0_0", "SysFunc")]
        public EntityCollection<SysFunc> SysFunc
        {
            get
            {
                // Returns the live collection for relationship FK_SysFunc_0_0, role SysFunc.
                // Adding or removing items changes the relationships that the context will save,
                // and nothing here loads the collection's contents.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SysFunc>("BELTEDEXModel.FK_SysFunc_0_0", "SysFunc");
            }
            set
            {
                // A null collection is ignored. A non-null one is installed as this end of the
                // relationship, the same setter pattern that ModuleCode1Reference uses.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SysFunc>("BELTEDEXModel.FK_SysFunc_0_0", "SysFunc", value);
                }
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="ModuleCode")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ModuleCode : EntityObject
    {
        /// <summary>
        /// Create a new ModuleCode object.
        /// </summary>
        /// <param name="moduleCode1">Initial value of the ModuleCode1 property.</param>
        /// <param name="moduleNameCH">Initial value of the ModuleNameCH property.</param>
        /// <param name="moduleNameEN">Initial value of the ModuleNameEN property.</param>
        public static ModuleCode CreateModuleCode(global::System.String moduleCode1, global::System.String moduleNameCH, global::System.String moduleNameEN)
        {
            // Builds a detached ModuleCode. A null moduleCode1 leaves the key null without an
            // error, because the key setter sees no change from the field's initial null. A null
            // name throws in its setter.
            ModuleCode moduleCode = new ModuleCode();
            moduleCode.ModuleCode1 = moduleCode1;
            moduleCode.ModuleNameCH = moduleNameCH;
            moduleCode.ModuleNameEN = moduleNameEN;
            return moduleCode;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ModuleCode1
        {
            get
            {
                // Returns the stored module key, which is the value that FormCode rows refer to
                // through FK_FormCode_0_0.
                return _ModuleCode1;
            }
            set
            {
                // Same equality guard as FormCode1: assigning the current key is not reported, and
                // the tracker would reject a real change to the key of a tracked entity.
                if (_ModuleCode1 != value)
                {
                    ReportPropertyChanging("ModuleCode1");
                    _ModuleCode1 = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ModuleCode1");
                }
            }
        }
        private global::System.String _ModuleCode1;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ModuleNameCH
        {
            get
            {
                return _ModuleNameCH;
            }
            set
            {
                // Reported on every assignment, without comparing old and new values. A null value
                // throws in SetValidValue below.
                ReportPropertyChanging("ModuleNameCH");
                _ModuleNameCH = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ModuleNameCH");
            }
        }
        private global::System.String _ModuleNameCH;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ModuleNameEN
        {
            get
            {
                return _ModuleNameEN;
            }
            set
            {
                // Same non-key pattern: the changing notice, then the null check and write, then
                // the changed notice.
                ReportPropertyChanging("ModuleNameEN");
                _ModuleNameEN = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ModuleNameEN");
            }
        }
        private global::System.String _ModuleNameEN;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_FormCode_0_0", "FormCode")]
        public EntityCollection<FormCode> FormCode
        {
            get
            {
                // This is the many side of FK_FormCode_0_0, with role FormCode, while
                // FormCode.ModuleCode1 is the single side. Adding a FormCode here and setting that
                // FormCode's ModuleCode1 to this object describe the same link, and the
                // RelationshipManager keeps both ends consistent.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FormCode>("BELTEDEXModel.FK_FormCode_0_0", "FormCode");
            }
            set
            {
                // A null collection leaves the existing one in place. A non-null one is installed
                // as the FormCode end of the relationship, for example when an object graph is
                // deserialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FormCode>("BELTEDEXModel.FK_FormCode_0_0", "FormCode", value);
                }
            }
        }
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="MonitorProtocol")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class MonitorProtocol : EntityObject
    {
        /// <summary>
        /// Create a new MonitorProtocol object.
        /// </summary>
        /// <param name="monitorProtocolCode">Initial value of the MonitorProtocolCode property.</param>
        /// <param name="monitorProtocolNameCH">Initial value of the MonitorProtocolNameCH property.</param>
        /// <param name="monitorProtocolNameEN">Initial value of the MonitorProtocolNameEN property.</param>
        public static MonitorProtocol CreateMonitorProtocol(global::System.Int16 monitorProtocolCode, global::System.String monitorProtocolNameCH, global::System.String monitorProtocolNameEN)
        {
            // Builds a detached MonitorProtocol. A code of 0 equals the key field's default, so
            // that assignment is skipped and raises no notification, although the stored key is
            // still 0. A null name throws in its setter.
            MonitorProtocol monitorProtocol = new MonitorProtocol();
            monitorProtocol.MonitorProtocolCode = monitorProtocolCode;
            monitorProtocol.MonitorProtocolNameCH = monitorProtocolNameCH;
            monitorProtocol.MonitorProtocolNameEN = monitorProtocolNameEN;
            return monitorProtocol;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 MonitorProtocolCode
        {
            get
            {
                // Returns the Int16 key; it defaults to 0 when it has never been set.
                return _MonitorProtocolCode;
            }
            set
            {
                // The equality guard keeps an unchanged key from being reported, which matters
                // once the context tracks the entity.
                if (_MonitorProtocolCode != value)
                {
                    ReportPropertyChanging("MonitorProtocolCode");
                    // This overload takes a value type and does no null check, so any Int16 from
                    // -32768 to 32767 is stored as given. The model does not check ranges for this
                    // code.
                    _MonitorProtocolCode = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MonitorProtocolCode");
                }
            }
        }
        private global::System.Int16 _MonitorProtocolCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MonitorProtocolNameCH
        {
            get
            {
                return _MonitorProtocolNameCH;
            }
            set
            {
                // The name setters in this class follow the same rules: the change is reported on
                // every write, and a null value throws.
                ReportPropertyChanging("MonitorProtocolNameCH");
                _MonitorProtocolNameCH = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MonitorProtocolNameCH");
            }
        }
        private global::System.String _MonitorProtocolNameCH;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MonitorProtocolNameEN
        {
            get
            {
                return _MonitorProtocolNameEN;
            }
            set
            {
                ReportPropertyChanging("MonitorProtocolNameEN");
                _MonitorProtocolNameEN = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MonitorProtocolNameEN");
            }
        }
        private global::System.String _MonitorProtocolNameEN;
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="OmcLog")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class OmcLog : EntityObject
    {
        /// <summary>
        /// Create a new OmcLog object.
        /// </summary>
        /// <param name="lID">Initial value of the LID property.</param>
        /// <param name="logTime">Initial value of the LogTime property.</param>
        /// <param name="sender">Initial value of the Sender property.</param>
        /// <param name="receiver">Initial value of the Receiver property.</param>
        /// <param name="logOrigin">Initial value of the LogOrigin property.</param>
        /// <param name="infoDirection">Initial value of the InfoDirection property.</param>
        /// <param name="infoContent">Initial value of the InfoContent property.</param>
        /// <param name="logType">Initial value of the LogType property.</param>
        /// <param name="infoType">Initial value of the InfoType property.</param>
        public static OmcLog CreateOmcLog(global::System.Int64 lID, global::System.DateTime logTime, global::System.String sender, global::System.String receiver, global::System.String logOrigin, global::System.Int16 infoDirection, global::System.String infoContent, global::System.Int16 logType, global::System.Int16 infoType)
        {
            // Builds a detached OmcLog with all nine required values. Every string argument must
            // be non-null or its setter throws, and the numeric and date arguments are stored
            // unchanged. Because LID starts at 0, passing 0 skips the key assignment without
            // changing the result.
            OmcLog omcLog = new OmcLog();
            omcLog.LID = lID;
            omcLog.LogTime = logTime;
            omcLog.Sender = sender;
            omcLog.Receiver = receiver;
            omcLog.LogOrigin = logOrigin;
            omcLog.InfoDirection = infoDirection;
            omcLog.InfoContent = infoContent;
            omcLog.LogType = logType;
            omcLog.InfoType = infoType;
            return omcLog;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 LID
        {
            get
            {
                // Returns the Int64 key, which is 0 until a different value is assigned.
                return _LID;
            }
            set
            {
                // Same key guard as the other entities: an equal value is neither reported nor
                // written.
                if (_LID != value)
                {
                    ReportPropertyChanging("LID");
                    _LID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LID");
                }
            }
        }
        private global::System.Int64 _LID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LogTime
        {
            get
            {
                return _LogTime;
            }
            set
            {
                // DateTime is a value type, so no null check applies. Whatever kind and precision
                // the caller passes is stored as given.
                ReportPropertyChanging("LogTime");
                _LogTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogTime");
            }
        }
        private global::System.DateTime _LogTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Sender
        {
            get
            {
                return _Sender;
            }
            set
            {
                ReportPropertyChanging("Sender");
                // The Sender, Receiver, LogOrigin and InfoContent setters all pass false, so each
                // rejects null. An empty string is accepted.
                _Sender = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Sender");
            }
        }
        private global::System.String _Sender;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Receiver
        {
            get
            {
                return _Receiver;
            }
            set
            {
                ReportPropertyChanging("Receiver");
                _Receiver = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Receiver");
            }
        }
        private global::System.String _Receiver;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LogOrigin
        {
            get
            {
                return _LogOrigin;
            }
            set
            {
                ReportPropertyChanging("LogOrigin");
                _LogOrigin = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LogOrigin");
            }
        }
        private global::System.String _LogOrigin;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 InfoDirection
        {
            get
            {
                return _InfoDirection;
            }
            set
            {
                ReportPropertyChanging("InfoDirection");
                // The Int16 code fields are stored without validation, so any Int16 value reaches
                // the database unchanged. These setters check no range or allowed set of values.
                _InfoDirection = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InfoDirection");
            }
        }
        private global::System.Int16 _InfoDirection;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String InfoContent
        {
            get
            {
                return _InfoContent;
            }
            set
            {
                ReportPropertyChanging("InfoContent");
                _InfoContent = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("InfoContent");
            }
        }
        private global::System.String _InfoContent;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 LogType
        {
            get
            {
                return _LogType;
            }
            set
            {
                ReportPropertyChanging("LogType");
                // Reported on every assignment, like the other non-key setters, and the value is
                // stored without a range check.
                _LogType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogType");
            }
        }
        private global::System.Int16 _LogType;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 InfoType
        {
            get
            {
                return _InfoType;
            }
            set
            {
                ReportPropertyChanging("InfoType");
                _InfoType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InfoType");
            }
        }
        private global::System.Int16 _InfoType;
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="Province")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Province : EntityObject
    {
        /// <summary>
        /// Create a new Province object.
        /// </summary>
        /// <param name="provinceCode">Initial value of the ProvinceCode property.</param>
        /// <param name="provinceNameCH">Initial value of the ProvinceNameCH property.</param>
        /// <param name="provinceNameEN">Initial value of the ProvinceNameEN property.</param>
        /// <param name="isMonitored">Initial value of the IsMonitored property.</param>
        public static Province CreateProvince(global::System.Int16 provinceCode, global::System.String provinceNameCH, global::System.String provinceNameEN, global::System.Boolean isMonitored)
        {
            // Builds a detached Province. A provinceCode of 0 matches the key field's default, so
            // that assignment is skipped, and isMonitored=false matches the Boolean default but is
            // still written and reported, because that setter has no equality guard.
            Province province = new Province();
            province.ProvinceCode = provinceCode;
            province.ProvinceNameCH = provinceNameCH;
            province.ProvinceNameEN = provinceNameEN;
            province.IsMonitored = isMonitored;
            return province;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 ProvinceCode
        {
            get
            {
                // Returns the Int16 province key, which defaults to 0.
                return _ProvinceCode;
            }
            set
            {
                // An unchanged key is neither reported nor rewritten, so the tracker never sees a
                // false key change.
                if (_ProvinceCode != value)
                {
                    ReportPropertyChanging("ProvinceCode");
                    _ProvinceCode = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProvinceCode");
                }
            }
        }
        private global::System.Int16 _ProvinceCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ProvinceNameCH
        {
            get
            {
                return _ProvinceNameCH;
            }
            set
            {
                // Null throws here, after the changing notice and before the write, so the stored
                // name stays as it was.
                ReportPropertyChanging("ProvinceNameCH");
                _ProvinceNameCH = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ProvinceNameCH");
            }
        }
        private global::System.String _ProvinceNameCH;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ProvinceNameEN
        {
            get
            {
                return _ProvinceNameEN;
            }
            set
            {
                ReportPropertyChanging("ProvinceNameEN");
                _ProvinceNameEN = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ProvinceNameEN");
            }
        }
        private global::System.String _ProvinceNameEN;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsMonitored
        {
            get
            {
                // Returns the stored flag, which is false until it is set.
                return _IsMonitored;
            }
            set
            {
                // Every assignment is reported, including one that repeats the current true or
                // false value.
                ReportPropertyChanging("IsMonitored");
                _IsMonitored = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsMonitored");
            }
        }
        private global::System.Boolean _IsMonitored;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_City_0_0", "City")]
        public EntityCollection<City> City
        {
            get
            {
                // The same relationship-name rule applies: "BELTEDEXModel.FK_City_0_0" and role
                // "City" must match the model. The collection is empty until cities are added or
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<City>("BELTEDEXModel.FK_City_0_0", "City");
            }
            set
            {
                // A null collection is ignored, leaving the current City collection in place. A
                // non-null one is installed as the City end of FK_City_0_0.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<City>("BELTEDEXModel.FK_City_0_0", "City", value);
                }
            }
        }
    }
}
