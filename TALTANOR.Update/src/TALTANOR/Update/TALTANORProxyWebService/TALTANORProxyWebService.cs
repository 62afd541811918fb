#pragma warning disable 1591

namespace TALTANOR.Update.TALTANORProxyWebService {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AppUpdateResponse", Namespace="http://updates.example")]
    public class AppUpdateResponse : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Holds elements the data contract serializer read but this class does not declare, and
        /// hands them back when the object is written again. NonSerialized keeps the field out of
        /// field-based serialization under the Serializable attribute, so only the data-contract
        /// path fills it.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		/// <summary>
		/// This field has no OptionalField mark, and its data member is IsRequired. A reply with no
		/// AllowUpdate element therefore makes deserialization throw instead of quietly leaving
		/// false.
		/// </summary>
		private bool AllowUpdateField;

		private bool UpdateExistsField;

		/// <summary>
		/// With EmitDefaultValue=false, a null Url writes no element at all, while an empty string
		/// is still written. An absent element on read leaves the field null.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string UrlField;

		/// <summary>
		/// Url, UpdateExists and AllowUpdate carry no Order, so the serializer writes them first in
		/// alphabetical order: AllowUpdate, UpdateExists, Url. It then writes Message (3), Mode
		/// (4), ServiceVersion (5), IsExceptionOccurred (6) and BundleDetailLink (7), and the
		/// reader expects that same sequence.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string MessageField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ModeField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ServiceVersionField;

		/// <summary>
		/// Required like the other boolean flags in this class, so a reply that leaves it out fails
		/// to deserialize rather than reading as false.
		/// </summary>
		private bool IsExceptionOccurredField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string BundleDetailLinkField;

		/// <summary>
		/// Browsable(false) hides this from property grids. It has no DataMember attribute, so it
		/// is never written as an element of its own; its contents are merged back in as the
		/// unknown elements they came from.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool AllowUpdate {
            get {
                return this.AllowUpdateField;
            }
            set {
                // A bool is compared by value with Equals. Assigning true over true does nothing,
                // while assigning false over true stores false and notifies subscribers with the
                // name "AllowUpdate".
                if ((this.AllowUpdateField.Equals(value) != true)) {
                    this.AllowUpdateField = value;
                    this.RaisePropertyChanged("AllowUpdate");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool UpdateExists {
            get {
                return this.UpdateExistsField;
            }
            set {
                if ((this.UpdateExistsField.Equals(value) != true)) {
                    this.UpdateExistsField = value;
                    this.RaisePropertyChanged("UpdateExists");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                // Strings are compared by reference, not by content. A new string with the same
                // text as the current one is still stored and raises "Url", while null over null
                // raises nothing.
                if ((object.ReferenceEquals(this.UrlField, value) != true)) {
                    this.UrlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Mode {
            get {
                return this.ModeField;
            }
            set {
                if ((object.ReferenceEquals(this.ModeField, value) != true)) {
                    this.ModeField = value;
                    this.RaisePropertyChanged("Mode");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string ServiceVersion {
            get {
                return this.ServiceVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceVersionField, value) != true)) {
                    this.ServiceVersionField = value;
                    this.RaisePropertyChanged("ServiceVersion");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public bool IsExceptionOccurred {
            get {
                return this.IsExceptionOccurredField;
            }
            set {
                if ((this.IsExceptionOccurredField.Equals(value) != true)) {
                    this.IsExceptionOccurredField = value;
                    this.RaisePropertyChanged("IsExceptionOccurred");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string BundleDetailLink {
            get {
                return this.BundleDetailLinkField;
            }
            set {
                if ((object.ReferenceEquals(this.BundleDetailLinkField, value) != true)) {
                    this.BundleDetailLinkField = value;
                    this.RaisePropertyChanged("BundleDetailLink");
                }
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local first means a handler removed on another thread,
            // between the null check and the call, cannot turn the call into a null dereference.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers, a setter only stores its field and no event arguments are
            // allocated.
            if ((propertyChanged != null)) {
                // The sender is this object, and the argument carries the exact name string the
                // setter passed. A binding keyed on "BundleDetailLink" must match it letter for
                // letter.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="DeviceCheckResponse", Namespace="http://updates.example")]
    public class DeviceCheckResponse : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Keeps unknown elements of a device check reply, the same round-trip holder the other
        /// contracts in this namespace carry.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		/// <summary>
		/// AllowUpdate and IsExceptionOccurred are the only required members here. A reply missing
		/// either one makes deserialization throw.
		/// </summary>
		private bool AllowUpdateField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string MessageField;

		/// <summary>
		/// AllowUpdate, Message and Mode have no Order, so they are written alphabetically in that
		/// sequence, followed by IsExceptionOccurred with Order=3.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ModeField;

		private bool IsExceptionOccurredField;

		[global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool AllowUpdate {
            get {
                return this.AllowUpdateField;
            }
            set {
                if ((this.AllowUpdateField.Equals(value) != true)) {
                    this.AllowUpdateField = value;
                    this.RaisePropertyChanged("AllowUpdate");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                // Reference comparison again: Message is replaced and the event raised whenever a
                // different string instance arrives, even if its text is equal.
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Mode {
            get {
                return this.ModeField;
            }
            set {
                if ((object.ReferenceEquals(this.ModeField, value) != true)) {
                    this.ModeField = value;
                    this.RaisePropertyChanged("Mode");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool IsExceptionOccurred {
            get {
                return this.IsExceptionOccurredField;
            }
            set {
                if ((this.IsExceptionOccurredField.Equals(value) != true)) {
                    this.IsExceptionOccurredField = value;
                    this.RaisePropertyChanged("IsExceptionOccurred");
                }
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // No subscribers means the setter returns after storing the field.
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfNameValuePair", Namespace="http://tempuri.org/", ItemName="NameValuePair")]
    public class ArrayOfNameValuePair : global::System.Collections.Generic.List<NameValuePair> {
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="NameValuePair", Namespace="http://updates.example")]
    public class NameValuePair : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// These pairs are the items of ArrayOfNameValuePair, which is a plain List. That list's
        /// collection contract names each element NameValuePair, under a namespace different from
        /// the one on this class's own contract. Nothing in the list stops two pairs from sharing a
        /// Name.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		/// <summary>
		/// Name and Value are both optional and neither has an Order, so Name is written before
		/// Value. A null Name or Value writes no element, and an absent one reads back as null.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string NameField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ValueField;

		[global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                // A different string instance always replaces the stored Name and notifies, even
                // when its text is unchanged.
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ServerResponse", Namespace="http://updates.example")]
    public class ServerResponse : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Keeps any elements of a server reply that this contract does not name, returning them
        /// when the reply is written again.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		/// <summary>
		/// AllowSRUpdate, LicenseChanged, ExceptionThrown, Action, IsBundle and UpgradeThrottled
		/// carry no OptionalField mark and are IsRequired. A reply missing any of them fails to
		/// deserialize.
		/// </summary>
		private bool AllowSRUpdateField;

		/// <summary>
		/// The license arrives as raw bytes, which the data contract serializer writes as base64
		/// text. A null array writes no element.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private byte[] LicenseField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string SrConfigurationUrlField;

		/// <summary>
		/// AllowSRUpdate, License and SrConfigurationUrl have no Order and are written first in
		/// alphabetical order. Message (3) through UpgradeThrottled (13) follow in ascending Order.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string MessageField;

		private bool LicenseChangedField;

		private bool ExceptionThrownField;

		/// <summary>
		/// Action is required with Order=6. Its setter detects a change with Equals rather than by
		/// reference, the same as the boolean members.
		/// </summary>
		private UpdateAction ActionField;

		/// <summary>
		/// Bundle is a nested BundleInfo that is left out when null, and an absent element on read
		/// leaves it null. Code reading DownloadURL or PackageSize through it has to handle that
		/// case.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private BundleInfo BundleField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string SubscriptionStatusField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ModeField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string StatusChangedMessageField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string LicenseFileNameField;

		private bool IsBundleField;

		private bool UpgradeThrottledField;

		[global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool AllowSRUpdate {
            get {
                return this.AllowSRUpdateField;
            }
            set {
                if ((this.AllowSRUpdateField.Equals(value) != true)) {
                    this.AllowSRUpdateField = value;
                    this.RaisePropertyChanged("AllowSRUpdate");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public byte[] License {
            get {
                return this.LicenseField;
            }
            set {
                // Arrays are compared by reference. A fresh array with identical bytes still
                // notifies "License", while editing the current array's bytes in place raises
                // nothing, because the setter is never called.
                if ((object.ReferenceEquals(this.LicenseField, value) != true)) {
                    this.LicenseField = value;
                    this.RaisePropertyChanged("License");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SrConfigurationUrl {
            get {
                return this.SrConfigurationUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.SrConfigurationUrlField, value) != true)) {
                    this.SrConfigurationUrlField = value;
                    this.RaisePropertyChanged("SrConfigurationUrl");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool LicenseChanged {
            get {
                return this.LicenseChangedField;
            }
            set {
                if ((this.LicenseChangedField.Equals(value) != true)) {
                    this.LicenseChangedField = value;
                    this.RaisePropertyChanged("LicenseChanged");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool ExceptionThrown {
            get {
                return this.ExceptionThrownField;
            }
            set {
                if ((this.ExceptionThrownField.Equals(value) != true)) {
                    this.ExceptionThrownField = value;
                    this.RaisePropertyChanged("ExceptionThrown");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public UpdateAction Action {
            get {
                return this.ActionField;
            }
            set {
                // Equals on the stored Action decides whether the new value is a change. An equal
                // value stores nothing and raises no event.
                if ((this.ActionField.Equals(value) != true)) {
                    this.ActionField = value;
                    this.RaisePropertyChanged("Action");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public BundleInfo Bundle {
            get {
                return this.BundleField;
            }
            set {
                // Replacing Bundle with another BundleInfo instance notifies "Bundle". A change to
                // a property inside the current bundle raises only that bundle's own
                // PropertyChanged, not this one.
                if ((object.ReferenceEquals(this.BundleField, value) != true)) {
                    this.BundleField = value;
                    this.RaisePropertyChanged("Bundle");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string SubscriptionStatus {
            get {
                return this.SubscriptionStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.SubscriptionStatusField, value) != true)) {
                    this.SubscriptionStatusField = value;
                    this.RaisePropertyChanged("SubscriptionStatus");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Mode {
            get {
                return this.ModeField;
            }
            set {
                if ((object.ReferenceEquals(this.ModeField, value) != true)) {
                    this.ModeField = value;
                    this.RaisePropertyChanged("Mode");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string StatusChangedMessage {
            get {
                return this.StatusChangedMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusChangedMessageField, value) != true)) {
                    this.StatusChangedMessageField = value;
                    this.RaisePropertyChanged("StatusChangedMessage");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string LicenseFileName {
            get {
                return this.LicenseFileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenseFileNameField, value) != true)) {
                    this.LicenseFileNameField = value;
                    this.RaisePropertyChanged("LicenseFileName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public bool IsBundle {
            get {
                return this.IsBundleField;
            }
            set {
                if ((this.IsBundleField.Equals(value) != true)) {
                    this.IsBundleField = value;
                    this.RaisePropertyChanged("IsBundle");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public bool UpgradeThrottled {
            get {
                return this.UpgradeThrottledField;
            }
            set {
                if ((this.UpgradeThrottledField.Equals(value) != true)) {
                    this.UpgradeThrottledField = value;
                    this.RaisePropertyChanged("UpgradeThrottled");
                }
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // Without subscribers, setting any ServerResponse property only updates its field.
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="BundleInfo", Namespace="http://updates.example")]
    public class BundleInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Keeps bundle elements this contract does not declare, so a BundleInfo nested in a
        /// ServerResponse keeps them when written back.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		/// <summary>
		/// Version has no Order, so it is written before DownloadURL (1), PackageSize (2) and the
		/// rest, up to ProductName (10).
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string VersionField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DownloadURLField;

		/// <summary>
		/// PackageSize is required. A missing element fails the read, and whatever number the
		/// service sends, zero or negative included, is stored unchecked.
		/// </summary>
		private long PackageSizeField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string PackageNameField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DescriptionField;

		/// <summary>
		/// OUSPackage is required, so every bundle element must state it explicitly.
		/// </summary>
		private bool OUSPackageField;

		/// <summary>
		/// Token is an optional byte array, written as base64 and left out when null.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private byte[] TokenField;

		/// <summary>
		/// Here Bundle is a plain string, unlike ServerResponse.Bundle, which holds a whole
		/// BundleInfo. The two share a name but not a type.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string BundleField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ReleaseVersionField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string MarketField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ProductNameField;

		[global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionField, value) != true)) {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string DownloadURL {
            get {
                return this.DownloadURLField;
            }
            set {
                if ((object.ReferenceEquals(this.DownloadURLField, value) != true)) {
                    this.DownloadURLField = value;
                    this.RaisePropertyChanged("DownloadURL");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public long PackageSize {
            get {
                return this.PackageSizeField;
            }
            set {
                // A long is compared by value: assigning 1048576 over 1048576 raises nothing,
                // while 1048577 stores and notifies "PackageSize".
                if ((this.PackageSizeField.Equals(value) != true)) {
                    this.PackageSizeField = value;
                    this.RaisePropertyChanged("PackageSize");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string PackageName {
            get {
                return this.PackageNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PackageNameField, value) != true)) {
                    this.PackageNameField = value;
                    this.RaisePropertyChanged("PackageName");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public bool OUSPackage {
            get {
                return this.OUSPackageField;
            }
            set {
                if ((this.OUSPackageField.Equals(value) != true)) {
                    this.OUSPackageField = value;
                    this.RaisePropertyChanged("OUSPackage");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public byte[] Token {
            get {
                return this.TokenField;
            }
            set {
                // As with License, a new array with equal bytes counts as a change, and in-place
                // edits to the current array go unnoticed.
                if ((object.ReferenceEquals(this.TokenField, value) != true)) {
                    this.TokenField = value;
                    this.RaisePropertyChanged("Token");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Bundle {
            get {
                return this.BundleField;
            }
            set {
                if ((object.ReferenceEquals(this.BundleField, value) != true)) {
                    this.BundleField = value;
                    this.RaisePropertyChanged("Bundle");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string ReleaseVersion {
            get {
                return this.ReleaseVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleaseVersionField, value) != true)) {
                    this.ReleaseVersionField = value;
                    this.RaisePropertyChanged("ReleaseVersion");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Market {
            get {
                return this.MarketField;
            }
            set {
                if ((object.ReferenceEquals(this.MarketField, value) != true)) {
                    this.MarketField = value;
                    this.RaisePropertyChanged("Market");
                }
            }
        }
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string ProductName {
            get {
                return this.ProductNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductNameField, value) != true)) {
                    this.ProductNameField = value;
                    this.RaisePropertyChanged("ProductName");
                }
            }
        }
        
        /// <remarks/>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no handler attached, the bundle setter returns after storing its field.
            if ((propertyChanged != null)) {
                // The event reports this BundleInfo as sender, not the ServerResponse that holds
                // it.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
