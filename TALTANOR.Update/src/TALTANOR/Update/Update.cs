/*
 * Defines the XML-serializable update manifest: a root configuration holds a list of updates, and
 * each update has a version, a size, a file location and target values. LoadFromFile and Save
 * convert the whole tree to and from UTF-8 XML through XmlSerializer, while GetAllServiceUpdates
 * and GetServiceUpdatesByType hand the updates out through the IUpdate interface. Properties
 * marked XmlIgnore, such as the local full path, the download Uri and the payload type, are
 * runtime state that is never written to the XML. Each update builds its download Uri from Path
 * and Filename against one of two base servers taken from application settings, checks a
 * downloaded file by its size, and orders itself by version.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.ComponentModel;
using System.Collections.Generic;
using TALTANOR.Update.Interface;

namespace TALTANOR.Update
{
    /// <remarks/>
    [System.Serializable]
    public class Update : IUpdate, IComparable<IUpdate>
    {
        /// <summary>
        /// This value stays in place when the XML has no OsType element, because XmlSerializer only
        /// assigns the elements it actually finds.
        /// </summary>
        private int _osTypeField = 32; 
        private string _typeField;

        /// <summary>
        /// This is the expected length in bytes, which Validate compares against the file on disk.
        /// </summary>
        private long _sizeField;

        private string _descriptionField;

        private VersionInfo _versionInfo;

        private string _countryCodeField;

        private string _fileNameField;

        private string _pathField;

        private string _didField;

        private List<Target> _targets = new List<Target>();

        private string _bundleField;

        private byte[] _bundleToken;

        private PayloadType _payloadType;

        /// <summary>
        /// This is the local file path that Validate measures, and it is never serialized.
        /// </summary>
        private string _fullPath;

        /// <summary>
        /// Both base addresses are read from application settings every time an instance is
        /// constructed, including each instance XmlSerializer creates. A setting that is not an
        /// absolute URI makes construction throw UriFormatException.
        /// </summary>
        private Uri _uriTitan = new Uri(TALTANOR.Update.Properties.Settings.Default.DortatroUpdateServer);
        private Uri _uriGodaddy = new Uri(TALTANOR.Update.Properties.Settings.Default.SdupdatesServer);
        /// <summary>
        /// This caches the computed download address and stays null until Uri is first read or set.
        /// </summary>
        private Uri _uri;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Type
        {
            get
            {
                return this._typeField;
            }
            set
            {
                this._typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long Size
        {
            get
            {
                return this._sizeField;
            }
            set
            {
                this._sizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string Description
        {
            get
            {
                return this._descriptionField;
            }
            set
            {
                this._descriptionField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string Bundle
        {
            get { return _bundleField; }
            set { _bundleField = value; }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public string DID
        {
            get
            {
                return _didField;
            }
            set
            {
                _didField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int OsType
        {
            get
            {
                return _osTypeField;
            }
            set
            {
                _osTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("VersionInfo", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public VersionInfo VersionInfo
        {
            get
            {
                return this._versionInfo;
            }
            set
            {
                this._versionInfo = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CountryCode
        {
            get
            {
                return this._countryCodeField;
            }
            set
            {
                this._countryCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Filename
        {
            get
            {
                return this._fileNameField;
            }
            set
            {
                this._fileNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Path
        {
            get
            {
                return this._pathField;
            }
            set
            {
                this._pathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArray]
        [System.Xml.Serialization.XmlArrayItem("Target", typeof(Target), Form = XmlSchemaForm.Unqualified, IsNullable = true)]
        public List<Target> Targets
        {
            get
            {
                return _targets;
            }
            set
            {
                _targets = value;
            }
        }

        /// <summary>
        /// XmlSerializer writes this byte array as base64 text inside the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public byte[] BundleToken
        {
            get
            {
                return _bundleToken;
            }
            set
            {
                _bundleToken = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public PayloadType PayloadType { get { return _payloadType; } set { _payloadType = value; } }
        /// <summary>
        /// Converts between the serialized VersionInfo and System.Version. The getter requires
        /// VersionInfo to be set, and the setter stores a new VersionInfo instead of changing the
        /// existing one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Version Version { get { return new Version(_versionInfo.Major, _versionInfo.Minor, _versionInfo.Build, _versionInfo.Revision);} set {VersionInfo vi = new VersionInfo(); vi.Major = value.Major; vi.Minor = value.Minor; vi.Build = value.Build; vi.Revision = value.Revision; _versionInfo = vi;} }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public string FullPath { get { return _fullPath; } set { _fullPath = value; } }
        /// <summary>
        /// The address is computed once and then cached, so later changes to Path, Filename or the
        /// settings don't affect it. Path must be non-null at the first read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Uri Uri
        {
            get
            {
                if (_uri == null)
                {
                    // check if update is located on Titan Servers
                    string lowerCasePath = Path.ToLower();
                    // A query-style path containing fileid, ? and = is checked case-insensitively
                    // and resolved as it stands against the first server. Any other path is
                    // treated as a folder on the second server, and Filename is appended with a
                    // slash only when one is needed: Path "updates/tools" or "updates/tools/" with
                    // Filename "a.zip" both give updates/tools/a.zip. Resolution follows Uri
                    // rules, so a leading slash in Path replaces the base address's own path.
                    if (lowerCasePath.Contains("fileid") && lowerCasePath.Contains("?") && lowerCasePath.Contains("="))
                        _uri = new Uri(_uriTitan, Path);
                    else if (Path.EndsWith("/"))
                        _uri = new Uri(_uriGodaddy, Path + Filename);
                    else
                        _uri = new Uri(_uriGodaddy, Path + "/" + Filename);
                }

                return _uri;
            }
            set
            {
                _uri = value;
            }

        }

        /// <summary>
        /// This interface view flattens Target objects to their text values. An empty list is
        /// reported as null, not as an empty list.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        List<string> IUpdate.Targets
        {
            get
            {
                if (_targets.Count > 0)
                {
                    List<string> result = new List<string>();
                    foreach (Target t in _targets)
                    {
                        result.Add(t.Value);
                    }
                    return result;
                }
                
                return null;
            }
            set
            {
                // The old list is emptied before it is replaced, so a list obtained earlier from
                // the public Targets property becomes empty. The new values are then appended, and
                // a null value throws.
                if (_targets.Count > 0)
                {
                    _targets.Clear();
                    _targets = new List<Target>();
                }

                foreach (string s in value)
                {
                    Target t = new Target();
                    t.Value = s;
                    _targets.Add(t);
                }
            }
        }


        /// <summary>
        /// The file at FullPath counts as valid when its length is within 2000 bytes of Size in
        /// either direction: with Size 10000, a length of 11999 passes and 12000 fails. A missing
        /// file, a null FullPath or any other exception gives false instead of throwing.
        /// </summary>
        bool IUpdate.Validate()
        {
            try
            {
                FileInfo fi = new FileInfo(this.FullPath);
                return (Math.Abs(fi.Length - Size) < 2000);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Orders updates by ascending Version, so sorting a list puts the newest update last. This
        /// update needs VersionInfo set.
        /// </summary>
        int IComparable<IUpdate>.CompareTo(IUpdate other)
        {
            return this.Version.CompareTo(other.Version);
        }
    }

    /// <remarks/>
    [System.Serializable]
    public class VersionInfo
    {

        private int _majorField;

        private int _minorField;

        private int _buildField;

        private int _revisionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Major
        {
            get
            {
                return this._majorField;
            }
            set
            {
                this._majorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Minor
        {
            get
            {
                return this._minorField;
            }
            set
            {
                this._minorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Build
        {
            get
            {
                return this._buildField;
            }
            set
            {
                this._buildField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int Revision
        {
            get
            {
                return this._revisionField;
            }
            set
            {
                this._revisionField = value;
            }
        }

        public override string ToString()
        {
            return String.Format("{0}.{1}.{2}.{3}", _majorField, _minorField, _buildField, _revisionField);
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    public class Target
    {

        /// <summary>
        /// This holds the element's text content, so &lt;Target&gt;x&lt;/Target&gt; gives a Value
        /// of x. The element name comes from the XmlArrayItem on Update.Targets.
        /// </summary>
        private string _targetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlText]
        public string Value
        {
            get
            {
                return this._targetField;
            }
            set
            {
                this._targetField = value;
            }
        }
    }

    // Creates Software Console root element instance  from manifest
    [Serializable]
    [System.Xml.Serialization.XmlType]
    public class TALTANORConfiguration
    {
        /// <summary>
        /// These defaults remain when the XML has no LicenseURL attribute or no ActivationMethod
        /// element.
        /// </summary>
        private string _licenseURLField = string.Empty;
        private string _activationMethod = "TRANSFER";

        /// <summary>
        /// This list is serialized as a ServiceUpdates element wrapping one Update element per
        /// entry.
        /// </summary>
        private List<Update> _serviceUpdates = new List<Update>();

        /// <remarks/>
        [XmlAttribute]
        public string LicenseURL
        {
            get
            {
                return this._licenseURLField;
            }
            set
            {
                this._licenseURLField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ActivationMethod
        {
            get
            {
                return _activationMethod;
            }
            set
            {
                _activationMethod = value;
            }
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlArray]
        [System.Xml.Serialization.XmlArrayItem("Update", typeof(Update), Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public List<Update> ServiceUpdates
        {
            get
            {
                return this._serviceUpdates;
            }
            set
            {
                this._serviceUpdates = value;
            }
        }


        /// <summary>
        /// Each call returns a new list holding the same Update objects, so adding or removing
        /// entries leaves the configuration unchanged, but editing an entry changes it.
        /// </summary>
        public List<IUpdate> GetAllServiceUpdates()
        {
            List<IUpdate> result = new List<IUpdate>();
            foreach (Update u in _serviceUpdates)
                result.Add(u);

            return result;
        }

        /// <summary>
        /// Type is matched case-insensitively by lowercasing both sides. An empty configuration
        /// returns an empty list without touching typeName, but once there are updates, a null
        /// typeName or an update with a null Type throws.
        /// </summary>
        public List<IUpdate> GetServiceUpdatesByType(string typeName)
        {
            List<IUpdate> result = new List<IUpdate>();

            if (_serviceUpdates.Count > 0)
            {
                string tmp = typeName.ToLower();
                foreach (Update u in _serviceUpdates)
                    if (u.Type.ToLower() == tmp)
                        result.Add(u);
            }
            return result;
        }

        /// <summary>
        /// Writes the whole configuration as UTF-8 XML to the given stream and leaves that stream
        /// open.
        /// </summary>
        public void Save(Stream stream)
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer = new XmlSerializer(typeof(TALTANORConfiguration));
            XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
            xmlSerializer.Serialize(writer, this); 
        }

        /// <summary>
        /// Reads a configuration in the layout Save writes, decoding the stream as UTF-8. Malformed
        /// XML makes Deserialize throw InvalidOperationException, and elements missing from the XML
        /// keep their constructor defaults.
        /// </summary>
        public static TALTANORConfiguration LoadFromFile(Stream stream)
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer = new XmlSerializer(typeof(TALTANORConfiguration));
            TextReader textReader = new StreamReader(stream, System.Text.Encoding.UTF8);
            return (TALTANORConfiguration)xmlSerializer.Deserialize(textReader);
        }
    }
} 
