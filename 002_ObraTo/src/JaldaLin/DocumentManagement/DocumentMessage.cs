namespace ObraTo.JaldaLin.DocumentManagement
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentTypeMessage", Namespace="http://schemas.datacontract.org/2004/07/fenvoVo.Web.Services.Cont" +
        "racts")]
    [System.SerializableAttribute()]
    public partial class DocumentTypeMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int documentTypeIdField;
        
        private string documentTypeNameField;
        
        private bool isInternalField;
        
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
        public int documentTypeId
        {
            get
            {
                return this.documentTypeIdField;
            }
            set
            {
                if ((this.documentTypeIdField.Equals(value) != true))
                {
                    this.documentTypeIdField = value;
                    this.RaisePropertyChanged("documentTypeId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string documentTypeName
        {
            get
            {
                return this.documentTypeNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.documentTypeNameField, value) != true))
                {
                    this.documentTypeNameField = value;
                    this.RaisePropertyChanged("documentTypeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool isInternal
        {
            get
            {
                return this.isInternalField;
            }
            set
            {
                if ((this.isInternalField.Equals(value) != true))
                {
                    this.isInternalField = value;
                    this.RaisePropertyChanged("isInternal");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAccessMessage", Namespace="http://schemas.datacontract.org/2004/07/fenvoVo.Web.Services.Cont" +
        "racts")]
    [System.SerializableAttribute()]
    public partial class UserAccessMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool accessFlagField;
        
        private int userIdField;
        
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
        public bool accessFlag
        {
            get
            {
                return this.accessFlagField;
            }
            set
            {
                if ((this.accessFlagField.Equals(value) != true))
                {
                    this.accessFlagField = value;
                    this.RaisePropertyChanged("accessFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                if ((this.userIdField.Equals(value) != true))
                {
                    this.userIdField = value;
                    this.RaisePropertyChanged("userId");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentMessage", Namespace="http://schemas.datacontract.org/2004/07/fenvoVo.Web.Services.Cont" +
        "racts")]
    [System.SerializableAttribute()]
    public partial class DocumentMessage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private DocumentCommentMessage[] commentsField;
        
        private System.DateTime creationDateField;
        
        private string descriptionField;
        
        private int documentIdField;
        
        private DocumentTypeMessage documentTypeField;
        
        private string filePathField;

        private long fileSizeField;

        private IndexFieldMessage[] indexfieldsField;
        
        private System.DateTime modifcationDateField;
        
        private SimpleUserMessage[] simpleUserMessagesField;
        
        private int versionIdField;
        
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
        public DocumentCommentMessage[] comments
        {
            get
            {
                return this.commentsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.commentsField, value) != true))
                {
                    this.commentsField = value;
                    this.RaisePropertyChanged("comments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime creationDate
        {
            get
            {
                return this.creationDateField;
            }
            set
            {
                if ((this.creationDateField.Equals(value) != true))
                {
                    this.creationDateField = value;
                    this.RaisePropertyChanged("creationDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.descriptionField, value) != true))
                {
                    this.descriptionField = value;
                    this.RaisePropertyChanged("description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int documentId
        {
            get
            {
                return this.documentIdField;
            }
            set
            {
                if ((this.documentIdField.Equals(value) != true))
                {
                    this.documentIdField = value;
                    this.RaisePropertyChanged("documentId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DocumentTypeMessage documentType
        {
            get
            {
                return this.documentTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.documentTypeField, value) != true))
                {
                    this.documentTypeField = value;
                    this.RaisePropertyChanged("documentType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string filePath
        {
            get
            {
                return this.filePathField;
            }
            set
            {
                if ((object.ReferenceEquals(this.filePathField, value) != true))
                {
                    this.filePathField = value;
                    this.RaisePropertyChanged("filePath");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long fileSize
        {
            get
            {
                return this.fileSizeField;
            }
            set
            {
                if ((this.fileSizeField.Equals(value) != true))
                {
                    this.fileSizeField = value;
                    this.RaisePropertyChanged("fileSize");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public IndexFieldMessage[] indexfields
        {
            get
            {
                return this.indexfieldsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.indexfieldsField, value) != true))
                {
                    this.indexfieldsField = value;
                    this.RaisePropertyChanged("indexfields");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime modifcationDate
        {
            get
            {
                return this.modifcationDateField;
            }
            set
            {
                if ((this.modifcationDateField.Equals(value) != true))
                {
                    this.modifcationDateField = value;
                    this.RaisePropertyChanged("modifcationDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public SimpleUserMessage[] simpleUserMessages
        {
            get
            {
                return this.simpleUserMessagesField;
            }
            set
            {
                if ((object.ReferenceEquals(this.simpleUserMessagesField, value) != true))
                {
                    this.simpleUserMessagesField = value;
                    this.RaisePropertyChanged("simpleUserMessages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int versionId
        {
            get
            {
                return this.versionIdField;
            }
            set
            {
                if ((this.versionIdField.Equals(value) != true))
                {
                    this.versionIdField = value;
                    this.RaisePropertyChanged("versionId");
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
}
