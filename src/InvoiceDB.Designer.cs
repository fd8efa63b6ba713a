namespace OrderSystem
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="OrderDB", Name="Address")]
    public partial class Address : EntityObject
    {
        public static Address CreateAddress(int id, string address1, string city, string state, string zip, AuditFields auditFields, int userAccountId)
        {
            Address address = new Address();
            address.Id = id;
            address.Address1 = address1;
            address.City = city;
            address.State = state;
            address.Zip = zip;
            address.AuditFields = StructuralObject.VerifyComplexObjectIsNotNull(auditFields, "AuditFields");
            address.UserAccountId = userAccountId;
            return address;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Address1
        {
            get
            {
                return _Address1;
            }
            set
            {
                OnAddress1Changing(value);
                ReportPropertyChanging("Address1");
                _Address1 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Address1");
                OnAddress1Changed();
            }
        }
        private string _Address1;
        partial void OnAddress1Changing(string value);
        partial void OnAddress1Changed();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Address2
        {
            get
            {
                return _Address2;
            }
            set
            {
                OnAddress2Changing(value);
                ReportPropertyChanging("Address2");
                _Address2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Address2");
                OnAddress2Changed();
            }
        }
        private string _Address2;
        partial void OnAddress2Changing(string value);
        partial void OnAddress2Changed();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                OnCityChanging(value);
                ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("City");
                OnCityChanged();
            }
        }
        private string _City;
        partial void OnCityChanging(string value);
        partial void OnCityChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string State
        {
            get
            {
                return _State;
            }
            set
            {
                OnStateChanging(value);
                ReportPropertyChanging("State");
                _State = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("State");
                OnStateChanged();
            }
        }
        private string _State;
        partial void OnStateChanging(string value);
        partial void OnStateChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Zip
        {
            get
            {
                return _Zip;
            }
            set
            {
                OnZipChanging(value);
                ReportPropertyChanging("Zip");
                _Zip = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Zip");
                OnZipChanged();
            }
        }
        private string _Zip;
        partial void OnZipChanging(string value);
        partial void OnZipChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int UserAccountId
        {
            get
            {
                return _UserAccountId;
            }
            set
            {
                OnUserAccountIdChanging(value);
                ReportPropertyChanging("UserAccountId");
                _UserAccountId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserAccountId");
                OnUserAccountIdChanged();
            }
        }
        private int _UserAccountId;
        partial void OnUserAccountIdChanging(int value);
        partial void OnUserAccountIdChanged();

        [EdmComplexPropertyAttribute()]
        [DataMemberAttribute()]
        [XmlElement(IsNullable=true)]
        [SoapElement(IsNullable=true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AuditFields AuditFields
        {
            get
            {
                _AuditFields = GetValidValue(_AuditFields, "AuditFields", false, _AuditFieldsInitialized);
                _AuditFieldsInitialized = true;
                return _AuditFields;
            }
            set
            {
                OnAuditFieldsChanging(value);
                ReportPropertyChanging("AuditFields");
                _AuditFields = SetValidValue(_AuditFields, value, "AuditFields");
                _AuditFieldsInitialized = true;
                ReportPropertyChanged("AuditFields");
                OnAuditFieldsChanged();
            }
        }
        private AuditFields _AuditFields;
        private bool _AuditFieldsInitialized;
        partial void OnAuditFieldsChanging(AuditFields value);
        partial void OnAuditFieldsChanged();

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("OrderDB", "UserAccountAddress", "UserAccount")]
        public UserAccount UserAccount
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccount>("OrderDB.UserAccountAddress", "UserAccount").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccount>("OrderDB.UserAccountAddress", "UserAccount").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UserAccount> UserAccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserAccount>("OrderDB.UserAccountAddress", "UserAccount");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserAccount>("OrderDB.UserAccountAddress", "UserAccount", value);
                }
            }
        }
    }

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="OrderDB", Name="UserAccount")]
    public partial class UserAccount : EntityObject
    {
        public static UserAccount CreateUserAccount(int id, string firstName, string lastName, AuditFields auditFields)
        {
            UserAccount userAccount = new UserAccount();
            userAccount.Id = id;
            userAccount.FirstName = firstName;
            userAccount.LastName = lastName;
            userAccount.AuditFields = StructuralObject.VerifyComplexObjectIsNotNull(auditFields, "AuditFields");
            return userAccount;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                OnFirstNameChanging(value);
                ReportPropertyChanging("FirstName");
                _FirstName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FirstName");
                OnFirstNameChanged();
            }
        }
        private string _FirstName;
        partial void OnFirstNameChanging(string value);
        partial void OnFirstNameChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                OnLastNameChanging(value);
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LastName");
                OnLastNameChanged();
            }
        }
        private string _LastName;
        partial void OnLastNameChanging(string value);
        partial void OnLastNameChanged();

        [EdmComplexPropertyAttribute()]
        [DataMemberAttribute()]
        [XmlElement(IsNullable=true)]
        [SoapElement(IsNullable=true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AuditFields AuditFields
        {
            get
            {
                _AuditFields = GetValidValue(_AuditFields, "AuditFields", false, _AuditFieldsInitialized);
                _AuditFieldsInitialized = true;
                return _AuditFields;
            }
            set
            {
                OnAuditFieldsChanging(value);
                ReportPropertyChanging("AuditFields");
                _AuditFields = SetValidValue(_AuditFields, value, "AuditFields");
                _AuditFieldsInitialized = true;
                ReportPropertyChanged("AuditFields");
                OnAuditFieldsChanged();
            }
        }
        private AuditFields _AuditFields;
        private bool _AuditFieldsInitialized;
        partial void OnAuditFieldsChanging(AuditFields value);
        partial void OnAuditFieldsChanged();

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("OrderDB", "UserAccountAddress", "Address")]
        public EntityCollection<Address> Addresses
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Address>("OrderDB.UserAccountAddress", "Address");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Address>("OrderDB.UserAccountAddress", "Address", value);
                }
            }
        }
    }

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="OrderDB", Name="AuditFields")]
    public partial class AuditFields : ComplexObject
    {
        public static AuditFields CreateAuditFields(global::System.DateTime insertDate, global::System.DateTime updateDate)
        {
            AuditFields auditFields = new AuditFields();
            auditFields.InsertDate = insertDate;
            auditFields.UpdateDate = updateDate;
            return auditFields;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime InsertDate
        {
            get
            {
                return _InsertDate;
            }
            set
            {
                OnInsertDateChanging(value);
                ReportPropertyChanging("InsertDate");
                _InsertDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InsertDate");
                OnInsertDateChanged();
            }
        }
        private global::System.DateTime _InsertDate;
        partial void OnInsertDateChanging(global::System.DateTime value);
        partial void OnInsertDateChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime UpdateDate
        {
            get
            {
                return _UpdateDate;
            }
            set
            {
                OnUpdateDateChanging(value);
                ReportPropertyChanging("UpdateDate");
                _UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UpdateDate");
                OnUpdateDateChanged();
            }
        }
        private global::System.DateTime _UpdateDate;
        partial void OnUpdateDateChanging(global::System.DateTime value);
        partial void OnUpdateDateChanged();
    }

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmComplexTypeAttribute(NamespaceName="OrderDB", Name="UserAccounts_Select_Result")]
    public partial class UserAccounts_Select_Result : ComplexObject
    {
        public static UserAccounts_Select_Result CreateUserAccounts_Select_Result(int id, string firstName, string lastName, global::System.DateTime auditFields_InsertDate, global::System.DateTime auditFields_UpdateDate)
        {
            UserAccounts_Select_Result userAccounts_Select_Result = new UserAccounts_Select_Result();
            userAccounts_Select_Result.Id = id;
            userAccounts_Select_Result.FirstName = firstName;
            userAccounts_Select_Result.LastName = lastName;
            userAccounts_Select_Result.AuditFields_InsertDate = auditFields_InsertDate;
            userAccounts_Select_Result.AuditFields_UpdateDate = auditFields_UpdateDate;
            return userAccounts_Select_Result;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                OnIdChanging(value);
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
                OnIdChanged();
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                OnFirstNameChanging(value);
                ReportPropertyChanging("FirstName");
                _FirstName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FirstName");
                OnFirstNameChanged();
            }
        }
        private string _FirstName;
        partial void OnFirstNameChanging(string value);
        partial void OnFirstNameChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                OnLastNameChanging(value);
                ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LastName");
                OnLastNameChanged();
            }
        }
        private string _LastName;
        partial void OnLastNameChanging(string value);
        partial void OnLastNameChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime AuditFields_InsertDate
        {
            get
            {
                return _AuditFields_InsertDate;
            }
            set
            {
                OnAuditFields_InsertDateChanging(value);
                ReportPropertyChanging("AuditFields_InsertDate");
                _AuditFields_InsertDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AuditFields_InsertDate");
                OnAuditFields_InsertDateChanged();
            }
        }
        private global::System.DateTime _AuditFields_InsertDate;
        partial void OnAuditFields_InsertDateChanging(global::System.DateTime value);
        partial void OnAuditFields_InsertDateChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime AuditFields_UpdateDate
        {
            get
            {
                return _AuditFields_UpdateDate;
            }
            set
            {
                OnAuditFields_UpdateDateChanging(value);
                ReportPropertyChanging("AuditFields_UpdateDate");
                _AuditFields_UpdateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AuditFields_UpdateDate");
                OnAuditFields_UpdateDateChanged();
            }
        }
        private global::System.DateTime _AuditFields_UpdateDate;
        partial void OnAuditFields_UpdateDateChanging(global::System.DateTime value);
        partial void OnAuditFields_UpdateDateChanged();
    }
}
