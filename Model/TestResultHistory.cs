/*
 * Holds one test result record as an Entity Framework EntityObject: codes for the repeater and
 * monitor protocol, optional source data, two optional timestamps, result names and free-text
 * diagnostic fields. Callers build a new record with CreateTestResultHistory, which fills every
 * non-nullable column, or get one from an object context query. Each setter passes its value
 * through StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged,
 * so the context's change tracker and PropertyChanged listeners see the assignment. ID is the only
 * entity key, and it is the only property that skips notification when given its current value.
 */
#pragma warning disable 1591

namespace BELTEDEX.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="TestResultHistory")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class TestResultHistory : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// 创建一个新的TestResultHistory对象。
        /// </summary>
        /// <param name="id">ID属性的初始值。</param>
        /// <param name="repeaterCode">RepeaterCode属性的初始值。</param>
        /// <param name="monitorProtocolCode">MonitorProtocolCode属性的初始值。</param>
        /// <param name="testRsultNameCH">TestRsultNameCH属性的初始值。</param>
        /// <param name="serialNember">SerialNember属性的初始值。</param>
        public static TestResultHistory CreateTestResultHistory(long id, global::System.String repeaterCode, global::System.Int16 monitorProtocolCode, global::System.String testRsultNameCH, global::System.String serialNember)
        {
            // The new instance is detached and every field holds its default, so SourceData,
            // OperateTime, DetectionTime and the other nullable columns stay null unless assigned
            // afterwards.
            TestResultHistory testResultHistory = new TestResultHistory();
            // The key is set first; because the ID setter compares with the current value, an id
            // of 0 equals the default and raises no notification at all.
            testResultHistory.ID = id;
            // A null repeaterCode, testRsultNameCH or serialNember makes SetValidValue throw
            // ConstraintException at its assignment, so the factory throws instead of returning an
            // object with a missing required string.
            testResultHistory.RepeaterCode = repeaterCode;
            // monitorProtocolCode is a value type, so no null check applies and SetValidValue
            // returns it unchanged.
            testResultHistory.MonitorProtocolCode = monitorProtocolCode;
            testResultHistory.TestRsultNameCH = testRsultNameCH;
            testResultHistory.SerialNember = serialNember;
            return testResultHistory;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ID
        {
            // Returns the backing field directly; no state manager lookup is made on read.
            get
            {
                return _ID;
            }
            set
            {
                // The guard stops an assignment of the current key from reaching
                // ReportPropertyChanging, which rejects key changes on an entity that is attached
                // to a context and not in the Added state.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    // For a non-nullable value type SetValidValue returns the value as given; an
                    // Int64 needs no null check.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // This marks ID as modified in the state manager and raises PropertyChanged
                    // for "ID".
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it stays 0 until the factory, the context or a caller
        /// assigns it.
        /// </summary>
        private global::System.Int64 _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RepeaterCode
        {
            get
            {
                return _RepeaterCode;
            }
            // Unlike ID there is no equality check, so assigning the same string still raises both
            // notifications and reports the property as modified.
            set
            {
                ReportPropertyChanging("RepeaterCode");
                // The false argument marks the column required: null throws ConstraintException
                // after ReportPropertyChanging has already run, and the field keeps its old value.
                // An empty string passes, since only null is rejected.
                _RepeaterCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("RepeaterCode");
            }
        }
        /// <summary>
        /// Backing field for the required repeater code; null only on an instance made with new and
        /// not yet filled.
        /// </summary>
        private global::System.String _RepeaterCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 MonitorProtocolCode
        {
            get
            {
                return _MonitorProtocolCode;
            }
            set
            {
                // Notifications wrap every assignment, including one equal to the current code.
                ReportPropertyChanging("MonitorProtocolCode");
                _MonitorProtocolCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MonitorProtocolCode");
            }
        }
        private global::System.Int16 _MonitorProtocolCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SourceData
        {
            get
            {
                return _SourceData;
            }
            set
            {
                // The true argument lets null through, so assigning null clears SourceData and is
                // saved as a null column.
                ReportPropertyChanging("SourceData");
                _SourceData = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SourceData");
            }
        }
        private global::System.String _SourceData;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> OperateTime
        {
            get
            {
                return _OperateTime;
            }
            set
            {
                // For Nullable<DateTime> SetValidValue returns null or the value unchanged; no
                // range check on the date is made here.
                ReportPropertyChanging("OperateTime");
                _OperateTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OperateTime");
            }
        }
        /// <summary>
        /// Null means no operate time has been recorded.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _OperateTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DetectionTime
        {
            get
            {
                return _DetectionTime;
            }
            set
            {
                ReportPropertyChanging("DetectionTime");
                // Same contract as OperateTime: null is accepted and clears the detection time.
                _DetectionTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DetectionTime");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DetectionTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TestRsultNameCH
        {
            get
            {
                return _TestRsultNameCH;
            }
            set
            {
                ReportPropertyChanging("TestRsultNameCH");
                // Required like RepeaterCode; null throws ConstraintException while an empty
                // string is stored.
                _TestRsultNameCH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TestRsultNameCH");
            }
        }
        private global::System.String _TestRsultNameCH;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TestRsultNameEN
        {
            get
            {
                return _TestRsultNameEN;
            }
            set
            {
                ReportPropertyChanging("TestRsultNameEN");
                // Optional counterpart of TestRsultNameCH; it may stay null while the required
                // name is set.
                _TestRsultNameEN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TestRsultNameEN");
            }
        }
        private global::System.String _TestRsultNameEN;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ResultDescription
        {
            get
            {
                return _ResultDescription;
            }
            set
            {
                ReportPropertyChanging("ResultDescription");
                // Nullable free text; null and empty strings are both accepted.
                _ResultDescription = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ResultDescription");
            }
        }
        private global::System.String _ResultDescription;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ClinicalSymptom
        {
            get
            {
                return _ClinicalSymptom;
            }
            set
            {
                ReportPropertyChanging("ClinicalSymptom");
                // Nullable free text stored as given.
                _ClinicalSymptom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ClinicalSymptom");
            }
        }
        private global::System.String _ClinicalSymptom;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DiagnosticOpinion
        {
            get
            {
                return _DiagnosticOpinion;
            }
            set
            {
                ReportPropertyChanging("DiagnosticOpinion");
                // Nullable, so assigning null clears the stored opinion.
                _DiagnosticOpinion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DiagnosticOpinion");
            }
        }
        private global::System.String _DiagnosticOpinion;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Doctor
        {
            get
            {
                return _Doctor;
            }
            set
            {
                ReportPropertyChanging("Doctor");
                // Nullable text column; nothing here ties it to a User entity.
                _Doctor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Doctor");
            }
        }
        private global::System.String _Doctor;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SerialNember
        {
            get
            {
                return _SerialNember;
            }
            set
            {
                ReportPropertyChanging("SerialNember");
                // Required column: null throws ConstraintException, and the factory is the only
                // shown path that fills it on creation.
                _SerialNember = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SerialNember");
            }
        }
        /// <summary>
        /// Backing field for the required serial string.
        /// </summary>
        private global::System.String _SerialNember;

        #endregion

    }
    
    #endregion

    
}
