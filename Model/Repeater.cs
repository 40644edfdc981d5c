/*
 * Maps one record of the BELTEDEXModel Repeater entity type onto an Entity Framework EntityObject,
 * so an ObjectContext can load, track and save it and WCF or binary serialization can carry it.
 * Every scalar property keeps its value in a private backing field. Each setter runs the same
 * sequence: a Changing partial hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a Changed partial hook. CreateRepeater fills only the properties the
 * model marks non-nullable. The two navigation properties hold no fields and read and write
 * through the RelationshipManager: one is a single SiteLevel reference and the other a
 * RepeaterParam collection.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BELTEDEX.Model {
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="Repeater")]
    public partial class Repeater : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new Repeater object.
        /// </summary>
        /// <param name="repeaterCode">Initial value of the RepeaterCode property.</param>
        /// <param name="repeaterNameCH">Initial value of the RepeaterNameCH property.</param>
        /// <param name="repeaterNameEN">Initial value of the RepeaterNameEN property.</param>
        /// <param name="monitorProtocolCode">Initial value of the MonitorProtocolCode property.</param>
        /// <param name="siteNumber">Initial value of the SiteNumber property.</param>
        /// <param name="equipNumber">Initial value of the EquipNumber property.</param>
        /// <param name="linkStatus">Initial value of the LinkStatus property.</param>
        /// <param name="continuousDisconnectNum">Initial value of the ContinuousDisconnectNum property.</param>
        /// <param name="longitude">Initial value of the Longitude property.</param>
        /// <param name="latitude">Initial value of the Latitude property.</param>
        /// <param name="isForwardTransmit">Initial value of the IsForwardTransmit property.</param>
        /// <param name="isSmsForwardTransmit">Initial value of the IsSmsForwardTransmit property.</param>
        /// <param name="isEmailForwardTransmit">Initial value of the IsEmailForwardTransmit property.</param>
        /// <param name="isBeyond">Initial value of the IsBeyond property.</param>
        public static Repeater CreateRepeater(global::System.String repeaterCode, global::System.String repeaterNameCH, global::System.String repeaterNameEN, global::System.Int16 monitorProtocolCode, global::System.Int64 siteNumber, global::System.Int16 equipNumber, global::System.Int64 linkStatus, global::System.Int64 continuousDisconnectNum, global::System.Decimal longitude, global::System.Decimal latitude, global::System.Boolean isForwardTransmit, global::System.Boolean isSmsForwardTransmit, global::System.Boolean isEmailForwardTransmit, global::System.Boolean isBeyond) {
            // Only the non-nullable properties are passed in. Optional ones such as EquipModel,
            // InstallDate or the contact fields are not touched here, so callers set them
            // afterwards through their own setters.
            Repeater repeater = new Repeater();
            // Assigning through the property rather than the field runs the full setter, so hooks
            // and notifications fire during construction too. The RepeaterCode setter compares
            // against the current field first. Its field has no initializer, so if repeaterCode is
            // null the comparison null != null is false. SetValidValue is then skipped and the key
            // stays null without a ConstraintException.
            repeater.RepeaterCode = repeaterCode;
            // RepeaterNameCH has no equality guard. A null repeaterNameCH reaches SetValidValue
            // with isNullable false and throws ConstraintException here, and the half-built object
            // is never returned. An empty string passes, because only null is rejected.
            repeater.RepeaterNameCH = repeaterNameCH;
            // repeaterNameEN follows the same null rule. The CH and EN names are set
            // independently, and nothing compares them or requires either one to be non-blank.
            repeater.RepeaterNameEN = repeaterNameEN;
            // From here on every argument is a value type, and SetValidValue returns those
            // unchanged. Any Int16 from -32768 to 32767 is stored as given.
            repeater.MonitorProtocolCode = monitorProtocolCode;
            // SiteNumber takes any Int64, while EquipNumber on the next line is only an Int16. An
            // equipment number above 32767 has to be narrowed by the caller before it can be
            // passed at all.
            repeater.SiteNumber = siteNumber;
            repeater.EquipNumber = equipNumber;
            // LinkStatus and ContinuousDisconnectNum are copied straight in. This method gives
            // them no starting value of its own, so the caller decides what a fresh repeater
            // begins with.
            repeater.LinkStatus = linkStatus;
            repeater.ContinuousDisconnectNum = continuousDisconnectNum;
            // Longitude comes before latitude in the parameter list and both are Decimal, so
            // swapping the two arguments compiles without complaint. No range check against ±180
            // or ±90 is made on either value.
            repeater.Longitude = longitude;
            repeater.Latitude = latitude;
            // The three forwarding flags are set independently and none is derived from another.
            // Passing false for isForwardTransmit still lets isSmsForwardTransmit or
            // isEmailForwardTransmit be true.
            repeater.IsForwardTransmit = isForwardTransmit;
            repeater.IsSmsForwardTransmit = isSmsForwardTransmit;
            repeater.IsEmailForwardTransmit = isEmailForwardTransmit;
            repeater.IsBeyond = isBeyond;
            // The returned object is detached: no ObjectContext tracks it until the caller adds
            // it, for example with AddObject, after which SaveChanges inserts it as a new row.
            return repeater;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String RepeaterCode {
            // RepeaterCode is the entity key (EntityKeyProperty=true), so Entity Framework
            // identifies the row by it. Two Repeater objects with the same code cannot both be
            // attached to one context.
            get {
                return _RepeaterCode;
            }
            set {
                // Only this setter compares before writing. String != compares by content, so
                // assigning the same characters again, even as a different string instance, skips
                // the hooks, the notifications and SetValidValue. Assigning null while the field
                // is already null is skipped in the same way.
                if ((_RepeaterCode != value)) {
                    OnRepeaterCodeChanging(value);
                    // Because this is a key property, Entity Framework raises an
                    // InvalidOperationException here for an entity it already tracks as loaded.
                    // The key is meant to be set before the object is attached.
                    ReportPropertyChanging("RepeaterCode");
                    // With isNullable false, a null value throws ConstraintException before the
                    // assignment. A key that already holds a value cannot be set back to null, and
                    // the field keeps its old value when the throw happens.
                    _RepeaterCode = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("RepeaterCode");
                    // The Changed hook runs last, after both the field and the change tracker hold
                    // the new value, so an implementation of it reads the updated RepeaterCode.
                    OnRepeaterCodeChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for RepeaterCode. Code inside this class that writes it directly bypasses
        /// ReportPropertyChanging and ReportPropertyChanged, so the change tracker of an
        /// EntityObject never learns of that change.
        /// </summary>
        private global::System.String _RepeaterCode;
        /// <summary>
        /// Partial method declarations. If no part of the partial class implements them, the
        /// compiler removes the declarations and every call to them. An implementation of the
        /// Changing hook receives the incoming value while the field still holds the old one, so it
        /// can compare the two or throw to block the change.
        /// </summary>
        partial void OnRepeaterCodeChanging(global::System.String value);
        partial void OnRepeaterCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String RepeaterNameCH {
            // Returns the stored name with no fallback to RepeaterNameEN. The setter refuses null,
            // but an object whose setter has not yet run still reads null here.
            get {
                return _RepeaterNameCH;
            }
            // This setter, like every setter after it, has no equality check. Assigning the
            // current value again still raises PropertyChanging and PropertyChanged and reports
            // the property to the change tracker.
            set {
                OnRepeaterNameCHChanging(value);
                ReportPropertyChanging("RepeaterNameCH");
                // isNullable false matches IsNullable=false on the attribute above. Null throws
                // ConstraintException before the field changes, while an empty or whitespace-only
                // string is stored as is.
                _RepeaterNameCH = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("RepeaterNameCH");
                OnRepeaterNameCHChanged();
            }
        }
        private global::System.String _RepeaterNameCH;
        partial void OnRepeaterNameCHChanging(global::System.String value);
        partial void OnRepeaterNameCHChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String RepeaterNameEN {
            // Read independently of RepeaterNameCH, so a caller that wants a display name must
            // pick between the two itself.
            get {
                return _RepeaterNameEN;
            }
            // Same required-string rule as RepeaterNameCH: SetValidValue refuses null, and any
            // other string, including an empty one, is kept.
            set {
                OnRepeaterNameENChanging(value);
                ReportPropertyChanging("RepeaterNameEN");
                _RepeaterNameEN = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("RepeaterNameEN");
                OnRepeaterNameENChanged();
            }
        }
        private global::System.String _RepeaterNameEN;
        partial void OnRepeaterNameENChanging(global::System.String value);
        partial void OnRepeaterNameENChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> EquipManufacturerCode {
            // Nullable Int16: HasValue false stands for a database NULL, and any value from -32768
            // to 32767 can be held.
            get {
                return _EquipManufacturerCode;
            }
            set {
                OnEquipManufacturerCodeChanging(value);
                ReportPropertyChanging("EquipManufacturerCode");
                // The one-argument SetValidValue for a Nullable value has no null check, which is
                // why this property accepts null. MonitorProtocolCode cannot represent null at
                // all.
                _EquipManufacturerCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EquipManufacturerCode");
                OnEquipManufacturerCodeChanged();
            }
        }
        private Nullable<global::System.Int16> _EquipManufacturerCode;
        partial void OnEquipManufacturerCodeChanging(Nullable<global::System.Int16> value);
        partial void OnEquipManufacturerCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 MonitorProtocolCode {
            // Non-nullable Int16, so an object that never had this set reads 0. Reading the
            // property cannot tell an explicit 0 from an unassigned value.
            get {
                return _MonitorProtocolCode;
            }
            set {
                OnMonitorProtocolCodeChanging(value);
                ReportPropertyChanging("MonitorProtocolCode");
                // SetValidValue returns the short unchanged, so the only limit is the Int16 range
                // itself.
                _MonitorProtocolCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MonitorProtocolCode");
                OnMonitorProtocolCodeChanged();
            }
        }
        private global::System.Int16 _MonitorProtocolCode;
        partial void OnMonitorProtocolCodeChanging(global::System.Int16 value);
        partial void OnMonitorProtocolCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> EquipSortCode {
            // Optional like EquipManufacturerCode. Setting it to null clears it, and SaveChanges
            // then writes NULL to the column.
            get {
                return _EquipSortCode;
            }
            set {
                OnEquipSortCodeChanging(value);
                ReportPropertyChanging("EquipSortCode");
                _EquipSortCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EquipSortCode");
                OnEquipSortCodeChanged();
            }
        }
        private Nullable<global::System.Int16> _EquipSortCode;
        partial void OnEquipSortCodeChanging(Nullable<global::System.Int16> value);
        partial void OnEquipSortCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipModel {
            // Optional string: the getter returns null when no model has been recorded, not an
            // empty string.
            get {
                return _EquipModel;
            }
            set {
                OnEquipModelChanging(value);
                ReportPropertyChanging("EquipModel");
                // isNullable true makes SetValidValue accept null, so clearing EquipModel stores
                // null. Null and an empty string remain distinct values for comparisons and
                // queries.
                _EquipModel = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipModel");
                OnEquipModelChanged();
            }
        }
        private global::System.String _EquipModel;
        partial void OnEquipModelChanging(global::System.String value);
        partial void OnEquipModelChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ManufactureDate {
            // Nullable DateTime with no ordering rule against InstallDate. This class allows a
            // manufacture date later than the install date, or either one without the other.
            get {
                return _ManufactureDate;
            }
            set {
                OnManufactureDateChanging(value);
                ReportPropertyChanging("ManufactureDate");
                // SetValidValue passes the DateTime through, so the Kind and time-of-day parts are
                // kept exactly as assigned with no UTC or local conversion here.
                _ManufactureDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ManufactureDate");
                OnManufactureDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _ManufactureDate;
        partial void OnManufactureDateChanging(Nullable<global::System.DateTime> value);
        partial void OnManufactureDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 SiteNumber {
            // Required Int64 kept apart from the key RepeaterCode. As far as this class is
            // concerned, two repeaters may carry the same SiteNumber and EquipNumber pair.
            get {
                return _SiteNumber;
            }
            set {
                OnSiteNumberChanging(value);
                ReportPropertyChanging("SiteNumber");
                // Any Int64 is accepted, including negatives and zero, since value types pass
                // through SetValidValue unchanged.
                _SiteNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SiteNumber");
                OnSiteNumberChanged();
            }
        }
        private global::System.Int64 _SiteNumber;
        partial void OnSiteNumberChanging(global::System.Int64 value);
        partial void OnSiteNumberChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 EquipNumber {
            // Required Int16, so it reads 0 on an object where it was never assigned, just as
            // SiteNumber does.
            get {
                return _EquipNumber;
            }
            set {
                OnEquipNumberChanging(value);
                ReportPropertyChanging("EquipNumber");
                // Values beyond 32767 cannot reach this setter because of the Int16 type. Callers
                // holding an int must cast, and an unchecked cast of 40000 silently becomes
                // -25536.
                _EquipNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EquipNumber");
                OnEquipNumberChanged();
            }
        }
        private global::System.Int16 _EquipNumber;
        partial void OnEquipNumberChanging(global::System.Int16 value);
        partial void OnEquipNumberChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 LinkStatus {
            // Stored as an Int64 rather than a Boolean or an enum. This class gives no meaning to
            // particular values and keeps whatever the caller assigns.
            get {
                return _LinkStatus;
            }
            set {
                OnLinkStatusChanging(value);
                ReportPropertyChanging("LinkStatus");
                // Each status write raises the full notification pair even when the status has not
                // changed, so an unconditional periodic update marks the entity modified every
                // time.
                _LinkStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LinkStatus");
                OnLinkStatusChanged();
            }
        }
        private global::System.Int64 _LinkStatus;
        partial void OnLinkStatusChanging(global::System.Int64 value);
        partial void OnLinkStatusChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ContinuousDisconnectNum {
            // A plain stored number: this class never increments or resets it. A caller that keeps
            // a running count must read it, compute the new value and assign it back.
            get {
                return _ContinuousDisconnectNum;
            }
            set {
                OnContinuousDisconnectNumChanging(value);
                ReportPropertyChanging("ContinuousDisconnectNum");
                // Int64 gives headroom up to 9,223,372,036,854,775,807. The addition happens in
                // the caller, so what overflow does depends on whether the caller's arithmetic is
                // checked or unchecked.
                _ContinuousDisconnectNum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContinuousDisconnectNum");
                OnContinuousDisconnectNumChanged();
            }
        }
        private global::System.Int64 _ContinuousDisconnectNum;
        partial void OnContinuousDisconnectNumChanging(global::System.Int64 value);
        partial void OnContinuousDisconnectNumChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> IndoorOutdoor {
            // Nullable Int16, so any short value or null is accepted, not just two choices.
            get {
                return _IndoorOutdoor;
            }
            set {
                OnIndoorOutdoorChanging(value);
                ReportPropertyChanging("IndoorOutdoor");
                _IndoorOutdoor = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IndoorOutdoor");
                OnIndoorOutdoorChanged();
            }
        }
        private Nullable<global::System.Int16> _IndoorOutdoor;
        partial void OnIndoorOutdoorChanging(Nullable<global::System.Int16> value);
        partial void OnIndoorOutdoorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> ProvinceCode {
            // Province, city and county codes are three unrelated nullable fields. CityCode can be
            // set while ProvinceCode is null, and changing ProvinceCode does not clear CityCode or
            // CountyCode.
            get {
                return _ProvinceCode;
            }
            set {
                OnProvinceCodeChanging(value);
                ReportPropertyChanging("ProvinceCode");
                _ProvinceCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProvinceCode");
                OnProvinceCodeChanged();
            }
        }
        private Nullable<global::System.Int16> _ProvinceCode;
        partial void OnProvinceCodeChanging(Nullable<global::System.Int16> value);
        partial void OnProvinceCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> CityCode {
            // Updating province, city and county together produces three separate Changing/Changed
            // pairs, in the order the caller assigns them. An observer of the first change sees
            // the other two still at their old values.
            get {
                return _CityCode;
            }
            set {
                OnCityCodeChanging(value);
                ReportPropertyChanging("CityCode");
                _CityCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CityCode");
                OnCityCodeChanged();
            }
        }
        private Nullable<global::System.Int16> _CityCode;
        partial void OnCityCodeChanging(Nullable<global::System.Int16> value);
        partial void OnCityCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> CountyCode {
            // Same optional Int16 handling as ProvinceCode and CityCode: null clears it and any
            // short is stored.
            get {
                return _CountyCode;
            }
            set {
                OnCountyCodeChanging(value);
                ReportPropertyChanging("CountyCode");
                _CountyCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CountyCode");
                OnCountyCodeChanged();
            }
        }
        private Nullable<global::System.Int16> _CountyCode;
        partial void OnCountyCodeChanging(Nullable<global::System.Int16> value);
        partial void OnCountyCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String InstallLocation {
            // Optional free-text string, independent of the Longitude and Latitude values.
            get {
                return _InstallLocation;
            }
            set {
                OnInstallLocationChanging(value);
                ReportPropertyChanging("InstallLocation");
                // Null is allowed through isNullable true. No trimming or length check happens
                // here, so any limit on the text comes from outside this setter.
                _InstallLocation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("InstallLocation");
                OnInstallLocationChanged();
            }
        }
        private global::System.String _InstallLocation;
        partial void OnInstallLocationChanging(global::System.String value);
        partial void OnInstallLocationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Longitude {
            // Required Decimal. Decimal keeps a value such as 113.264385 to its exact digits
            // rather than rounding it as a binary double would.
            get {
                return _Longitude;
            }
            set {
                OnLongitudeChanging(value);
                ReportPropertyChanging("Longitude");
                // Value types pass through SetValidValue unchanged, so a longitude of 500 or -500
                // is stored without complaint.
                _Longitude = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Longitude");
                OnLongitudeChanged();
            }
        }
        private global::System.Decimal _Longitude;
        partial void OnLongitudeChanging(global::System.Decimal value);
        partial void OnLongitudeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Latitude {
            // Set independently of Longitude. If a caller moves a repeater by assigning Longitude
            // and then Latitude, an observer handling the first notification sees the new
            // longitude with the old latitude.
            get {
                return _Latitude;
            }
            set {
                OnLatitudeChanging(value);
                ReportPropertyChanging("Latitude");
                // No range check against ±90 is made, and 0 is a valid stored value, so 0 cannot
                // be used to tell an unset position from a real one.
                _Latitude = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Latitude");
                OnLatitudeChanged();
            }
        }
        private global::System.Decimal _Latitude;
        partial void OnLatitudeChanging(global::System.Decimal value);
        partial void OnLatitudeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> InstallDate {
            // Optional; null means no install date is recorded. The value is independent of
            // ManufactureDate.
            get {
                return _InstallDate;
            }
            set {
                OnInstallDateChanging(value);
                ReportPropertyChanging("InstallDate");
                _InstallDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InstallDate");
                OnInstallDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _InstallDate;
        partial void OnInstallDateChanging(Nullable<global::System.DateTime> value);
        partial void OnInstallDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> CommModeCode {
            // Optional Int16 code held as a plain number. Nothing here maps it to a named
            // communication mode.
            get {
                return _CommModeCode;
            }
            set {
                OnCommModeCodeChanging(value);
                ReportPropertyChanging("CommModeCode");
                _CommModeCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CommModeCode");
                OnCommModeCodeChanged();
            }
        }
        private Nullable<global::System.Int16> _CommModeCode;
        partial void OnCommModeCodeChanging(Nullable<global::System.Int16> value);
        partial void OnCommModeCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TimeoutSeconds {
            // Nullable Int16, so the largest storable value is 32767, a little over nine hours if
            // counted in seconds. Null is distinct from 0.
            get {
                return _TimeoutSeconds;
            }
            set {
                OnTimeoutSecondsChanging(value);
                ReportPropertyChanging("TimeoutSeconds");
                // No lower bound is enforced, so 0 or a negative value is stored just as readily
                // as a positive one.
                _TimeoutSeconds = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeoutSeconds");
                OnTimeoutSecondsChanged();
            }
        }
        private Nullable<global::System.Int16> _TimeoutSeconds;
        partial void OnTimeoutSecondsChanging(Nullable<global::System.Int16> value);
        partial void OnTimeoutSecondsChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> TimeoutTimes {
            // Stored separately from TimeoutSeconds, and either or both may be null. This class
            // only holds these values and does not apply them to any communication.
            get {
                return _TimeoutTimes;
            }
            set {
                OnTimeoutTimesChanging(value);
                ReportPropertyChanging("TimeoutTimes");
                // Like TimeoutSeconds, the Int16 caps it at 32767 and negatives are accepted.
                _TimeoutTimes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TimeoutTimes");
                OnTimeoutTimesChanged();
            }
        }
        private Nullable<global::System.Int16> _TimeoutTimes;
        partial void OnTimeoutTimesChanging(Nullable<global::System.Int16> value);
        partial void OnTimeoutTimesChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SerialPortName {
            // Optional string stored as given. No port-name format is checked, and null and an
            // empty string are both accepted and stay distinct.
            get {
                return _SerialPortName;
            }
            set {
                OnSerialPortNameChanging(value);
                ReportPropertyChanging("SerialPortName");
                // isNullable true means a cleared port name is saved as NULL rather than rejected.
                _SerialPortName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SerialPortName");
                OnSerialPortNameChanged();
            }
        }
        private global::System.String _SerialPortName;
        partial void OnSerialPortNameChanging(global::System.String value);
        partial void OnSerialPortNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipPhone {
            // Held as text, so leading zeros, plus signs and separators survive unchanged. No
            // digit or length check is made.
            get {
                return _EquipPhone;
            }
            set {
                OnEquipPhoneChanging(value);
                ReportPropertyChanging("EquipPhone");
                _EquipPhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipPhone");
                OnEquipPhoneChanged();
            }
        }
        private global::System.String _EquipPhone;
        partial void OnEquipPhoneChanging(global::System.String value);
        partial void OnEquipPhoneChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipIP {
            // Kept as a string. SetValidValue does not parse it, so text that is not an IP address
            // in either IPv4 or IPv6 form is stored unchanged.
            get {
                return _EquipIP;
            }
            set {
                OnEquipIPChanging(value);
                ReportPropertyChanging("EquipIP");
                _EquipIP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipIP");
                OnEquipIPChanged();
            }
        }
        private global::System.String _EquipIP;
        partial void OnEquipIPChanging(global::System.String value);
        partial void OnEquipIPChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> EquipPort {
            // Nullable Int64, much wider than a TCP or UDP port number, which ends at 65535.
            // Nothing in this setter limits the value to 0 through 65535.
            get {
                return _EquipPort;
            }
            set {
                OnEquipPortChanging(value);
                ReportPropertyChanging("EquipPort");
                // Null and 0 are different here: null means no port recorded, while 0 is a stored
                // number.
                _EquipPort = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EquipPort");
                OnEquipPortChanged();
            }
        }
        private Nullable<global::System.Int64> _EquipPort;
        partial void OnEquipPortChanging(Nullable<global::System.Int64> value);
        partial void OnEquipPortChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> SiteLevelCode {
            // A scalar code with its own backing field. It is read and written separately from the
            // SiteLevel navigation property further down, and this class never copies one into the
            // other.
            get {
                return _SiteLevelCode;
            }
            set {
                OnSiteLevelCodeChanging(value);
                ReportPropertyChanging("SiteLevelCode");
                _SiteLevelCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SiteLevelCode");
                OnSiteLevelCodeChanged();
            }
        }
        private Nullable<global::System.Int16> _SiteLevelCode;
        partial void OnSiteLevelCodeChanging(Nullable<global::System.Int16> value);
        partial void OnSiteLevelCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SiteDesc {
            // Optional free-text description, stored as given with null allowed.
            get {
                return _SiteDesc;
            }
            set {
                OnSiteDescChanging(value);
                ReportPropertyChanging("SiteDesc");
                _SiteDesc = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SiteDesc");
                OnSiteDescChanged();
            }
        }
        private global::System.String _SiteDesc;
        partial void OnSiteDescChanging(global::System.String value);
        partial void OnSiteDescChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> AntennaHeight {
            // Nullable Double, so besides null it can hold NaN or an infinity, which SetValidValue
            // passes through. Any comparison with NaN is false, NaN == NaN included.
            get {
                return _AntennaHeight;
            }
            set {
                OnAntennaHeightChanging(value);
                ReportPropertyChanging("AntennaHeight");
                // Unlike Longitude and Latitude this is binary floating point, so a value like 0.1
                // is held only approximately.
                _AntennaHeight = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AntennaHeight");
                OnAntennaHeightChanged();
            }
        }
        private Nullable<global::System.Double> _AntennaHeight;
        partial void OnAntennaHeightChanging(Nullable<global::System.Double> value);
        partial void OnAntennaHeightChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BtsID {
            // Optional string kept as given. It is not part of the key, and no uniqueness is
            // enforced here.
            get {
                return _BtsID;
            }
            set {
                OnBtsIDChanging(value);
                ReportPropertyChanging("BtsID");
                _BtsID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BtsID");
                OnBtsIDChanged();
            }
        }
        private global::System.String _BtsID;
        partial void OnBtsIDChanging(global::System.String value);
        partial void OnBtsIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OwnerName {
            // Optional string; this class does not require OwnerPhone whenever OwnerName is set,
            // or the reverse.
            get {
                return _OwnerName;
            }
            set {
                OnOwnerNameChanging(value);
                ReportPropertyChanging("OwnerName");
                _OwnerName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OwnerName");
                OnOwnerNameChanged();
            }
        }
        private global::System.String _OwnerName;
        partial void OnOwnerNameChanging(global::System.String value);
        partial void OnOwnerNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OwnerPhone {
            // Phone text is stored unparsed, the same way as EquipPhone.
            get {
                return _OwnerPhone;
            }
            set {
                OnOwnerPhoneChanging(value);
                ReportPropertyChanging("OwnerPhone");
                _OwnerPhone = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OwnerPhone");
                OnOwnerPhoneChanged();
            }
        }
        private global::System.String _OwnerPhone;
        partial void OnOwnerPhoneChanging(global::System.String value);
        partial void OnOwnerPhoneChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsForwardTransmit {
            // Required Boolean that reads false on an object where it was never assigned, since a
            // bool field defaults to false.
            get {
                return _IsForwardTransmit;
            }
            set {
                OnIsForwardTransmitChanging(value);
                ReportPropertyChanging("IsForwardTransmit");
                // Flipping this flag does not touch IsSmsForwardTransmit or
                // IsEmailForwardTransmit. Each flag has its own field and its own notification
                // pair.
                _IsForwardTransmit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsForwardTransmit");
                OnIsForwardTransmitChanged();
            }
        }
        private global::System.Boolean _IsForwardTransmit;
        partial void OnIsForwardTransmitChanging(global::System.Boolean value);
        partial void OnIsForwardTransmitChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsSmsForwardTransmit {
            // Required Boolean, set by CreateRepeater from its own parameter and independent of
            // the other two forwarding flags.
            get {
                return _IsSmsForwardTransmit;
            }
            set {
                OnIsSmsForwardTransmitChanging(value);
                ReportPropertyChanging("IsSmsForwardTransmit");
                _IsSmsForwardTransmit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSmsForwardTransmit");
                OnIsSmsForwardTransmitChanged();
            }
        }
        private global::System.Boolean _IsSmsForwardTransmit;
        partial void OnIsSmsForwardTransmitChanging(global::System.Boolean value);
        partial void OnIsSmsForwardTransmitChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsEmailForwardTransmit {
            // Required Boolean. The three forwarding flags are separate columns, so all eight
            // true/false combinations can be stored.
            get {
                return _IsEmailForwardTransmit;
            }
            set {
                OnIsEmailForwardTransmitChanging(value);
                ReportPropertyChanging("IsEmailForwardTransmit");
                _IsEmailForwardTransmit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsEmailForwardTransmit");
                OnIsEmailForwardTransmitChanged();
            }
        }
        private global::System.Boolean _IsEmailForwardTransmit;
        partial void OnIsEmailForwardTransmitChanging(global::System.Boolean value);
        partial void OnIsEmailForwardTransmitChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ModemSerialPortName {
            // A second optional port-name string, independent of SerialPortName. Nothing prevents
            // both from holding the same name.
            get {
                return _ModemSerialPortName;
            }
            set {
                OnModemSerialPortNameChanging(value);
                ReportPropertyChanging("ModemSerialPortName");
                // Null is accepted, so clearing the name stores NULL rather than an empty string.
                _ModemSerialPortName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ModemSerialPortName");
                OnModemSerialPortNameChanged();
            }
        }
        private global::System.String _ModemSerialPortName;
        partial void OnModemSerialPortNameChanging(global::System.String value);
        partial void OnModemSerialPortNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminName1 {
            // Five numbered contact groups follow, each made of a name, a mobile and an email as
            // separate optional strings. The class does not require a group to be complete or the
            // groups to be filled in order, so group 3 may be set while group 1 is empty.
            get {
                return _EquipAdminName1;
            }
            set {
                OnEquipAdminName1Changing(value);
                ReportPropertyChanging("EquipAdminName1");
                // isNullable true means any of these contact strings can be cleared to null
                // without an exception.
                _EquipAdminName1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminName1");
                OnEquipAdminName1Changed();
            }
        }
        private global::System.String _EquipAdminName1;
        partial void OnEquipAdminName1Changing(global::System.String value);
        partial void OnEquipAdminName1Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminMobile1 {
            // Mobile text is stored as given, with no digit or length check.
            get {
                return _EquipAdminMobile1;
            }
            set {
                OnEquipAdminMobile1Changing(value);
                ReportPropertyChanging("EquipAdminMobile1");
                _EquipAdminMobile1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminMobile1");
                OnEquipAdminMobile1Changed();
            }
        }
        private global::System.String _EquipAdminMobile1;
        partial void OnEquipAdminMobile1Changing(global::System.String value);
        partial void OnEquipAdminMobile1Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminEmail1 {
            // Email is held as a plain string with no address syntax check, and null is allowed.
            get {
                return _EquipAdminEmail1;
            }
            set {
                OnEquipAdminEmail1Changing(value);
                ReportPropertyChanging("EquipAdminEmail1");
                _EquipAdminEmail1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminEmail1");
                OnEquipAdminEmail1Changed();
            }
        }
        private global::System.String _EquipAdminEmail1;
        partial void OnEquipAdminEmail1Changing(global::System.String value);
        partial void OnEquipAdminEmail1Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminName2 {
            // Changing EquipAdminName2 notifies only that one property. Code that shows the second
            // contact as a unit must also watch EquipAdminMobile2 and EquipAdminEmail2.
            get {
                return _EquipAdminName2;
            }
            set {
                OnEquipAdminName2Changing(value);
                ReportPropertyChanging("EquipAdminName2");
                _EquipAdminName2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminName2");
                OnEquipAdminName2Changed();
            }
        }
        private global::System.String _EquipAdminName2;
        partial void OnEquipAdminName2Changing(global::System.String value);
        partial void OnEquipAdminName2Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminMobile2 {
            // Independent of EquipAdminMobile1, so the same number may appear in several groups.
            get {
                return _EquipAdminMobile2;
            }
            set {
                OnEquipAdminMobile2Changing(value);
                ReportPropertyChanging("EquipAdminMobile2");
                _EquipAdminMobile2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminMobile2");
                OnEquipAdminMobile2Changed();
            }
        }
        private global::System.String _EquipAdminMobile2;
        partial void OnEquipAdminMobile2Changing(global::System.String value);
        partial void OnEquipAdminMobile2Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminEmail2 {
            // Same optional email handling as group 1.
            get {
                return _EquipAdminEmail2;
            }
            set {
                OnEquipAdminEmail2Changing(value);
                ReportPropertyChanging("EquipAdminEmail2");
                _EquipAdminEmail2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminEmail2");
                OnEquipAdminEmail2Changed();
            }
        }
        private global::System.String _EquipAdminEmail2;
        partial void OnEquipAdminEmail2Changing(global::System.String value);
        partial void OnEquipAdminEmail2Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminName3 {
            // Third group's name. Groups are addressed only by these fixed property names, not by
            // any index or collection.
            get {
                return _EquipAdminName3;
            }
            set {
                OnEquipAdminName3Changing(value);
                ReportPropertyChanging("EquipAdminName3");
                _EquipAdminName3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminName3");
                OnEquipAdminName3Changed();
            }
        }
        private global::System.String _EquipAdminName3;
        partial void OnEquipAdminName3Changing(global::System.String value);
        partial void OnEquipAdminName3Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminMobile3 {
            // Stored as given, and null is allowed.
            get {
                return _EquipAdminMobile3;
            }
            set {
                OnEquipAdminMobile3Changing(value);
                ReportPropertyChanging("EquipAdminMobile3");
                _EquipAdminMobile3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminMobile3");
                OnEquipAdminMobile3Changed();
            }
        }
        private global::System.String _EquipAdminMobile3;
        partial void OnEquipAdminMobile3Changing(global::System.String value);
        partial void OnEquipAdminMobile3Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminEmail3 {
            // Optional email string for group 3.
            get {
                return _EquipAdminEmail3;
            }
            set {
                OnEquipAdminEmail3Changing(value);
                ReportPropertyChanging("EquipAdminEmail3");
                _EquipAdminEmail3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminEmail3");
                OnEquipAdminEmail3Changed();
            }
        }
        private global::System.String _EquipAdminEmail3;
        partial void OnEquipAdminEmail3Changing(global::System.String value);
        partial void OnEquipAdminEmail3Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminName4 {
            // Fourth group's name. Clearing it does not clear EquipAdminMobile4 or
            // EquipAdminEmail4.
            get {
                return _EquipAdminName4;
            }
            set {
                OnEquipAdminName4Changing(value);
                ReportPropertyChanging("EquipAdminName4");
                _EquipAdminName4 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminName4");
                OnEquipAdminName4Changed();
            }
        }
        private global::System.String _EquipAdminName4;
        partial void OnEquipAdminName4Changing(global::System.String value);
        partial void OnEquipAdminName4Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminMobile4 {
            // Stored as given, and null is allowed.
            get {
                return _EquipAdminMobile4;
            }
            set {
                OnEquipAdminMobile4Changing(value);
                ReportPropertyChanging("EquipAdminMobile4");
                _EquipAdminMobile4 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminMobile4");
                OnEquipAdminMobile4Changed();
            }
        }
        private global::System.String _EquipAdminMobile4;
        partial void OnEquipAdminMobile4Changing(global::System.String value);
        partial void OnEquipAdminMobile4Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminEmail4 {
            // Optional email string for group 4.
            get {
                return _EquipAdminEmail4;
            }
            set {
                OnEquipAdminEmail4Changing(value);
                ReportPropertyChanging("EquipAdminEmail4");
                _EquipAdminEmail4 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminEmail4");
                OnEquipAdminEmail4Changed();
            }
        }
        private global::System.String _EquipAdminEmail4;
        partial void OnEquipAdminEmail4Changing(global::System.String value);
        partial void OnEquipAdminEmail4Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminName5 {
            // Fifth and last group. Adding a sixth contact would need new scalar properties here
            // and matching columns in the model.
            get {
                return _EquipAdminName5;
            }
            set {
                OnEquipAdminName5Changing(value);
                ReportPropertyChanging("EquipAdminName5");
                _EquipAdminName5 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminName5");
                OnEquipAdminName5Changed();
            }
        }
        private global::System.String _EquipAdminName5;
        partial void OnEquipAdminName5Changing(global::System.String value);
        partial void OnEquipAdminName5Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminMobile5 {
            // Stored as given, and null is allowed.
            get {
                return _EquipAdminMobile5;
            }
            set {
                OnEquipAdminMobile5Changing(value);
                ReportPropertyChanging("EquipAdminMobile5");
                _EquipAdminMobile5 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminMobile5");
                OnEquipAdminMobile5Changed();
            }
        }
        private global::System.String _EquipAdminMobile5;
        partial void OnEquipAdminMobile5Changing(global::System.String value);
        partial void OnEquipAdminMobile5Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EquipAdminEmail5 {
            // Optional email string for group 5.
            get {
                return _EquipAdminEmail5;
            }
            set {
                OnEquipAdminEmail5Changing(value);
                ReportPropertyChanging("EquipAdminEmail5");
                _EquipAdminEmail5 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EquipAdminEmail5");
                OnEquipAdminEmail5Changed();
            }
        }
        private global::System.String _EquipAdminEmail5;
        partial void OnEquipAdminEmail5Changing(global::System.String value);
        partial void OnEquipAdminEmail5Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SiteNameAbbreviation {
            // Optional string, not derived from RepeaterNameCH or RepeaterNameEN. Changing either
            // name leaves this value as it was.
            get {
                return _SiteNameAbbreviation;
            }
            set {
                OnSiteNameAbbreviationChanging(value);
                ReportPropertyChanging("SiteNameAbbreviation");
                _SiteNameAbbreviation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SiteNameAbbreviation");
                OnSiteNameAbbreviationChanged();
            }
        }
        private global::System.String _SiteNameAbbreviation;
        partial void OnSiteNameAbbreviationChanging(global::System.String value);
        partial void OnSiteNameAbbreviationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String IDAbbreviation {
            // Optional string kept separately from RepeaterCode. Nothing here keeps it consistent
            // with the key.
            get {
                return _IDAbbreviation;
            }
            set {
                OnIDAbbreviationChanging(value);
                ReportPropertyChanging("IDAbbreviation");
                _IDAbbreviation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IDAbbreviation");
                OnIDAbbreviationChanged();
            }
        }
        private global::System.String _IDAbbreviation;
        partial void OnIDAbbreviationChanging(global::System.String value);
        partial void OnIDAbbreviationChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsBeyond {
            // Required Boolean and the last scalar property. CreateRepeater sets it like the three
            // forwarding flags.
            get {
                return _IsBeyond;
            }
            set {
                OnIsBeyondChanging(value);
                ReportPropertyChanging("IsBeyond");
                // Reads false on an object where it was never assigned, and every assignment
                // raises the notification pair even when the value is unchanged.
                _IsBeyond = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsBeyond");
                OnIsBeyondChanged();
            }
        }
        private global::System.Boolean _IsBeyond;
        partial void OnIsBeyondChanging(global::System.Boolean value);
        partial void OnIsBeyondChanged();
        #endregion
        
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_Repeater_0_0", "SiteLevel")]
        public SiteLevel SiteLevel {
            // No backing field: each read asks the RelationshipManager for the reference of
            // relationship BELTEDEXModel.FK_Repeater_0_0, role SiteLevel, and returns its Value.
            // That is null when no related SiteLevel exists or none has been loaded. XmlIgnore and
            // SoapIgnore keep it out of XML and SOAP output, while DataMember keeps it in
            // DataContract output, where IsReference=true on the class lets shared or cyclic
            // references serialize once.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteLevel>("BELTEDEXModel.FK_Repeater_0_0", "SiteLevel").Value;
            }
            // Assigning sets the reference's Value, which adds or replaces the relationship in the
            // change tracker. Assigning null removes the relationship.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteLevel>("BELTEDEXModel.FK_Repeater_0_0", "SiteLevel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<SiteLevel> SiteLevelReference {
            // Returns the EntityReference object itself rather than the related SiteLevel. Callers
            // can check IsLoaded or call Load to fetch the SiteLevel when they need it.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SiteLevel>("BELTEDEXModel.FK_Repeater_0_0", "SiteLevel");
            }
            set {
                // A null assignment is ignored and the current reference stays in place. A
                // non-null reference is wired in through InitializeRelatedReference, which lets a
                // DataContract deserializer restore the reference it wrote through DataMember.
                // Browsable(false) hides this property from designer grids.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SiteLevel>("BELTEDEXModel.FK_Repeater_0_0", "SiteLevel", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_RepeaterParam_0_0", "RepeaterParam")]
        public EntityCollection<RepeaterParam> RepeaterParam {
            // Returns the live EntityCollection for FK_RepeaterParam_0_0. Adding or removing
            // RepeaterParam objects on it changes the relationships the context will save. It
            // holds only items loaded from the database or added in memory.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RepeaterParam>("BELTEDEXModel.FK_RepeaterParam_0_0", "RepeaterParam");
            }
            set {
                // As with SiteLevelReference, null is ignored and a non-null collection is
                // attached through InitializeRelatedCollection. That is the route by which
                // deserialization restores the RepeaterParam items.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RepeaterParam>("BELTEDEXModel.FK_RepeaterParam_0_0", "RepeaterParam", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}
