/*
 * Defines the XML data contracts exchanged with an update web service: a customer record, a
 * package description, a license reply, and a request base class with three derived request kinds.
 * Each class keeps its values in private fields behind properties. Each property setter stores a
 * changed value and then raises PropertyChanged through the class's RaisePropertyChanged helper;
 * the derived request classes reuse the helper of their base. DataContractSerializer reads and
 * writes these properties through their DataMember attributes, so the names, Order values,
 * IsRequired and EmitDefaultValue settings fix the wire layout. Incoming elements that match no
 * member are kept in ExtensionData, so reading an object and writing it back keeps them.
 */
namespace TALTANOR.Update.TALTANORProxyWebService {
    /// <summary>
    /// Customer contact and address record made of thirteen optional strings; RegistrationRequest
    /// sends it as its Customer member. DataContract decides the XML form, in which only properties
    /// marked DataMember are written. Serializable also lets the runtime's field-based serializers
    /// handle it. DebuggerStepThrough makes the debugger step over these accessors instead of into
    /// them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CustomerInfo", Namespace="http://updates.example")]
    public class CustomerInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing store for ExtensionData. NonSerialized keeps it out of field-based
        /// serialization. DataContractSerializer fills and writes it only through the ExtensionData
        /// property.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField makes field-based deserialization tolerant of older streams: if the field
        /// is absent, it stays null instead of causing a failure. Every string field in this class
        /// carries it, which matches EmitDefaultValue=false on the properties.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistributorCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShopNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProvinceStateRegionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PostalCodeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneNumberField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FaxNumberField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
        /// <summary>
        /// Holds elements of an incoming message that match no DataMember of this contract.
        /// Serializing the same instance again writes them back, so extra data sent by a newer peer
        /// survives a round trip. Browsable(false) hides the property from designers and property
        /// grids. Its setter has no change check and raises no event.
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
        
        /// <summary>
        /// Members without an Order are written first, sorted by name, so DistributorCode,
        /// FirstName, LastName and ShopName come before Address1 (Order=4). EmitDefaultValue=false
        /// leaves the element out while the value is null. The setter compares references, not
        /// text. Assigning the same instance, or null over null, does nothing. A different instance
        /// with equal text is still stored and still raises the event.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DistributorCode {
            get {
                return this.DistributorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.DistributorCodeField, value) != true)) {
                    this.DistributorCodeField = value;
                    this.RaisePropertyChanged("DistributorCode");
                }
            }
        }
        
        /// <summary>
        /// The new reference is stored before PropertyChanged fires, so a handler that reads
        /// FirstName sees the new value. The literal passed to RaisePropertyChanged must match the
        /// property name, or bound listeners will not react.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        /// <summary>
        /// Third in the unordered group by alphabetical order. A null value writes no element, and
        /// a missing element on read leaves it null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        /// <summary>
        /// Last of the unordered group, because S sorts after L. The ordered members start at 4;
        /// Order values only sort the members, so gaps are allowed.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ShopName {
            get {
                return this.ShopNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ShopNameField, value) != true)) {
                    this.ShopNameField = value;
                    this.RaisePropertyChanged("ShopName");
                }
            }
        }
        
        /// <summary>
        /// Ordered members follow in ascending Order: Address1 (4), Address2 (5), City (6), and so
        /// on through Email (12). Changing an Order value moves the element within the XML, and a
        /// peer that expects the old sequence may then fail to match it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Address1 {
            get {
                return this.Address1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address1Field, value) != true)) {
                    this.Address1Field = value;
                    this.RaisePropertyChanged("Address1");
                }
            }
        }
        
        /// <summary>
        /// Stays null when no second address line is given, and then no element is sent for it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Address2 {
            get {
                return this.Address2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address2Field, value) != true)) {
                    this.Address2Field = value;
                    this.RaisePropertyChanged("Address2");
                }
            }
        }
        
        /// <summary>
        /// Plain string passed through unchanged. Neither the getter nor the setter checks the
        /// format or trims the value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        /// <summary>
        /// One free-text field for whichever regional subdivision applies. No check ties its value
        /// to Country.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string ProvinceStateRegion {
            get {
                return this.ProvinceStateRegionField;
            }
            set {
                if ((object.ReferenceEquals(this.ProvinceStateRegionField, value) != true)) {
                    this.ProvinceStateRegionField = value;
                    this.RaisePropertyChanged("ProvinceStateRegion");
                }
            }
        }
        
        /// <summary>
        /// Kept as a string, so leading zeros and letters pass through as given. Example: the text
        /// 01234 is stored and sent as written; it is not turned into the number 1234.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string PostalCode {
            get {
                return this.PostalCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PostalCodeField, value) != true)) {
                    this.PostalCodeField = value;
                    this.RaisePropertyChanged("PostalCode");
                }
            }
        }
        
        /// <summary>
        /// Country text, Order 9. Nothing here validates it against a list.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryField, value) != true)) {
                    this.CountryField = value;
                    this.RaisePropertyChanged("Country");
                }
            }
        }
        
        /// <summary>
        /// Phone text as entered. The setter compares only references, so reformatting the same
        /// number into a new string instance raises PropertyChanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string PhoneNumber {
            get {
                return this.PhoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneNumberField, value) != true)) {
                    this.PhoneNumberField = value;
                    this.RaisePropertyChanged("PhoneNumber");
                }
            }
        }
        
        /// <summary>
        /// Optional fax text, Order 11. It is left out of the XML while null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string FaxNumber {
            get {
                return this.FaxNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FaxNumberField, value) != true)) {
                    this.FaxNumberField = value;
                    this.RaisePropertyChanged("FaxNumber");
                }
            }
        }
        
        /// <summary>
        /// Last element of the contract (Order=12). On read, elements with unknown names that
        /// follow it go into ExtensionData and do not cause an error.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        /// <summary>
        /// Raised by every DataMember setter after a change, but not by ExtensionData. The
        /// serializer assigns through these setters when it reads. A freshly created instance has
        /// no subscribers at that point, so nothing is notified.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The delegate is copied into a local before the null test. A handler removed on another
        /// thread between the test and the call therefore cannot leave the call invoking null. Each
        /// call allocates a new PropertyChangedEventArgs.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Describes one package offered to the client: a download location (PackageURL, FileName), a
    /// size, descriptive and version strings, and three flags. The string and byte-array members
    /// are optional and left out when null. PackageSize and the flags are value types marked
    /// IsRequired, so they are always written and must be present when read.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PlatformPackage", Namespace="http://updates.example")]
    public class PlatformPackage : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing store for ExtensionData, excluded from field-based serialization in the same way
        /// as in CustomerInfo.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackageNameField;
        
        /// <summary>
        /// No OptionalField here. This value-type field is marked IsRequired on its property and
        /// stays 0 until set.
        /// </summary>
        private long PackageSizeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DealerIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackageURLField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerMessageField;
        
        /// <summary>
        /// Byte array. DataContractSerializer writes byte[] as base64 text inside one element.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] SerialNoField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlatformNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackagePromptField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MarketField;
        
        /// <summary>
        /// Three bool fields without OptionalField. Each is false until set, and each is required
        /// on the wire.
        /// </summary>
        private bool HasBundleField;
        
        private bool HasServiceReleaseField;
        
        private bool UpgradeThrottledField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackageDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeploymentLevelField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationIDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BundleNumberField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceReleaseNumberField;
        
        /// <summary>
        /// Holds elements of an incoming message that match no member of this contract and writes
        /// them back on the next serialization. It is hidden from property grids and raises no
        /// change event.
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
        
        /// <summary>
        /// One of two members without an Order. They sort by name, so PackageName is written before
        /// PackageSize, and both come before DealerID.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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
        
        /// <summary>
        /// The setter compares by value through Equals, unlike the reference checks on strings.
        /// Example: changing 0 to 1048576 raises PropertyChanged once, and assigning 1048576 again
        /// does nothing. IsRequired=true means the element is written even when it is 0. Reading a
        /// message without it throws a SerializationException.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public long PackageSize {
            get {
                return this.PackageSizeField;
            }
            set {
                if ((this.PackageSizeField.Equals(value) != true)) {
                    this.PackageSizeField = value;
                    this.RaisePropertyChanged("PackageSize");
                }
            }
        }
        
        /// <summary>
        /// Order=2, with no member using Order=1; the gap is legal and only sorting uses the
        /// number. The element is left out when null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string DealerID {
            get {
                return this.DealerIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DealerIDField, value) != true)) {
                    this.DealerIDField = value;
                    this.RaisePropertyChanged("DealerID");
                }
            }
        }
        
        /// <summary>
        /// Stored as plain text. Nothing here checks that it is a well-formed URI.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string PackageURL {
            get {
                return this.PackageURLField;
            }
            set {
                if ((object.ReferenceEquals(this.PackageURLField, value) != true)) {
                    this.PackageURLField = value;
                    this.RaisePropertyChanged("PackageURL");
                }
            }
        }
        
        /// <summary>
        /// File name text carried beside PackageURL. The two are independent properties, and
        /// nothing keeps them consistent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        /// <summary>
        /// Free text from the other side. It is null, and absent from the XML, when not supplied.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string ServerMessage {
            get {
                return this.ServerMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerMessageField, value) != true)) {
                    this.ServerMessageField = value;
                    this.RaisePropertyChanged("ServerMessage");
                }
            }
        }
        
        /// <summary>
        /// The getter returns the stored array itself. Editing its elements changes this object
        /// without raising PropertyChanged, because only assigning a different array reference runs
        /// the change logic.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public byte[] SerialNo {
            get {
                return this.SerialNoField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialNoField, value) != true)) {
                    this.SerialNoField = value;
                    this.RaisePropertyChanged("SerialNo");
                }
            }
        }
        
        /// <summary>
        /// Optional string, Order 7. It is compared by reference on assignment.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string PlatformName {
            get {
                return this.PlatformNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PlatformNameField, value) != true)) {
                    this.PlatformNameField = value;
                    this.RaisePropertyChanged("PlatformName");
                }
            }
        }
        
        /// <summary>
        /// Free-form string. No fixed set of values is enforced in this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusField, value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        /// <summary>
        /// Optional text, Order 9. It is left out while null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string PackagePrompt {
            get {
                return this.PackagePromptField;
            }
            set {
                if ((object.ReferenceEquals(this.PackagePromptField, value) != true)) {
                    this.PackagePromptField = value;
                    this.RaisePropertyChanged("PackagePrompt");
                }
            }
        }
        
        /// <summary>
        /// Optional string, Order 10. It is compared by reference in the setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string DID {
            get {
                return this.DIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DIDField, value) != true)) {
                    this.DIDField = value;
                    this.RaisePropertyChanged("DID");
                }
            }
        }
        
        /// <summary>
        /// Optional string, Order 11. It is unrelated in code to ServerRequest.ApplicationMarket;
        /// the two are separate members of separate contracts.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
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
        
        /// <summary>
        /// IsRequired, so false is written explicitly and never omitted. This class does not
        /// require BundleNumber (Order=19) to be set when the flag is true.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public bool HasBundle {
            get {
                return this.HasBundleField;
            }
            set {
                if ((this.HasBundleField.Equals(value) != true)) {
                    this.HasBundleField = value;
                    this.RaisePropertyChanged("HasBundle");
                }
            }
        }
        
        /// <summary>
        /// Same rules as HasBundle. The related text lives in ServiceReleaseNumber (Order=20), and
        /// nothing links the two.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public bool HasServiceRelease {
            get {
                return this.HasServiceReleaseField;
            }
            set {
                if ((this.HasServiceReleaseField.Equals(value) != true)) {
                    this.HasServiceReleaseField = value;
                    this.RaisePropertyChanged("HasServiceRelease");
                }
            }
        }
        
        /// <summary>
        /// Required bool, written even when false. The value comparison means that setting it to
        /// its current value raises no event.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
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
        
        /// <summary>
        /// Optional descriptive text, Order 15. It is null when absent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string PackageDescription {
            get {
                return this.PackageDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PackageDescriptionField, value) != true)) {
                    this.PackageDescriptionField = value;
                    this.RaisePropertyChanged("PackageDescription");
                }
            }
        }
        
        /// <summary>
        /// Kept as text. Nothing here parses or compares versions, so any ordering of versions must
        /// be done by the code that reads this value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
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
        
        /// <summary>
        /// Optional string, Order 17. It is compared by reference.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string DeploymentLevel {
            get {
                return this.DeploymentLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.DeploymentLevelField, value) != true)) {
                    this.DeploymentLevelField = value;
                    this.RaisePropertyChanged("DeploymentLevel");
                }
            }
        }
        
        /// <summary>
        /// Optional string, Order 18. It is left out when null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string ApplicationID {
            get {
                return this.ApplicationIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationIDField, value) != true)) {
                    this.ApplicationIDField = value;
                    this.RaisePropertyChanged("ApplicationID");
                }
            }
        }
        
        /// <summary>
        /// Optional text, meaningful only alongside HasBundle, though no check enforces that
        /// pairing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string BundleNumber {
            get {
                return this.BundleNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BundleNumberField, value) != true)) {
                    this.BundleNumberField = value;
                    this.RaisePropertyChanged("BundleNumber");
                }
            }
        }
        
        /// <summary>
        /// Last element of the contract (Order=20). Unknown elements that follow it on read go into
        /// ExtensionData.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string ServiceReleaseNumber {
            get {
                return this.ServiceReleaseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ServiceReleaseNumberField, value) != true)) {
                    this.ServiceReleaseNumberField = value;
                    this.RaisePropertyChanged("ServiceReleaseNumber");
                }
            }
        }
        
        /// <summary>
        /// Raised by each DataMember setter of PlatformPackage after a change.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Takes a local copy of the delegate before testing it, so an unsubscribe on another
        /// thread cannot cause a null invocation.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// License reply carrying license bytes, a file name for them, a short identifier and the
    /// LicenseRequired flag. Only LicenseRequired is required on the wire; the other three members
    /// are left out when null.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PlatformNewLicense", Namespace="http://updates.example")]
    public class PlatformNewLicense : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing store for ExtensionData. It is not part of field-based serialization.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Byte array, sent as base64. The property returns and stores the array reference itself
        /// and never copies it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] NewLicenseField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShortDIDField;
        
        /// <summary>
        /// Value-type field without OptionalField, matching IsRequired on LicenseRequired. It stays
        /// false until set.
        /// </summary>
        private bool LicenseRequiredField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenseFileNameField;
        
        /// <summary>
        /// Holds unmatched incoming elements and writes them back on the next serialization. It is
        /// hidden from designers and raises no event.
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
        
        /// <summary>
        /// Unordered members sort by name, so NewLicense is written before ShortDID, and both
        /// precede LicenseRequired (Order=2).
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public byte[] NewLicense {
            get {
                return this.NewLicenseField;
            }
            set {
                if ((object.ReferenceEquals(this.NewLicenseField, value) != true)) {
                    this.NewLicenseField = value;
                    this.RaisePropertyChanged("NewLicense");
                }
            }
        }
        
        /// <summary>
        /// Optional string. The setter raises only when the reference changes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ShortDID {
            get {
                return this.ShortDIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ShortDIDField, value) != true)) {
                    this.ShortDIDField = value;
                    this.RaisePropertyChanged("ShortDID");
                }
            }
        }
        
        /// <summary>
        /// IsRequired, so the element is always written, even as false. The setter compares by
        /// value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public bool LicenseRequired {
            get {
                return this.LicenseRequiredField;
            }
            set {
                if ((this.LicenseRequiredField.Equals(value) != true)) {
                    this.LicenseRequiredField = value;
                    this.RaisePropertyChanged("LicenseRequired");
                }
            }
        }
        
        /// <summary>
        /// Optional name text, Order 3. It is independent of NewLicense, and no check keeps the two
        /// consistent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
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
        
        /// <summary>
        /// Raised by each DataMember setter of PlatformNewLicense after a change.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Local copy of the delegate before the null test, so the invocation cannot hit a handler
        /// list that became null in between.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Common payload of every request. KnownType lists the three subclasses, so a member or
    /// parameter declared as ServerRequest can carry any of them; the serializer writes the
    /// subclass contract name in an xsi:type attribute and uses it again on read. A subclass
    /// missing from this list fails to serialize through a slot typed as ServerRequest.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ServerRequest", Namespace="http://updates.example")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(TALTANOR.Update.TALTANORProxyWebService.LicenseRequest))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(TALTANOR.Update.TALTANORProxyWebService.RegistrationRequest))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(TALTANOR.Update.TALTANORProxyWebService.StatusCheckRequest))]
    public class ServerRequest : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Backing store for ExtensionData. It also serves the three subclasses, which do not
        /// declare their own.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Byte array, sent as base64 when not null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] SerialField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationMarketField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationModeField;
        
        /// <summary>
        /// Byte array for license content. The property returns the stored array without copying
        /// it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] LicenseFileField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenseFileNameField;
        
        /// <summary>
        /// Byte array, sent as base64 and left out when null.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] BuildFileField;
        
        /// <summary>
        /// The only value-type field here, so it has no OptionalField. It is false until set.
        /// </summary>
        private bool IsManualCheckField;
        
        /// <summary>
        /// Collects elements of an incoming message that match no member of the runtime type,
        /// including elements of a subclass the local code does not declare. It writes them back on
        /// the next serialization.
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
        
        /// <summary>
        /// The only member without an Order, so it is written first and followed by ApplicationName
        /// (Order=1). The setter compares array references only.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public byte[] Serial {
            get {
                return this.SerialField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialField, value) != true)) {
                    this.SerialField = value;
                    this.RaisePropertyChanged("Serial");
                }
            }
        }
        
        /// <summary>
        /// Order=1. It is left out while null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ApplicationName {
            get {
                return this.ApplicationNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationNameField, value) != true)) {
                    this.ApplicationNameField = value;
                    this.RaisePropertyChanged("ApplicationName");
                }
            }
        }
        
        /// <summary>
        /// Optional string, Order 2. It is compared by reference.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ApplicationMarket {
            get {
                return this.ApplicationMarketField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationMarketField, value) != true)) {
                    this.ApplicationMarketField = value;
                    this.RaisePropertyChanged("ApplicationMarket");
                }
            }
        }
        
        /// <summary>
        /// Optional string, Order 3. A null value writes no element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ApplicationMode {
            get {
                return this.ApplicationModeField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationModeField, value) != true)) {
                    this.ApplicationModeField = value;
                    this.RaisePropertyChanged("ApplicationMode");
                }
            }
        }
        
        /// <summary>
        /// Byte array for license content, Order 4. Changing the array's contents in place raises
        /// no notification.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public byte[] LicenseFile {
            get {
                return this.LicenseFileField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenseFileField, value) != true)) {
                    this.LicenseFileField = value;
                    this.RaisePropertyChanged("LicenseFile");
                }
            }
        }
        
        /// <summary>
        /// Optional name text sent with LicenseFile. Neither property requires the other to be set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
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
        
        /// <summary>
        /// Byte array, Order 6. It is sent as base64 and left out when null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public byte[] BuildFile {
            get {
                return this.BuildFileField;
            }
            set {
                if ((object.ReferenceEquals(this.BuildFileField, value) != true)) {
                    this.BuildFileField = value;
                    this.RaisePropertyChanged("BuildFile");
                }
            }
        }
        
        /// <summary>
        /// IsRequired, so false is sent unless a caller sets it to true. The setter compares by
        /// value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public bool IsManualCheck {
            get {
                return this.IsManualCheckField;
            }
            set {
                if ((this.IsManualCheckField.Equals(value) != true)) {
                    this.IsManualCheckField = value;
                    this.RaisePropertyChanged("IsManualCheck");
                }
            }
        }
        
        /// <summary>
        /// Shared by the subclasses: their setters raise notifications through this event via the
        /// protected helper below.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, which lets LicenseRequest and RegistrationRequest raise PropertyChanged from
        /// their own setters. It copies the delegate to a local before testing it for null.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// On the wire, the base members come first in their own order. Then come this class's members:
    /// NewLicense and NewLicenseName (no Order, sorted by name), NewBuildFile (2) and Token (3).
    /// ExtensionData and PropertyChanged are inherited from ServerRequest.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="LicenseRequest", Namespace="http://updates.example")]
    public class LicenseRequest : ServerRequest {
        
        /// <summary>
        /// Byte array with OptionalField, so it stays null if a field-based stream lacks it.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] NewLicenseField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NewLicenseNameField;
        
        /// <summary>
        /// Byte array, separate from the inherited BuildFile. Both can be set on the same request.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] NewBuildFileField;
        
        /// <summary>
        /// Byte array. Its content is not examined anywhere in this class.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] TokenField;
        
        /// <summary>
        /// Sorted by name ahead of NewLicenseName, since both lack an Order. The setter raises
        /// through the base class's protected helper.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public byte[] NewLicense {
            get {
                return this.NewLicenseField;
            }
            set {
                if ((object.ReferenceEquals(this.NewLicenseField, value) != true)) {
                    this.NewLicenseField = value;
                    this.RaisePropertyChanged("NewLicense");
                }
            }
        }
        
        /// <summary>
        /// Optional name text. It is left out when null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NewLicenseName {
            get {
                return this.NewLicenseNameField;
            }
            set {
                if ((object.ReferenceEquals(this.NewLicenseNameField, value) != true)) {
                    this.NewLicenseNameField = value;
                    this.RaisePropertyChanged("NewLicenseName");
                }
            }
        }
        
        /// <summary>
        /// Order=2 within this class. It is written after the unordered NewLicense and
        /// NewLicenseName.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] NewBuildFile {
            get {
                return this.NewBuildFileField;
            }
            set {
                if ((object.ReferenceEquals(this.NewBuildFileField, value) != true)) {
                    this.NewBuildFileField = value;
                    this.RaisePropertyChanged("NewBuildFile");
                }
            }
        }
        
        /// <summary>
        /// Last element of a LicenseRequest (Order=3). The getter returns the stored array, so
        /// callers share it with this object.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public byte[] Token {
            get {
                return this.TokenField;
            }
            set {
                if ((object.ReferenceEquals(this.TokenField, value) != true)) {
                    this.TokenField = value;
                    this.RaisePropertyChanged("Token");
                }
            }
        }
    }

    /// <summary>
    /// Request that adds one nested CustomerInfo after the inherited members. The serializer knows
    /// it through the KnownType list on ServerRequest.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RegistrationRequest", Namespace="http://updates.example")]
    public class RegistrationRequest : ServerRequest {
        
        /// <summary>
        /// Reference to a separate CustomerInfo object. It is not copied on assignment.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private TALTANOR.Update.TALTANORProxyWebService.CustomerInfo CustomerField;
        
        /// <summary>
        /// The setter checks only the reference. Changing a field inside the existing CustomerInfo
        /// raises that object's own PropertyChanged, not this one's. When Customer is null, no
        /// element is written.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public TALTANOR.Update.TALTANORProxyWebService.CustomerInfo Customer {
            get {
                return this.CustomerField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerField, value) != true)) {
                    this.CustomerField = value;
                    this.RaisePropertyChanged("Customer");
                }
            }
        }
    }

    /// <summary>
    /// Adds no members, so its payload is exactly the inherited fields. What distinguishes it on
    /// the wire is the contract name StatusCheckRequest. That name is written in the type attribute
    /// whenever an instance is sent where ServerRequest is declared.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="StatusCheckRequest", Namespace="http://updates.example")]
    public class StatusCheckRequest : ServerRequest {
    }
}
