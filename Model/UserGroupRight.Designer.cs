namespace BELTEDEX.Model {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="UserGroupRight")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class UserGroupRight : global::System.Data.Objects.DataClasses.EntityObject {
        private string _UserGroupCode;
        /// <summary>
        /// Create a new UserGroupRight object.
        /// </summary>
        /// <param name="userGroupCode">Initial value of the UserGroupCode property.</param>
        /// <param name="funcCode">Initial value of the FuncCode property.</param>
        /// <param name="hasRight">Initial value of the HasRight property.</param>
        public static UserGroupRight CreateUserGroupRight(string userGroupCode, string funcCode, bool hasRight) {
            UserGroupRight userGroupRight = new UserGroupRight();
            userGroupRight.UserGroupCode = userGroupCode;
            userGroupRight.FuncCode = funcCode;
            userGroupRight.HasRight = hasRight;
            return userGroupRight;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserGroupCode {
            get {
                return _UserGroupCode;
            }
            set {
                if (_UserGroupCode != value) {
                    ReportPropertyChanging("UserGroupCode");
                    _UserGroupCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("UserGroupCode");
                }
            }
        }

        private string _FuncCode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FuncCode {
            get {
                return _FuncCode;
            }
            set {
                if (_FuncCode != value) {
                    ReportPropertyChanging("FuncCode");
                    _FuncCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("FuncCode");
                }
            }
        }

        private bool _HasRight;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasRight {
            get {
                return _HasRight;
            }
            set {
                ReportPropertyChanging("HasRight");
                _HasRight = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasRight");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_UserGroupRight_1_0", "SysFunc")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public SysFunc SysFunc {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysFunc>("BELTEDEXModel.FK_UserGroupRight_1_0", "SysFunc").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysFunc>("BELTEDEXModel.FK_UserGroupRight_1_0", "SysFunc").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<SysFunc> SysFuncReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SysFunc>("BELTEDEXModel.FK_UserGroupRight_1_0", "SysFunc");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SysFunc>("BELTEDEXModel.FK_UserGroupRight_1_0", "SysFunc", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_UserGroupRight_0_0", "UserGroup")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public UserGroup UserGroup {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGroup>("BELTEDEXModel.FK_UserGroupRight_0_0", "UserGroup").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGroup>("BELTEDEXModel.FK_UserGroupRight_0_0", "UserGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<UserGroup> UserGroupReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGroup>("BELTEDEXModel.FK_UserGroupRight_0_0", "UserGroup");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserGroup>("BELTEDEXModel.FK_UserGroupRight_0_0", "UserGroup", value);
                }
            }
        }
    }
}
