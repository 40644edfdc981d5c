/*
 * Holds one link row between a user and a user group as an Entity Framework EntityObject, keyed by
 * a numeric ID with nullable UserCode and UserGroupCode strings. The User and UserGroup navigation
 * properties reach the two related entities over associations FK_UserAndGroup_1_0 and
 * FK_UserAndGroup_0_0, whose other ends are the UserAndGroup collections on User and UserGroup.
 * The scalar codes and the navigation references are separate members, and none of the shown
 * setters copies one into the other.
 */
#pragma warning disable 1591

namespace BELTEDEX.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="UserAndGroup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class UserAndGroup : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// 创建一个新的UserAndGroup对象。
        /// </summary>
        /// <param name="id">ID属性的初始值。</param>
        public static UserAndGroup CreateUserAndGroup(global::System.Int64 id)
        {
            // Only the key is required, so the factory takes just the id; both codes and both
            // references start empty.
            UserAndGroup userAndGroup = new UserAndGroup();
            // An id of 0 equals the default, so the guarded setter raises no notification for it.
            userAndGroup.ID = id;
            return userAndGroup;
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
            get
            {
                return _ID;
            }
            set
            {
                // The guard keeps an assignment of the current key away from
                // ReportPropertyChanging, which rejects key changes on an attached entity that is
                // not newly added.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    // Int64 is passed through unchanged by SetValidValue.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int64 _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserCode
        {
            get
            {
                return _UserCode;
            }
            set
            {
                // No equality check, so notifications fire on every assignment.
                ReportPropertyChanging("UserCode");
                // The true argument allows null, so a row may exist with no user code.
                _UserCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserCode");
            }
        }
        private global::System.String _UserCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserGroupCode
        {
            get
            {
                return _UserGroupCode;
            }
            set
            {
                ReportPropertyChanging("UserGroupCode");
                // Nullable like UserCode; null is accepted and stored.
                _UserGroupCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserGroupCode");
            }
        }
        private global::System.String _UserGroupCode;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_UserAndGroup_1_0", "User")]
        public User User
        {
            get
            {
                // Returns null when no User is linked or loaded for this row.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("BELTEDEXModel.FK_UserAndGroup_1_0", "User").Value;
            }
            // Setting a User moves this row into that user's UserAndGroup collection and out of
            // any previous one; null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("BELTEDEXModel.FK_UserAndGroup_1_0", "User").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<User> UserReference
        {
            get
            {
                // Returns the EntityReference for the User end, which offers Load and EntityKey
                // without touching the User itself.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<User>("BELTEDEXModel.FK_UserAndGroup_1_0", "User");
            }
            set
            {
                // Null is ignored; a non-null reference is installed with
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<User>("BELTEDEXModel.FK_UserAndGroup_1_0", "User", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_UserAndGroup_0_0", "UserGroup")]
        public UserGroup UserGroup
        {
            get
            {
                // Returns null when no UserGroup is linked or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGroup>("BELTEDEXModel.FK_UserAndGroup_0_0", "UserGroup").Value;
            }
            // Setting a UserGroup adds this row to that group's UserAndGroup collection; null
            // removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGroup>("BELTEDEXModel.FK_UserAndGroup_0_0", "UserGroup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<UserGroup> UserGroupReference
        {
            get
            {
                // Same association and role as UserGroup, but returns the reference object rather
                // than its Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGroup>("BELTEDEXModel.FK_UserAndGroup_0_0", "UserGroup");
            }
            set
            {
                // Null is ignored; a non-null reference is installed with
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserGroup>("BELTEDEXModel.FK_UserAndGroup_0_0", "UserGroup", value);
                }
            }
        }

        #endregion

    }
    
    #endregion

    
}
