/*
 * The rest of the generated client of the document service: its data contracts, the service
 * contract and DocumentManagementServiceClient, which takes its binding and endpoint from the
 * app's config file (JaldaLinWcfApi then points the endpoint at the site's address).
 */
namespace ObraTo.JaldaLin.DocumentManagement
{
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IndexFieldMessage", Namespace="http://schemas.datacontract.org/2004/07/fenvoVo.Web.Services.Cont" +
        "racts")]
    [System.SerializableAttribute()]
    public partial class IndexFieldMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ColumnTypeField;
        
        private string DisplayNameField;
        
        private object DisplayValueField;
        
        private string FieldNameField;
        
        private object FieldValueField;
        
        private int IndexMetadataIDField;
        
        private bool IsStructuredIndexFieldField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ColumnType
        {
            get
            {
                return this.ColumnTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ColumnTypeField, value) != true))
                {
                    this.ColumnTypeField = value;
                    this.RaisePropertyChanged("ColumnType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string DisplayName
        {
            get
            {
                return this.DisplayNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DisplayNameField, value) != true))
                {
                    this.DisplayNameField = value;
                    this.RaisePropertyChanged("DisplayName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public object DisplayValue
        {
            get
            {
                return this.DisplayValueField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DisplayValueField, value) != true))
                {
                    this.DisplayValueField = value;
                    this.RaisePropertyChanged("DisplayValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string FieldName
        {
            get
            {
                return this.FieldNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FieldNameField, value) != true))
                {
                    this.FieldNameField = value;
                    this.RaisePropertyChanged("FieldName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public object FieldValue
        {
            get
            {
                return this.FieldValueField;
            }
            set
            {
                if ((object.ReferenceEquals(this.FieldValueField, value) != true))
                {
                    this.FieldValueField = value;
                    this.RaisePropertyChanged("FieldValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int IndexMetadataID
        {
            get
            {
                return this.IndexMetadataIDField;
            }
            set
            {
                if ((this.IndexMetadataIDField.Equals(value) != true))
                {
                    this.IndexMetadataIDField = value;
                    this.RaisePropertyChanged("IndexMetadataID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsStructuredIndexField
        {
            get
            {
                return this.IsStructuredIndexFieldField;
            }
            set
            {
                if ((this.IsStructuredIndexFieldField.Equals(value) != true))
                {
                    this.IsStructuredIndexFieldField = value;
                    this.RaisePropertyChanged("IsStructuredIndexField");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Filter", Namespace="http://schemas.datacontract.org/2004/07/fenvoVo.Web.Services.Cont" +
        "racts")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ObraTo.JaldaLin.DocumentManagement.BetweenFilter))]
    public partial class Filter : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string fieldNameField;
        
        private object fieldValueField;
        
        private ObraTo.JaldaLin.DocumentManagement.FilterOperator filterOperatorField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string fieldName
        {
            get
            {
                return this.fieldNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.fieldNameField, value) != true))
                {
                    this.fieldNameField = value;
                    this.RaisePropertyChanged("fieldName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public object fieldValue
        {
            get
            {
                return this.fieldValueField;
            }
            set
            {
                if ((object.ReferenceEquals(this.fieldValueField, value) != true))
                {
                    this.fieldValueField = value;
                    this.RaisePropertyChanged("fieldValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ObraTo.JaldaLin.DocumentManagement.FilterOperator filterOperator
        {
            get
            {
                return this.filterOperatorField;
            }
            set
            {
                if ((this.filterOperatorField.Equals(value) != true))
                {
                    this.filterOperatorField = value;
                    this.RaisePropertyChanged("filterOperator");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BetweenFilter", Namespace="http://schemas.datacontract.org/2004/07/fenvoVo.Web.Services.Cont" +
        "racts")]
    [System.SerializableAttribute()]
    public partial class BetweenFilter : ObraTo.JaldaLin.DocumentManagement.Filter
    {
        
        private object _beginValueField;
        
        private object _endValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public object _beginValue
        {
            get
            {
                return this._beginValueField;
            }
            set
            {
                if ((object.ReferenceEquals(this._beginValueField, value) != true))
                {
                    this._beginValueField = value;
                    this.RaisePropertyChanged("_beginValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public object _endValue
        {
            get
            {
                return this._endValueField;
            }
            set
            {
                if ((object.ReferenceEquals(this._endValueField, value) != true))
                {
                    this._endValueField = value;
                    this.RaisePropertyChanged("_endValue");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentCommentMessage", Namespace="http://schemas.datacontract.org/2004/07/fenvoVo.Web.Services.Cont" +
        "racts")]
    [System.SerializableAttribute()]
    public partial class DocumentCommentMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SimpleUserMessage", Namespace="http://schemas.datacontract.org/2004/07/fenvoVo.Web.Services.Cont" +
        "racts")]
    [System.SerializableAttribute()]
    public partial class SimpleUserMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FilterOperator", Namespace="http://schemas.datacontract.org/2004/07/fenvoVo.Web.Services.Cont" +
        "racts")]
    public enum FilterOperator : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EqualTo = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LessThan = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterThan = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEqualTo = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LessThanEqualTo = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GreaterThanEqualTo = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeginsWith = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EndsWith = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contains = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityAccessMethod", Namespace="http://schemas.datacontract.org/2004/07/fenvoVo.Web.Services.Cont" +
        "racts")]
    public enum SecurityAccessMethod : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="JaldaLin.DocumentManagement.IDocumentManagementService")]
    public interface IDocumentManagementService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentManagementService/GetIndexFieldList", ReplyAction="http://tempuri.org/IDocumentManagementService/GetIndexFieldListResponse")]
        ObraTo.JaldaLin.DocumentManagement.IndexFieldMessage[] GetIndexFieldList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentManagementService/GetStructuredIndexValues", ReplyAction="http://tempuri.org/IDocumentManagementService/GetStructuredIndexValuesResponse")]
        ObraTo.JaldaLin.DocumentManagement.IndexFieldMessage[] GetStructuredIndexValues(int indexMetadataId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentManagementService/GetDocumentSearchResults", ReplyAction="http://tempuri.org/IDocumentManagementService/GetDocumentSearchResultsResponse")]
        ObraTo.JaldaLin.DocumentManagement.DocumentMessage[] GetDocumentSearchResults(ObraTo.JaldaLin.DocumentManagement.Filter[] filters, string orderBy, ObraTo.JaldaLin.DocumentManagement.SecurityAccessMethod securityAccessMethod);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentManagementService/GetDocumentInformation", ReplyAction="http://tempuri.org/IDocumentManagementService/GetDocumentInformationResponse")]
        ObraTo.JaldaLin.DocumentManagement.DocumentMessage GetDocumentInformation(int documentId, ObraTo.JaldaLin.DocumentManagement.SecurityAccessMethod securityAccessMethod);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentManagementService/GetDocumentContents", ReplyAction="http://tempuri.org/IDocumentManagementService/GetDocumentContentsResponse")]
        byte[] GetDocumentContents(int documentId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDocumentManagementService/DeleteDocument", ReplyAction="http://tempuri.org/IDocumentManagementService/DeleteDocumentResponse")]
        bool DeleteDocument(int documentId);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class DocumentManagementServiceClient : System.ServiceModel.ClientBase<ObraTo.JaldaLin.DocumentManagement.IDocumentManagementService>, ObraTo.JaldaLin.DocumentManagement.IDocumentManagementService
    {
        
        public DocumentManagementServiceClient()
        {
        }
        
        public ObraTo.JaldaLin.DocumentManagement.IndexFieldMessage[] GetIndexFieldList()
        {
            return base.Channel.GetIndexFieldList();
        }
        
        public ObraTo.JaldaLin.DocumentManagement.IndexFieldMessage[] GetStructuredIndexValues(int indexMetadataId)
        {
            return base.Channel.GetStructuredIndexValues(indexMetadataId);
        }
        
        public ObraTo.JaldaLin.DocumentManagement.DocumentMessage[] GetDocumentSearchResults(ObraTo.JaldaLin.DocumentManagement.Filter[] filters, string orderBy, ObraTo.JaldaLin.DocumentManagement.SecurityAccessMethod securityAccessMethod)
        {
            return base.Channel.GetDocumentSearchResults(filters, orderBy, securityAccessMethod);
        }
        
        public ObraTo.JaldaLin.DocumentManagement.DocumentMessage GetDocumentInformation(int documentId, ObraTo.JaldaLin.DocumentManagement.SecurityAccessMethod securityAccessMethod)
        {
            return base.Channel.GetDocumentInformation(documentId, securityAccessMethod);
        }
        
        public byte[] GetDocumentContents(int documentId)
        {
            return base.Channel.GetDocumentContents(documentId);
        }
        
        public bool DeleteDocument(int documentId)
        {
            return base.Channel.DeleteDocument(documentId);
        }
    }
}
