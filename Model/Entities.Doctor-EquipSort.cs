#pragma warning disable 1591

namespace BELTEDEX.Model
{
    #region 实体
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="Doctor")]
    public partial class Doctor : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建一个新的 Doctor 对象。
        /// </summary>
        /// <param name="id">ID 属性的初始值。</param>
        /// <param name="doctorNameCN">DoctorNameCN 属性的初始值。</param>
        public static Doctor CreateDoctor(long id, string doctorNameCN)
        {
            // The factory builds the entity through its public setters rather than its fields.
            // Change notification and the partial hooks therefore fire even during construction,
            // and a null doctorNameCN is rejected by the non-null check in DoctorNameCN.
            // DoctorNameEN is nullable and is not a parameter, so it stays null until a caller
            // assigns it.
            Doctor doctor = new Doctor();
            // The key setter does nothing when the value equals the field, and a new Doctor's _ID
            // is 0. CreateDoctor(0, "x") therefore skips the whole setter body: no hook runs and
            // no change is reported, yet ID still reads 0, as requested.
            doctor.ID = id;
            doctor.DoctorNameCN = doctorNameCN;
            // The returned object belongs to no context and its EntityState is Detached. It is
            // inserted only after a caller adds it to a context and saves.
            return doctor;
        }

        #endregion
        #region 基元属性
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ID
        {
            // Reads return the backing field directly. They never load data, raise events or run
            // hooks.
            get
            {
                return _ID;
            }
            set
            {
                // Only key setters carry this equality check. It makes assigning the current key a
                // no-op. This matters because the change tracker refuses a reported change to the
                // key of an entity it tracks in any state other than Added.
                if (_ID != value)
                {
                    // The Changing hook and ReportPropertyChanging run while _ID still holds the
                    // old value, so listeners and the state manager can see the original.
                    // ReportPropertyChanged runs after the assignment, so they read the new value.
                    // If no part of this partial class implements the hooks, the compiler drops
                    // these calls.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // A long has no null to reject, so SetValidValue returns the value as given.
                    // Using it anyway keeps every setter in one shape.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private long _ID;
        /// <summary>
        /// These are partial method declarations that another part of the class may implement to
        /// validate or react to a change. They return void, so a Changing hook can veto a value
        /// only by throwing, before ReportPropertyChanging runs and before the field changes.
        /// </summary>
        partial void OnIDChanging(long value);
        partial void OnIDChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DoctorNameCN
        {
            get
            {
                return _DoctorNameCN;
            }
            set
            {
                // Non-key setters have no equality check. Assigning the same name again still runs
                // both hooks and both Report calls, so on a tracked entity the property can be
                // marked modified even though its text did not change.
                OnDoctorNameCNChanging(value);
                ReportPropertyChanging("DoctorNameCN");
                // The false argument declares the value non-nullable: SetValidValue throws a
                // ConstraintException for null. Because the throw comes after
                // ReportPropertyChanging, the field keeps its old value. Only null is rejected;
                // length and content are not checked here.
                _DoctorNameCN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DoctorNameCN");
                OnDoctorNameCNChanged();
            }
        }
        private string _DoctorNameCN;
        partial void OnDoctorNameCNChanging(string value);
        partial void OnDoctorNameCNChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DoctorNameEN
        {
            get
            {
                return _DoctorNameEN;
            }
            set
            {
                OnDoctorNameENChanging(value);
                ReportPropertyChanging("DoctorNameEN");
                // The true argument lets DoctorNameEN hold null, so assigning null clears it. Any
                // string is stored as given.
                _DoctorNameEN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DoctorNameEN");
                OnDoctorNameENChanged();
            }
        }
        private string _DoctorNameEN;
        partial void OnDoctorNameENChanging(string value);
        partial void OnDoctorNameENChanged();
    
        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="EquipManufacturer")]
    public partial class EquipManufacturer : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建一个新的 EquipManufacturer 对象。
        /// </summary>
        /// <param name="equipManufacturerCode">EquipManufacturerCode 属性的初始值。</param>
        /// <param name="equipManufacturerNameCH">EquipManufacturerNameCH 属性的初始值。</param>
        /// <param name="equipManufacturerNameEN">EquipManufacturerNameEN 属性的初始值。</param>
        public static EquipManufacturer CreateEquipManufacturer(short equipManufacturerCode, string equipManufacturerNameCH, string equipManufacturerNameEN)
        {
            // Only the three non-nullable properties are parameters. CorpType, CreateDate,
            // Address, CorpDelegate, HomePage, Phone, Fax and Remark stay null until set. Both
            // names pass through non-nullable setters, so a null name in either language throws
            // before the instance is returned.
            EquipManufacturer equipManufacturer = new EquipManufacturer();
            // The code is a 16-bit short. A caller holding an int must cast, and only values from
            // -32768 to 32767 fit.
            equipManufacturer.EquipManufacturerCode = equipManufacturerCode;
            equipManufacturer.EquipManufacturerNameCH = equipManufacturerNameCH;
            equipManufacturer.EquipManufacturerNameEN = equipManufacturerNameEN;
            return equipManufacturer;
        }

        #endregion
        #region 基元属性
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short EquipManufacturerCode
        {
            get
            {
                return _EquipManufacturerCode;
            }
            set
            {
                // With the code at 5, for example, assigning 5 ends here at once. Assigning 6 runs
                // all five steps and leaves the field at 6.
                if (_EquipManufacturerCode != value)
                {
                    OnEquipManufacturerCodeChanging(value);
                    ReportPropertyChanging("EquipManufacturerCode");
                    _EquipManufacturerCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EquipManufacturerCode");
                    OnEquipManufacturerCodeChanged();
                }
            }
        }
        private short _EquipManufacturerCode;
        partial void OnEquipManufacturerCodeChanging(short value);
        partial void OnEquipManufacturerCodeChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipManufacturerNameCH
        {
            get
            {
                return _EquipManufacturerNameCH;
            }
            set
            {
                OnEquipManufacturerNameCHChanging(value);
                ReportPropertyChanging("EquipManufacturerNameCH");
                _EquipManufacturerNameCH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EquipManufacturerNameCH");
                OnEquipManufacturerNameCHChanged();
            }
        }
        private string _EquipManufacturerNameCH;
        partial void OnEquipManufacturerNameCHChanging(string value);
        partial void OnEquipManufacturerNameCHChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipManufacturerNameEN
        {
            get
            {
                return _EquipManufacturerNameEN;
            }
            set
            {
                OnEquipManufacturerNameENChanging(value);
                ReportPropertyChanging("EquipManufacturerNameEN");
                // Unlike Doctor.DoctorNameEN, this English name is required. The false argument
                // makes SetValidValue reject null, so a manufacturer needs both names before the
                // factory can return it.
                _EquipManufacturerNameEN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EquipManufacturerNameEN");
                OnEquipManufacturerNameENChanged();
            }
        }
        private string _EquipManufacturerNameEN;
        partial void OnEquipManufacturerNameENChanging(string value);
        partial void OnEquipManufacturerNameENChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CorpType
        {
            get
            {
                return _CorpType;
            }
            set
            {
                OnCorpTypeChanging(value);
                ReportPropertyChanging("CorpType");
                // CorpType is nullable free text. The setter checks no list of allowed values.
                _CorpType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CorpType");
                OnCorpTypeChanged();
            }
        }
        private string _CorpType;
        partial void OnCorpTypeChanging(string value);
        partial void OnCorpTypeChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                // For a nullable DateTime, SetValidValue accepts null and passes the value through
                // unchanged. No default date is filled in here, so a manufacturer made by the
                // factory has a null CreateDate until one is assigned.
                _CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _CreateDate;
        partial void OnCreateDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnCreateDateChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                OnAddressChanging(value);
                ReportPropertyChanging("Address");
                // Address accepts any string or null. Its setter, like the other nullable text
                // setters in this class, checks nothing beyond the nullability flag.
                _Address = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address");
                OnAddressChanged();
            }
        }
        private string _Address;
        partial void OnAddressChanging(string value);
        partial void OnAddressChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CorpDelegate
        {
            get
            {
                return _CorpDelegate;
            }
            set
            {
                OnCorpDelegateChanging(value);
                ReportPropertyChanging("CorpDelegate");
                _CorpDelegate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CorpDelegate");
                OnCorpDelegateChanged();
            }
        }
        private string _CorpDelegate;
        partial void OnCorpDelegateChanging(string value);
        partial void OnCorpDelegateChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string HomePage
        {
            get
            {
                return _HomePage;
            }
            set
            {
                OnHomePageChanging(value);
                ReportPropertyChanging("HomePage");
                // HomePage is stored as plain text, and no URL format is enforced.
                _HomePage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HomePage");
                OnHomePageChanged();
            }
        }
        private string _HomePage;
        partial void OnHomePageChanging(string value);
        partial void OnHomePageChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                OnPhoneChanging(value);
                ReportPropertyChanging("Phone");
                // Phone, and Fax below it, take any string or null. No digit or length check is
                // made.
                _Phone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Phone");
                OnPhoneChanged();
            }
        }
        private string _Phone;
        partial void OnPhoneChanging(string value);
        partial void OnPhoneChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Fax
        {
            get
            {
                return _Fax;
            }
            set
            {
                OnFaxChanging(value);
                ReportPropertyChanging("Fax");
                _Fax = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Fax");
                OnFaxChanged();
            }
        }
        private string _Fax;
        partial void OnFaxChanging(string value);
        partial void OnFaxChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                OnRemarkChanging(value);
                ReportPropertyChanging("Remark");
                // Remark is optional. Because it has no equality check, assigning the same note
                // twice still reports a change.
                _Remark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
                OnRemarkChanged();
            }
        }
        private string _Remark;
        partial void OnRemarkChanging(string value);
        partial void OnRemarkChanged();
    
        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="EquipModel")]
    public partial class EquipModel : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建一个新的 EquipModel 对象。
        /// </summary>
        /// <param name="equipModel1">EquipModel1 属性的初始值。</param>
        /// <param name="equipManufacturerCode">EquipManufacturerCode 属性的初始值。</param>
        public static EquipModel CreateEquipModel(string equipModel1, short equipManufacturerCode)
        {
            // EquipModel has a composite key made of EquipModel1 and EquipManufacturerCode, and
            // the factory sets both parts. For example, ("A1", 3) and ("A1", 4) are two distinct
            // models. This class declares no navigation property for the manufacturer code; it is
            // a plain short.
            EquipModel equipModel = new EquipModel();
            equipModel.EquipModel1 = equipModel1;
            equipModel.EquipManufacturerCode = equipManufacturerCode;
            return equipModel;
        }

        #endregion
        #region 基元属性
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipModel1
        {
            get
            {
                return _EquipModel1;
            }
            set
            {
                // String keys are compared with the string != operator, which compares content
                // ordinally and case-sensitively. A new string instance with the same characters
                // is ignored, but "a1" replacing "A1" counts as a change and is reported.
                if (_EquipModel1 != value)
                {
                    OnEquipModel1Changing(value);
                    ReportPropertyChanging("EquipModel1");
                    // This line is reached only when the new text differs from the current text.
                    // The false argument makes SetValidValue throw for null, so a key that already
                    // holds text cannot be changed to null.
                    _EquipModel1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EquipModel1");
                    OnEquipModel1Changed();
                }
            }
        }
        private string _EquipModel1;
        partial void OnEquipModel1Changing(string value);
        partial void OnEquipModel1Changed();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short EquipManufacturerCode
        {
            get
            {
                return _EquipManufacturerCode;
            }
            set
            {
                if (_EquipManufacturerCode != value)
                {
                    // The second key part has its own check. Changing only the manufacturer code
                    // of a model reports one key change and leaves EquipModel1 untouched.
                    OnEquipManufacturerCodeChanging(value);
                    ReportPropertyChanging("EquipManufacturerCode");
                    _EquipManufacturerCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EquipManufacturerCode");
                    OnEquipManufacturerCodeChanged();
                }
            }
        }
        private short _EquipManufacturerCode;
        partial void OnEquipManufacturerCodeChanging(short value);
        partial void OnEquipManufacturerCodeChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                OnRemarkChanging(value);
                ReportPropertyChanging("Remark");
                // Remark is optional, so null is stored as given.
                _Remark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
                OnRemarkChanged();
            }
        }
        private string _Remark;
        partial void OnRemarkChanging(string value);
        partial void OnRemarkChanged();
    
        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="EquipParam")]
    public partial class EquipParam : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建一个新的 EquipParam 对象。
        /// </summary>
        /// <param name="monitorProtocolCode">MonitorProtocolCode 属性的初始值。</param>
        /// <param name="equipParamCode">EquipParamCode 属性的初始值。</param>
        /// <param name="equipParamNameCH">EquipParamNameCH 属性的初始值。</param>
        /// <param name="equipParamNameEN">EquipParamNameEN 属性的初始值。</param>
        /// <param name="equipParamDataType">EquipParamDataType 属性的初始值。</param>
        /// <param name="equipParamDataSize">EquipParamDataSize 属性的初始值。</param>
        /// <param name="equipParamTypeCode">EquipParamTypeCode 属性的初始值。</param>
        /// <param name="readOnly">ReadOnly 属性的初始值。</param>
        /// <param name="pollFlag">PollFlag 属性的初始值。</param>
        /// <param name="showFlag">ShowFlag 属性的初始值。</param>
        public static EquipParam CreateEquipParam(short monitorProtocolCode, string equipParamCode, string equipParamNameCH, string equipParamNameEN, string equipParamDataType, short equipParamDataSize, short equipParamTypeCode, bool readOnly, bool pollFlag, bool showFlag)
        {
            // The ten parameters cover every non-nullable scalar, including the three bool flags.
            // TransRate, MeasureUnit, MinThreshold and MaxThreshold are nullable and stay null.
            // The EquipParamType navigation is not set; the factory fills only scalars.
            EquipParam equipParam = new EquipParam();
            // MonitorProtocolCode and EquipParamCode together form the key. The same
            // EquipParamCode may appear under two protocol codes, for example (1, "P") and (2,
            // "P"), and still identify two different parameters.
            equipParam.MonitorProtocolCode = monitorProtocolCode;
            equipParam.EquipParamCode = equipParamCode;
            equipParam.EquipParamNameCH = equipParamNameCH;
            equipParam.EquipParamNameEN = equipParamNameEN;
            equipParam.EquipParamDataType = equipParamDataType;
            equipParam.EquipParamDataSize = equipParamDataSize;
            equipParam.EquipParamTypeCode = equipParamTypeCode;
            equipParam.ReadOnly = readOnly;
            equipParam.PollFlag = pollFlag;
            equipParam.ShowFlag = showFlag;
            return equipParam;
        }

        #endregion
        #region 基元属性
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short MonitorProtocolCode
        {
            get
            {
                return _MonitorProtocolCode;
            }
            set
            {
                if (_MonitorProtocolCode != value)
                {
                    OnMonitorProtocolCodeChanging(value);
                    ReportPropertyChanging("MonitorProtocolCode");
                    _MonitorProtocolCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MonitorProtocolCode");
                    OnMonitorProtocolCodeChanged();
                }
            }
        }
        private short _MonitorProtocolCode;
        partial void OnMonitorProtocolCodeChanging(short value);
        partial void OnMonitorProtocolCodeChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipParamCode
        {
            get
            {
                return _EquipParamCode;
            }
            set
            {
                if (_EquipParamCode != value)
                {
                    // Like EquipModel1, this string key compares by content, so assigning an equal
                    // string does nothing. A null is rejected only when it replaces existing text.
                    OnEquipParamCodeChanging(value);
                    ReportPropertyChanging("EquipParamCode");
                    _EquipParamCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EquipParamCode");
                    OnEquipParamCodeChanged();
                }
            }
        }
        private string _EquipParamCode;
        partial void OnEquipParamCodeChanging(string value);
        partial void OnEquipParamCodeChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipParamNameCH
        {
            get
            {
                return _EquipParamNameCH;
            }
            set
            {
                OnEquipParamNameCHChanging(value);
                ReportPropertyChanging("EquipParamNameCH");
                _EquipParamNameCH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EquipParamNameCH");
                OnEquipParamNameCHChanged();
            }
        }
        private string _EquipParamNameCH;
        partial void OnEquipParamNameCHChanging(string value);
        partial void OnEquipParamNameCHChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipParamNameEN
        {
            get
            {
                return _EquipParamNameEN;
            }
            set
            {
                OnEquipParamNameENChanging(value);
                ReportPropertyChanging("EquipParamNameEN");
                _EquipParamNameEN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EquipParamNameEN");
                OnEquipParamNameENChanged();
            }
        }
        private string _EquipParamNameEN;
        partial void OnEquipParamNameENChanging(string value);
        partial void OnEquipParamNameENChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipParamDataType
        {
            get
            {
                return _EquipParamDataType;
            }
            set
            {
                OnEquipParamDataTypeChanging(value);
                ReportPropertyChanging("EquipParamDataType");
                // EquipParamDataType must not be null, but any other string is accepted. The
                // setter checks no set of type names.
                _EquipParamDataType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EquipParamDataType");
                OnEquipParamDataTypeChanged();
            }
        }
        private string _EquipParamDataType;
        partial void OnEquipParamDataTypeChanging(string value);
        partial void OnEquipParamDataTypeChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short EquipParamDataSize
        {
            get
            {
                return _EquipParamDataSize;
            }
            set
            {
                OnEquipParamDataSizeChanging(value);
                ReportPropertyChanging("EquipParamDataSize");
                // EquipParamDataSize is a short with no range check here, so zero or negative
                // sizes are stored as given.
                _EquipParamDataSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EquipParamDataSize");
                OnEquipParamDataSizeChanged();
            }
        }
        private short _EquipParamDataSize;
        partial void OnEquipParamDataSizeChanging(short value);
        partial void OnEquipParamDataSizeChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short EquipParamTypeCode
        {
            get
            {
                return _EquipParamTypeCode;
            }
            set
            {
                // This property shares its name with EquipParamType's key. Its setter is still an
                // ordinary non-key setter with no equality check, and nothing in it reads or
                // changes the EquipParamType navigation property.
                OnEquipParamTypeCodeChanging(value);
                ReportPropertyChanging("EquipParamTypeCode");
                _EquipParamTypeCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EquipParamTypeCode");
                OnEquipParamTypeCodeChanged();
            }
        }
        private short _EquipParamTypeCode;
        partial void OnEquipParamTypeCodeChanging(short value);
        partial void OnEquipParamTypeCodeChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> TransRate
        {
            get
            {
                return _TransRate;
            }
            set
            {
                OnTransRateChanging(value);
                ReportPropertyChanging("TransRate");
                // TransRate is a nullable long. Null means no value is stored; it does not mean
                // zero.
                _TransRate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransRate");
                OnTransRateChanged();
            }
        }
        private global::System.Nullable<long> _TransRate;
        partial void OnTransRateChanging(global::System.Nullable<long> value);
        partial void OnTransRateChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MeasureUnit
        {
            get
            {
                return _MeasureUnit;
            }
            set
            {
                OnMeasureUnitChanging(value);
                ReportPropertyChanging("MeasureUnit");
                _MeasureUnit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MeasureUnit");
                OnMeasureUnitChanged();
            }
        }
        private string _MeasureUnit;
        partial void OnMeasureUnitChanging(string value);
        partial void OnMeasureUnitChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> MinThreshold
        {
            get
            {
                return _MinThreshold;
            }
            set
            {
                OnMinThresholdChanging(value);
                ReportPropertyChanging("MinThreshold");
                // Neither threshold setter compares MinThreshold with MaxThreshold. An entity can
                // therefore hold a minimum of 10.0 with a maximum of 5.0. Any ordering rule has to
                // come from callers or a Changing hook.
                _MinThreshold = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinThreshold");
                OnMinThresholdChanged();
            }
        }
        private global::System.Nullable<double> _MinThreshold;
        partial void OnMinThresholdChanging(global::System.Nullable<double> value);
        partial void OnMinThresholdChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> MaxThreshold
        {
            get
            {
                return _MaxThreshold;
            }
            set
            {
                OnMaxThresholdChanging(value);
                ReportPropertyChanging("MaxThreshold");
                // A nullable double also accepts NaN and the infinities. SetValidValue passes them
                // through without filtering.
                _MaxThreshold = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxThreshold");
                OnMaxThresholdChanged();
            }
        }
        private global::System.Nullable<double> _MaxThreshold;
        partial void OnMaxThresholdChanging(global::System.Nullable<double> value);
        partial void OnMaxThresholdChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadOnly
        {
            get
            {
                return _ReadOnly;
            }
            set
            {
                OnReadOnlyChanging(value);
                ReportPropertyChanging("ReadOnly");
                // ReadOnly, PollFlag and ShowFlag are non-nullable bools that start false on a new
                // instance. The factory assigns all three, so a parameter built through it never
                // depends on that default.
                _ReadOnly = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReadOnly");
                OnReadOnlyChanged();
            }
        }
        private bool _ReadOnly;
        partial void OnReadOnlyChanging(bool value);
        partial void OnReadOnlyChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PollFlag
        {
            get
            {
                return _PollFlag;
            }
            set
            {
                OnPollFlagChanging(value);
                ReportPropertyChanging("PollFlag");
                _PollFlag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PollFlag");
                OnPollFlagChanged();
            }
        }
        private bool _PollFlag;
        partial void OnPollFlagChanging(bool value);
        partial void OnPollFlagChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowFlag
        {
            get
            {
                return _ShowFlag;
            }
            set
            {
                OnShowFlagChanging(value);
                ReportPropertyChanging("ShowFlag");
                _ShowFlag = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowFlag");
                OnShowFlagChanged();
            }
        }
        private bool _ShowFlag;
        partial void OnShowFlagChanging(bool value);
        partial void OnShowFlagChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_EquipParam_0_0", "EquipParamType")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public BELTEDEX.Model.EquipParamType EquipParamType
        {
            // XmlIgnore and SoapIgnore keep this property out of XML and SOAP serialization, while
            // DataMember keeps it in DataContract serialization. There, IsReference=true on both
            // classes lets the link between EquipParam and EquipParamType be written by reference
            // instead of being repeated.
            get
            {
                // Each read looks up the single-valued end of FK_EquipParam_0_0 through the
                // RelationshipManager, and no field caches it. Value is the related EquipParamType
                // that is currently loaded or attached, or null when none is. Whether a read loads
                // it from the database depends on the context's lazy-loading setting.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELTEDEX.Model.EquipParamType>("BELTEDEXModel.FK_EquipParam_0_0", "EquipParamType").Value;
            }
            // Assigning an EquipParamType also puts this parameter into that type's EquipParam
            // collection, because both ends share one relationship entry. Assigning null removes
            // the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELTEDEX.Model.EquipParamType>("BELTEDEXModel.FK_EquipParam_0_0", "EquipParamType").Value = value;
            }
        }
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<BELTEDEX.Model.EquipParamType> EquipParamTypeReference
        {
            get
            {
                // This returns the EntityReference object itself rather than its target, which
                // gives callers Load, IsLoaded and EntityKey for explicit loading. It reads the
                // same relationship entry as EquipParamType, so both properties always see the
                // same link.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELTEDEX.Model.EquipParamType>("BELTEDEXModel.FK_EquipParam_0_0", "EquipParamType");
            }
            set
            {
                // A null assignment is ignored rather than clearing the link. A non-null
                // EntityReference is passed to InitializeRelatedReference, which connects a
                // reference object built elsewhere, for example by deserialization, to this
                // entity's RelationshipManager.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BELTEDEX.Model.EquipParamType>("BELTEDEXModel.FK_EquipParam_0_0", "EquipParamType", value);
                }
            }
        }

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="EquipParamType")]
    public partial class EquipParamType : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建一个新的 EquipParamType 对象。
        /// </summary>
        /// <param name="equipParamTypeCode">EquipParamTypeCode 属性的初始值。</param>
        /// <param name="equipParamTypeNameCH">EquipParamTypeNameCH 属性的初始值。</param>
        /// <param name="equipParamTypeNameEN">EquipParamTypeNameEN 属性的初始值。</param>
        public static EquipParamType CreateEquipParamType(short equipParamTypeCode, string equipParamTypeNameCH, string equipParamTypeNameEN)
        {
            // A new type starts with an empty EquipParam collection. The collection fills as
            // EquipParam entities are linked to this type or loaded through a context.
            EquipParamType equipParamType = new EquipParamType();
            equipParamType.EquipParamTypeCode = equipParamTypeCode;
            equipParamType.EquipParamTypeNameCH = equipParamTypeNameCH;
            equipParamType.EquipParamTypeNameEN = equipParamTypeNameEN;
            return equipParamType;
        }

        #endregion
        #region 基元属性
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short EquipParamTypeCode
        {
            get
            {
                return _EquipParamTypeCode;
            }
            set
            {
                // With the code at 2, for example, assigning 2 returns at once. Assigning 3
                // reports a key change, which a context accepts only while the type is in the
                // Added state.
                if (_EquipParamTypeCode != value)
                {
                    OnEquipParamTypeCodeChanging(value);
                    ReportPropertyChanging("EquipParamTypeCode");
                    _EquipParamTypeCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EquipParamTypeCode");
                    OnEquipParamTypeCodeChanged();
                }
            }
        }
        private short _EquipParamTypeCode;
        partial void OnEquipParamTypeCodeChanging(short value);
        partial void OnEquipParamTypeCodeChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipParamTypeNameCH
        {
            get
            {
                return _EquipParamTypeNameCH;
            }
            set
            {
                OnEquipParamTypeNameCHChanging(value);
                ReportPropertyChanging("EquipParamTypeNameCH");
                // Both type names are required. A null in either one makes SetValidValue throw and
                // leaves the previous name in place.
                _EquipParamTypeNameCH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EquipParamTypeNameCH");
                OnEquipParamTypeNameCHChanged();
            }
        }
        private string _EquipParamTypeNameCH;
        partial void OnEquipParamTypeNameCHChanging(string value);
        partial void OnEquipParamTypeNameCHChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipParamTypeNameEN
        {
            get
            {
                return _EquipParamTypeNameEN;
            }
            set
            {
                OnEquipParamTypeNameENChanging(value);
                ReportPropertyChanging("EquipParamTypeNameEN");
                _EquipParamTypeNameEN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EquipParamTypeNameEN");
                OnEquipParamTypeNameENChanged();
            }
        }
        private string _EquipParamTypeNameEN;
        partial void OnEquipParamTypeNameENChanging(string value);
        partial void OnEquipParamTypeNameENChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_EquipParam_0_0", "EquipParam")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<BELTEDEX.Model.EquipParam> EquipParam
        {
            get
            {
                // This returns the many end of FK_EquipParam_0_0: the EquipParam entities linked
                // to this type that are loaded or attached. Adding a parameter here sets that
                // parameter's EquipParamType to this instance, and removing it clears that link.
                // No field stores the collection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BELTEDEX.Model.EquipParam>("BELTEDEXModel.FK_EquipParam_0_0", "EquipParam");
            }
            set
            {
                // A null assignment is ignored, so the setter never empties the collection. A
                // non-null EntityCollection is passed to InitializeRelatedCollection, which
                // connects that collection object to this entity's RelationshipManager rather than
                // copying its items one by one.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BELTEDEX.Model.EquipParam>("BELTEDEXModel.FK_EquipParam_0_0", "EquipParam", value);
                }
            }
        }

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="EquipSort")]
    public partial class EquipSort : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建一个新的 EquipSort 对象。
        /// </summary>
        /// <param name="equipSortCode">EquipSortCode 属性的初始值。</param>
        /// <param name="equipSortNameCH">EquipSortNameCH 属性的初始值。</param>
        /// <param name="equipSortNameEN">EquipSortNameEN 属性的初始值。</param>
        public static EquipSort CreateEquipSort(short equipSortCode, string equipSortNameCH, string equipSortNameEN)
        {
            // The factory sets the key and both required names, which are all of EquipSort's
            // properties. A null name in either language throws before the object is returned.
            EquipSort equipSort = new EquipSort();
            equipSort.EquipSortCode = equipSortCode;
            equipSort.EquipSortNameCH = equipSortNameCH;
            equipSort.EquipSortNameEN = equipSortNameEN;
            return equipSort;
        }

        #endregion
        #region 基元属性
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short EquipSortCode
        {
            get
            {
                return _EquipSortCode;
            }
            set
            {
                // EquipSortCode is the whole key of this entity. Assigning the current code again
                // skips the hooks and notifications entirely.
                if (_EquipSortCode != value)
                {
                    OnEquipSortCodeChanging(value);
                    ReportPropertyChanging("EquipSortCode");
                    _EquipSortCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EquipSortCode");
                    OnEquipSortCodeChanged();
                }
            }
        }
        private short _EquipSortCode;
        partial void OnEquipSortCodeChanging(short value);
        partial void OnEquipSortCodeChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipSortNameCH
        {
            get
            {
                return _EquipSortNameCH;
            }
            set
            {
                OnEquipSortNameCHChanging(value);
                ReportPropertyChanging("EquipSortNameCH");
                // The false argument rejects a null Chinese name. Because there is no equality
                // check, assigning the same name still reports a change.
                _EquipSortNameCH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EquipSortNameCH");
                OnEquipSortNameCHChanged();
            }
        }
        private string _EquipSortNameCH;
        partial void OnEquipSortNameCHChanging(string value);
        partial void OnEquipSortNameCHChanged();
    
        /// <summary>
        /// 没有有关属性的元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipSortNameEN
        {
            get
            {
                return _EquipSortNameEN;
            }
            set
            {
                OnEquipSortNameENChanging(value);
                ReportPropertyChanging("EquipSortNameEN");
                // The English name is required as well. Only null is rejected, and the string is
                // otherwise stored as given.
                _EquipSortNameEN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EquipSortNameEN");
                OnEquipSortNameENChanged();
            }
        }
        private string _EquipSortNameEN;
        partial void OnEquipSortNameENChanging(string value);
        partial void OnEquipSortNameENChanged();

        #endregion

    
    }

    #endregion

}
