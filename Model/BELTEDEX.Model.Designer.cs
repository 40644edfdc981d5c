#pragma warning disable 1591

using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

[assembly: EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_City_0_0", "Province", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BELTEDEX.Model.Province), "City", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.City))]
[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_County_0_0", "City", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BELTEDEX.Model.City), "County", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.County))]
[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_User_0_0", "Dept", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BELTEDEX.Model.Dept), "User", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.User))]
[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_EquipParam_0_0", "EquipParamType", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BELTEDEX.Model.EquipParamType), "EquipParam", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.EquipParam))]
[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_RepeaterParam_0_0", "Repeater", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BELTEDEX.Model.Repeater), "RepeaterParam", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.RepeaterParam))]
[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_Repeater_0_0", "SiteLevel", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BELTEDEX.Model.SiteLevel), "Repeater", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.Repeater))]
[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_SysFunc_0_0", "FormCode", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BELTEDEX.Model.FormCode), "SysFunc", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.SysFunc))]
[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_FormCode_0_0", "ModuleCode", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BELTEDEX.Model.ModuleCode), "FormCode", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.FormCode))]
[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_UserGroupRight_0_0", "UserGroup", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BELTEDEX.Model.UserGroup), "UserGroupRight", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.UserGroupRight))]
[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_UserGroupRight_1_0", "SysFunc", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BELTEDEX.Model.SysFunc), "UserGroupRight", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.UserGroupRight))]
[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_UserAndGroup_0_0", "UserGroup", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BELTEDEX.Model.UserGroup), "UserAndGroup", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.UserAndGroup))]
[assembly: EdmRelationshipAttribute("BELTEDEXModel", "FK_UserAndGroup_1_0", "User", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(BELTEDEX.Model.User), "UserAndGroup", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BELTEDEX.Model.UserAndGroup))]

#endregion

namespace BELTEDEX.Model {
	
	#region Entities
	
	#region City
	[EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="City")]
	[global::System.Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class City : EntityObject {
		#region Factory Method
		
		/// <summary>
		/// Create a new City object.
		/// </summary>
		/// <param name="cityCode">Initial value of the CityCode property.</param>
		/// <param name="cityNameCH">Initial value of the CityNameCH property.</param>
		/// <param name="cityNameEN">Initial value of the CityNameEN property.</param>
		/// <param name="provinceCode">Initial value of the ProvinceCode property.</param>
		/// <param name="isMonitored">Initial value of the IsMonitored property.</param>
		public static City CreateCity(global::System.Int16 cityCode, global::System.String cityNameCH, global::System.String cityNameEN, global::System.Int16 provinceCode, global::System.Boolean isMonitored) {
			City city = new City();
			city.CityCode = cityCode;
			city.CityNameCH = cityNameCH;
			city.CityNameEN = cityNameEN;
			city.ProvinceCode = provinceCode;
			city.IsMonitored = isMonitored;
			return city;
		}
		#endregion
		#region Primitive Properties
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int16 CityCode {
			get {
				return _CityCode;
			}
			set {
				if (_CityCode != value) {
					ReportPropertyChanging("CityCode");
					_CityCode = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("CityCode");
				}
			}
		}
		private global::System.Int16 _CityCode;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String CityNameCH {
			get {
				return _CityNameCH;
			}
			set {
				ReportPropertyChanging("CityNameCH");
				_CityNameCH = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("CityNameCH");
			}
		}
		private global::System.String _CityNameCH;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String CityNameEN {
			get {
				return _CityNameEN;
			}
			set {
				ReportPropertyChanging("CityNameEN");
				_CityNameEN = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("CityNameEN");
			}
		}
		private global::System.String _CityNameEN;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int16 ProvinceCode {
			get {
				return _ProvinceCode;
			}
			set {
				ReportPropertyChanging("ProvinceCode");
				_ProvinceCode = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ProvinceCode");
			}
		}
		private global::System.Int16 _ProvinceCode;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean IsMonitored {
			get {
				return _IsMonitored;
			}
			set {
				ReportPropertyChanging("IsMonitored");
				_IsMonitored = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsMonitored");
			}
		}
		private global::System.Boolean _IsMonitored;
		#endregion
		#region Navigation Properties
		
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_City_0_0", "Province")]
		public BELTEDEX.Model.Province Province {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELTEDEX.Model.Province>("BELTEDEXModel.FK_City_0_0", "Province").Value;
			}
			set {
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELTEDEX.Model.Province>("BELTEDEXModel.FK_City_0_0", "Province").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<BELTEDEX.Model.Province> ProvinceReference {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELTEDEX.Model.Province>("BELTEDEXModel.FK_City_0_0", "Province");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BELTEDEX.Model.Province>("BELTEDEXModel.FK_City_0_0", "Province", value);
				}
			}
		}
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_County_0_0", "County")]
		public EntityCollection<BELTEDEX.Model.County> County {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BELTEDEX.Model.County>("BELTEDEXModel.FK_County_0_0", "County");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BELTEDEX.Model.County>("BELTEDEXModel.FK_County_0_0", "County", value);
				}
			}
		}
		#endregion
	}
	#endregion
	#region CommMode
	[EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="CommMode")]
	[global::System.Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class CommMode : EntityObject {
		#region Factory Method
		
		/// <summary>
		/// Create a new CommMode object.
		/// </summary>
		/// <param name="commModeCode">Initial value of the CommModeCode property.</param>
		/// <param name="commModeNameCH">Initial value of the CommModeNameCH property.</param>
		/// <param name="commModeNameEN">Initial value of the CommModeNameEN property.</param>
		public static CommMode CreateCommMode(global::System.Int16 commModeCode, global::System.String commModeNameCH, global::System.String commModeNameEN) {
			CommMode commMode = new CommMode();
			commMode.CommModeCode = commModeCode;
			commMode.CommModeNameCH = commModeNameCH;
			commMode.CommModeNameEN = commModeNameEN;
			return commMode;
		}
		#endregion
		#region Primitive Properties
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int16 CommModeCode {
			get {
				return _CommModeCode;
			}
			set {
				if (_CommModeCode != value) {
					ReportPropertyChanging("CommModeCode");
					_CommModeCode = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("CommModeCode");
				}
			}
		}
		private global::System.Int16 _CommModeCode;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String CommModeNameCH {
			get {
				return _CommModeNameCH;
			}
			set {
				ReportPropertyChanging("CommModeNameCH");
				_CommModeNameCH = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("CommModeNameCH");
			}
		}
		private global::System.String _CommModeNameCH;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String CommModeNameEN {
			get {
				return _CommModeNameEN;
			}
			set {
				ReportPropertyChanging("CommModeNameEN");
				_CommModeNameEN = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("CommModeNameEN");
			}
		}
		private global::System.String _CommModeNameEN;
		#endregion
	}
	#endregion
	#region County
	[EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="County")]
	[global::System.Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class County : EntityObject {
		#region Factory Method
		
		/// <summary>
		/// Create a new County object.
		/// </summary>
		/// <param name="countyCode">Initial value of the CountyCode property.</param>
		/// <param name="countyNameCH">Initial value of the CountyNameCH property.</param>
		/// <param name="countyNameEN">Initial value of the CountyNameEN property.</param>
		/// <param name="cityCode">Initial value of the CityCode property.</param>
		/// <param name="isMonitored">Initial value of the IsMonitored property.</param>
		public static County CreateCounty(global::System.Int16 countyCode, global::System.String countyNameCH, global::System.String countyNameEN, global::System.Int16 cityCode, global::System.Boolean isMonitored) {
			County county = new County();
			county.CountyCode = countyCode;
			county.CountyNameCH = countyNameCH;
			county.CountyNameEN = countyNameEN;
			county.CityCode = cityCode;
			county.IsMonitored = isMonitored;
			return county;
		}
		#endregion
		#region Primitive Properties
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int16 CountyCode {
			get {
				return _CountyCode;
			}
			set {
				if (_CountyCode != value) {
					ReportPropertyChanging("CountyCode");
					_CountyCode = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("CountyCode");
				}
			}
		}
		private global::System.Int16 _CountyCode;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String CountyNameCH {
			get {
				return _CountyNameCH;
			}
			set {
				ReportPropertyChanging("CountyNameCH");
				_CountyNameCH = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("CountyNameCH");
			}
		}
		private global::System.String _CountyNameCH;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String CountyNameEN {
			get {
				return _CountyNameEN;
			}
			set {
				ReportPropertyChanging("CountyNameEN");
				_CountyNameEN = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("CountyNameEN");
			}
		}
		private global::System.String _CountyNameEN;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int16 CityCode {
			get {
				return _CityCode;
			}
			set {
				ReportPropertyChanging("CityCode");
				_CityCode = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("CityCode");
			}
		}
		private global::System.Int16 _CityCode;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean IsMonitored {
			get {
				return _IsMonitored;
			}
			set {
				ReportPropertyChanging("IsMonitored");
				_IsMonitored = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsMonitored");
			}
		}
		private global::System.Boolean _IsMonitored;
		#endregion
		#region Navigation Properties
		
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_County_0_0", "City")]
		public BELTEDEX.Model.City City {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELTEDEX.Model.City>("BELTEDEXModel.FK_County_0_0", "City").Value;
			}
			set {
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELTEDEX.Model.City>("BELTEDEXModel.FK_County_0_0", "City").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<BELTEDEX.Model.City> CityReference {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BELTEDEX.Model.City>("BELTEDEXModel.FK_County_0_0", "City");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BELTEDEX.Model.City>("BELTEDEXModel.FK_County_0_0", "City", value);
				}
			}
		}
		#endregion
	}
	#endregion
	#region Dept
	[EdmEntityTypeAttribute(NamespaceName="BELTEDEXModel", Name="Dept")]
	[global::System.Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class Dept : EntityObject {
		#region Factory Method
		
		/// <summary>
		/// Create a new Dept object.
		/// </summary>
		/// <param name="deptCode">Initial value of the DeptCode property.</param>
		/// <param name="upperDeptCode">Initial value of the UpperDeptCode property.</param>
		/// <param name="deptNameCH">Initial value of the DeptNameCH property.</param>
		/// <param name="deptNameEN">Initial value of the DeptNameEN property.</param>
		/// <param name="deptLevel">Initial value of the DeptLevel property.</param>
		public static Dept CreateDept(global::System.String deptCode, global::System.String upperDeptCode, global::System.String deptNameCH, global::System.String deptNameEN, global::System.Int64 deptLevel) {
			Dept dept = new Dept();
			dept.DeptCode = deptCode;
			dept.UpperDeptCode = upperDeptCode;
			dept.DeptNameCH = deptNameCH;
			dept.DeptNameEN = deptNameEN;
			dept.DeptLevel = deptLevel;
			return dept;
		}
		#endregion
		#region Primitive Properties
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String DeptCode {
			get {
				return _DeptCode;
			}
			set {
				if (_DeptCode != value) {
					ReportPropertyChanging("DeptCode");
					_DeptCode = StructuralObject.SetValidValue(value, false);
					ReportPropertyChanged("DeptCode");
				}
			}
		}
		private global::System.String _DeptCode;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String UpperDeptCode {
			get {
				return _UpperDeptCode;
			}
			set {
				ReportPropertyChanging("UpperDeptCode");
				_UpperDeptCode = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("UpperDeptCode");
			}
		}
		private global::System.String _UpperDeptCode;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String DeptNameCH {
			get {
				return _DeptNameCH;
			}
			set {
				ReportPropertyChanging("DeptNameCH");
				_DeptNameCH = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("DeptNameCH");
			}
		}
		private global::System.String _DeptNameCH;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String DeptNameEN {
			get {
				return _DeptNameEN;
			}
			set {
				ReportPropertyChanging("DeptNameEN");
				_DeptNameEN = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("DeptNameEN");
			}
		}
		private global::System.String _DeptNameEN;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String DeptDesc {
			get {
				return _DeptDesc;
			}
			set {
				ReportPropertyChanging("DeptDesc");
				_DeptDesc = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("DeptDesc");
			}
		}
		private global::System.String _DeptDesc;
		
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int64 DeptLevel {
			get {
				return _DeptLevel;
			}
			set {
				ReportPropertyChanging("DeptLevel");
				_DeptLevel = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DeptLevel");
			}
		}
		private global::System.Int64 _DeptLevel;
		#endregion
		#region Navigation Properties
		
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("BELTEDEXModel", "FK_User_0_0", "User")]
		public EntityCollection<BELTEDEX.Model.User> User {
			get {
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BELTEDEX.Model.User>("BELTEDEXModel.FK_User_0_0", "User");
			}
			set {
				if ((value != null)) {
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BELTEDEX.Model.User>("BELTEDEXModel.FK_User_0_0", "User", value);
				}
			}
		}
		#endregion
	}
	#endregion
	#endregion
}
#pragma warning restore 1591
