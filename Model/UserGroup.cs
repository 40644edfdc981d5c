/*
 * Holds one user group as an Entity Framework EntityObject, keyed by a string code with required
 * Chinese and English names and an optional description. CreateUserGroup fills the three required
 * columns; setters pass values through SetValidValue between change notifications, and only the
 * key skips notification when unchanged. Two collections reach related rows through the
 * RelationshipManager: UserAndGroup over FK_UserAndGroup_0_0, mirrored by UserAndGroup.UserGroup,
 * and UserGroupRight over FK_UserGroupRight_0_0.
 */
#pragma warning disable 1591

namespace BELTEDEX.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="UserGroup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class UserGroup : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// 创建一个新的UserGroup对象。
        /// </summary>
        /// <param name="userGroupCode">UserGroupCode属性的初始值。</param>
        /// <param name="userGroupNameCH">UserGroupNameCH属性的初始值。</param>
        /// <param name="userGroupNameEN">UserGroupNameEN属性的初始值。</param>
        public static UserGroup CreateUserGroup(global::System.String userGroupCode, global::System.String userGroupNameCH, global::System.String userGroupNameEN)
        {
            // The group starts detached, with UserGroupDesc null and both collections empty.
            UserGroup userGroup = new UserGroup();
            // The key goes first; a null code throws ConstraintException before the names are set.
            userGroup.UserGroupCode = userGroupCode;
            userGroup.UserGroupNameCH = userGroupNameCH;
            // Both names are required, so a null userGroupNameEN throws even when the Chinese name
            // is given.
            userGroup.UserGroupNameEN = userGroupNameEN;
            return userGroup;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserGroupCode
        {
            get
            {
                return _UserGroupCode;
            }
            set
            {
                // String != compares contents, so reassigning an equal code is ignored; a real
                // change on an attached, non-added group is rejected by ReportPropertyChanging.
                if (_UserGroupCode != value)
                {
                    ReportPropertyChanging("UserGroupCode");
                    // Null throws ConstraintException; an empty code is accepted.
                    _UserGroupCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("UserGroupCode");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key.
        /// </summary>
        private global::System.String _UserGroupCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserGroupNameCH
        {
            get
            {
                return _UserGroupNameCH;
            }
            set
            {
                // No equality check, so every assignment is reported as a change.
                ReportPropertyChanging("UserGroupNameCH");
                // Required: null throws ConstraintException after the changing notification,
                // leaving the old name in place.
                _UserGroupNameCH = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserGroupNameCH");
            }
        }
        private global::System.String _UserGroupNameCH;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserGroupNameEN
        {
            get
            {
                return _UserGroupNameEN;
            }
            set
            {
                ReportPropertyChanging("UserGroupNameEN");
                // Required like the Chinese name; an empty string passes, null does not.
                _UserGroupNameEN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserGroupNameEN");
            }
        }
        private global::System.String _UserGroupNameEN;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserGroupDesc
        {
            get
            {
                return _UserGroupDesc;
            }
            set
            {
                ReportPropertyChanging("UserGroupDesc");
                // The true argument allows null, so the description can be cleared.
                _UserGroupDesc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserGroupDesc");
            }
        }
        private global::System.String _UserGroupDesc;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_UserAndGroup_0_0", "UserAndGroup")]
        public global::System.Data.Objects.DataClasses.EntityCollection<UserAndGroup> UserAndGroup
        {
            get
            {
                // Returns the live collection of link rows for this group; adding a row sets that
                // row's UserGroup end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserAndGroup>("BELTEDEXModel.FK_UserAndGroup_0_0", "UserAndGroup");
            }
            set
            {
                // Null is ignored; a non-null collection is installed with
                // InitializeRelatedCollection for this end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserAndGroup>("BELTEDEXModel.FK_UserAndGroup_0_0", "UserAndGroup", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnore]
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_UserGroupRight_0_0", "UserGroupRight")]
        public global::System.Data.Objects.DataClasses.EntityCollection<UserGroupRight> UserGroupRight
        {
            get
            {
                // Reads the UserGroupRight end of FK_UserGroupRight_0_0; its contents depend on
                // what has been loaded or added.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGroupRight>("BELTEDEXModel.FK_UserGroupRight_0_0", "UserGroupRight");
            }
            set
            {
                // Null is ignored, so a serializer writing null leaves the existing collection in
                // place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGroupRight>("BELTEDEXModel.FK_UserGroupRight_0_0", "UserGroupRight", value);
                }
            }
        }

        #endregion

    }
    
    #endregion

    
}
