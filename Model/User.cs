/*
 * Holds one user account as an Entity Framework EntityObject: a string key, Chinese and English
 * names, a department code, availability and login flags, and optional description, password and
 * login address. CreateUser fills every non-nullable column; the optional ones start null. Scalar
 * setters route values through SetValidValue between change notifications, and only the UserCode
 * key skips notification when unchanged. Related entities are reached through the
 * RelationshipManager: Dept over association FK_User_0_0, and the UserAndGroup collection over
 * FK_UserAndGroup_1_0, whose other end is UserAndGroup.User.
 */
#pragma warning disable 1591

namespace BELTEDEX.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="User")]
    public class User : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// 创建一个新的User对象。
        /// </summary>
        /// <param name="userCode">UserCode属性的初始值。</param>
        /// <param name="userNameCH">UserNameCH属性的初始值。</param>
        /// <param name="userNameEN">UserNameEN属性的初始值。</param>
        /// <param name="deptCode">DeptCode属性的初始值。</param>
        /// <param name="isUnavailable">IsUnavailable属性的初始值。</param>
        /// <param name="isLogined">IsLogined属性的初始值。</param>
        public static User CreateUser(global::System.String userCode, global::System.String userNameCH, global::System.String userNameEN, global::System.String deptCode, global::System.Boolean isUnavailable, global::System.Boolean isLogined)
        {
            // The user starts detached; UserDesc, UserPassword and LoginAddress stay null and no
            // Dept is linked.
            User user = new User();
            // The key is assigned first; a null userCode throws ConstraintException before any
            // other field is set.
            user.UserCode = userCode;
            user.UserNameCH = userNameCH;
            user.UserNameEN = userNameEN;
            // deptCode is stored only as a scalar; the Dept navigation reference is not looked up
            // or set from it here.
            user.DeptCode = deptCode;
            // Both flags are plain Booleans and their setters have no equality check, so even
            // false, the default, is reported as a change.
            user.IsUnavailable = isUnavailable;
            user.IsLogined = isLogined;
            return user;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserCode
        {
            // Returns the backing field; null only on an instance made with new whose key was
            // never set.
            get
            {
                return _UserCode;
            }
            set
            {
                // String != compares contents, so an equal code held in another string instance is
                // ignored; a different code on an attached, non-added user reaches
                // ReportPropertyChanging, which rejects key changes.
                if (_UserCode != value)
                {
                    ReportPropertyChanging("UserCode");
                    // Null throws ConstraintException; an empty string is accepted as a key value
                    // here.
                    _UserCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("UserCode");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key.
        /// </summary>
        private global::System.String _UserCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserNameCH
        {
            get
            {
                return _UserNameCH;
            }
            set
            {
                // Required name: null throws ConstraintException, empty is accepted.
                ReportPropertyChanging("UserNameCH");
                _UserNameCH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserNameCH");
            }
        }
        private global::System.String _UserNameCH;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserNameEN
        {
            get
            {
                return _UserNameEN;
            }
            set
            {
                ReportPropertyChanging("UserNameEN");
                // Also required, so callers with no English name must pass a non-null string such
                // as an empty one.
                _UserNameEN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserNameEN");
            }
        }
        private global::System.String _UserNameEN;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserDesc
        {
            get
            {
                return _UserDesc;
            }
            set
            {
                ReportPropertyChanging("UserDesc");
                // Optional text; null clears it.
                _UserDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserDesc");
            }
        }
        private global::System.String _UserDesc;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserPassword
        {
            get
            {
                return _UserPassword;
            }
            set
            {
                ReportPropertyChanging("UserPassword");
                // The value is stored exactly as given, with null allowed; this setter applies no
                // transformation to it.
                _UserPassword = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserPassword");
            }
        }
        private global::System.String _UserPassword;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DeptCode
        {
            get
            {
                return _DeptCode;
            }
            set
            {
                // Required even when the Dept reference is not loaded; null throws
                // ConstraintException.
                ReportPropertyChanging("DeptCode");
                _DeptCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DeptCode");
            }
        }
        private global::System.String _DeptCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsUnavailable
        {
            get
            {
                return _IsUnavailable;
            }
            set
            {
                // No equality check, so every assignment marks the flag modified.
                ReportPropertyChanging("IsUnavailable");
                _IsUnavailable = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsUnavailable");
            }
        }
        private global::System.Boolean _IsUnavailable;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsLogined
        {
            get
            {
                return _IsLogined;
            }
            set
            {
                // Every assignment raises both notifications, whether or not the flag actually
                // changes.
                ReportPropertyChanging("IsLogined");
                _IsLogined = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsLogined");
            }
        }
        private global::System.Boolean _IsLogined;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LoginAddress
        {
            get
            {
                return _LoginAddress;
            }
            set
            {
                ReportPropertyChanging("LoginAddress");
                // Nullable, so null clears the stored login address.
                _LoginAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LoginAddress");
            }
        }
        private global::System.String _LoginAddress;
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_User_0_0", "Dept")]
        public Dept Dept
        {
            // This reads the Dept end of BELTEDEXModel.FK_User_0_0 and returns null when the
            // reference holds no Dept. The association name and the role "Dept" must match the
            // model and the DeptReference property.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dept>("BELTEDEXModel.FK_User_0_0", "Dept").Value;
            }
            // Setting Value links this user to the given Dept through the relationship manager;
            // assigning null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dept>("BELTEDEXModel.FK_User_0_0", "Dept").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Dept> DeptReference
        {
            // Returns the EntityReference object itself rather than the Dept, giving access to
            // Load, IsLoaded and EntityKey; it uses the same association and role as Dept.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dept>("BELTEDEXModel.FK_User_0_0", "Dept");
            }
            set
            {
                // A null value is ignored, so a serializer writing null cannot drop the reference
                // object; a non-null one is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dept>("BELTEDEXModel.FK_User_0_0", "Dept", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_UserAndGroup_1_0", "UserAndGroup")]
        public global::System.Data.Objects.DataClasses.EntityCollection<UserAndGroup> UserAndGroup
        {
            get
            {
                // Returns the live collection of link rows for this user; adding a row to it sets
                // that row's User end, and its contents depend on what has been loaded or added.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserAndGroup>("BELTEDEXModel.FK_UserAndGroup_1_0", "UserAndGroup");
            }
            set
            {
                // Null is ignored here as well; a non-null collection is installed with
                // InitializeRelatedCollection for the FK_UserAndGroup_1_0 end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserAndGroup>("BELTEDEXModel.FK_UserAndGroup_1_0", "UserAndGroup", value);
                }
            }
        }

        #endregion

    }
    
    #endregion

    
}
