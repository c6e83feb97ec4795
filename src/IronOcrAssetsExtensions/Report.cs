/*
 * Builds a Report from XML text by parsing it into a ReportDocument, checking its name and code
 * tags, and reading its date, valid flag and hash value. When the report is marked valid and a
 * password is given, the hash value, if it is a string, is decrypted through CryptService's
 * decrypt service and parsed again as a nested document. Entries under the nested document's
 * properties tag are then copied into the report's dictionary. New instances start invalid, with
 * the default code and an empty dictionary.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

#endregion

namespace IronOcr.Assets.Extensions
{
    class Report
    {
        private Dictionary<string, object> dic;
        private string hash;
        private string nameX;
        private string codeOperation;
        private DateTime? date;
        private bool valid;

        public Dictionary<string, object> properties
        {
            get
            {
                return dic;
            }
        }
        public virtual string Name
        {
            get
            {
                return nameX;
            }
        }
        public virtual string HashCode
        {
            get
            {
                return hash;
            }
        }        
        public virtual DateTime? Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }
        public virtual string CodeOperation
        {
            get
            {
                return codeOperation;
            }
        }
        public virtual bool Valid
        {
            get
            {
                return valid;
            }
        }
        public Report(string name) : this(name, string.Empty)
        {
        }
        /// <summary>
        /// A null name throws; hashCode is stored as given, and the one-argument form passes an
        /// empty string.
        /// </summary>
        public Report(string name, string hashCode)
        {
            if (name == null)
            {
                throw new ArgumentNullException("The name cannot be null!");
            }
            else
            {
                this.nameX = name;
                this.dic = new Dictionary<string, object>();
                this.hash = hashCode;
                this.codeOperation = Report.defaultCode;
                this.valid = false;
            }
        }

        #region static methods

        /// <summary>
        /// With a valid report and a null or empty password, this returns before any properties are
        /// copied, so the dictionary stays empty.
        /// </summary>
        public static Report Create(string report, string password = null)
        {
            #region parameters validation

            if (report == null)
            {
                throw new ArgumentNullException("The report parameter cannot be null!");
            }

            #endregion

            object dic = null;

            // Any parse result that is not a ReportDocument, including null, ends in
            // ArgumentException.
            ReportDocument doc = XmlParser.ParseXml(report) as ReportDocument;
            if (doc == null)
            {
                throw new ArgumentException("The attribute 'report' is not a XmlDocument object!");
            }
            else
            {
                // REGISTERED NAME
                string name = (string)doc[Report.tag_Name];
                if (string.IsNullOrEmpty(name))
                {
                    throw new ArgumentException("The property name on the report object can't be null or empty!");
                }

                // PROPERTIES
                if ((string)doc[Report.tag_CodeProperties] != Report.defaultCode)
                {
                    throw new ArgumentException("There are no defaults Properties on the report object!");
                }
                else
                {
                    // The whole input text becomes the report's hash until a successful decryption
                    // replaces it.
                    Report r = new Report(name, report);

                    DateTime d;
                    // A missing or unparsable date leaves Date null instead of failing.
                    if (DateTime.TryParse((string)doc[Report.tag_Date], out d))
                    {
                        r.Date = d;
                    }

                    // Direct unboxing, so a missing valid tag or a non-bool value throws here
                    // rather than defaulting to false.
                    r.valid = (bool)doc[Report.tag_ValidProperty];

                    // The hash value is either an encrypted string or an already parsed
                    // ReportDocument; both paths below rely on this.
                    dic = doc[Report.tag_HashProperties];
                    if (dic == null)
                    {
                        throw new ArgumentException("Invalid report document!");
                    }

                    if (r.valid)
                    {
                        if (string.IsNullOrEmpty(password))
                        {
                            return r;
                        }
                        else
                        {
                            IDecryptService dec = null;
                            // Only string hash values are decrypted; a ReportDocument value skips
                            // decryption and is copied directly below.
                            string _dec = dic as string;
                            if (_dec != null)
                            {
                                #region exists

                                dec = new CryptService(password).GetServiceDecrypt();

                                if (dec != null)
                                {
                                    try
                                    {
                                        _dec = dec.Decrypt(_dec);
                                    }
                                    catch (Exception)
                                    {
                                        // Any exception from decryption is rethrown as
                                        // InvalidOperationException without the inner exception.
                                        throw new InvalidOperationException("Decript Property Error, that's possible due a wrong password, you can't get the report.");
                                    }
                                }
                                try
                                {
                                    // A decrypted text that does not parse to a ReportDocument
                                    // fails the cast, and the catch below wraps that exception.
                                    dic = (ReportDocument)XmlParser.ParseXml(_dec);

                                    // The hash is taken from doc before doc is changed, so it
                                    // reflects the document as first parsed. The document is then
                                    // rewritten to read as not valid, holding the decrypted tree,
                                    // and it is marked when the plain text contains the marker
                                    // tag.
                                    r.hash = doc.ToString();
                                    doc.IsMarked = _dec.Contains(Report.tag_Marker);
                                    r.valid = false;
                                    doc[Report.tag_ValidProperty] = false;
                                    doc[Report.tag_HashProperties] = dic;
                                }

                                catch (Exception ex)
                                {
                                    throw new InvalidOperationException("The dictionary object is invalid!", ex);
                                }

                                #endregion
                            }
                        }
                    }
                    try
                    {
                        // If the hash is still a string, for example when the report is not valid,
                        // nothing is copied.
                        ReportDocument _dic = dic as ReportDocument;
                        if (_dic != null)
                        {
                            ReportDocument _props = _dic[Report.tag_Properties] as ReportDocument;
                            if (_props != null)
                            {
                                IEnumerator<ReportEntry> e = _props.GetEnumerator();
                                try
                                {
                                    while (e.MoveNext())
                                    {
                                        ReportEntry kvp = e.Current;
                                        // Dictionary.Add throws on a duplicate key; the catch
                                        // below turns that into InvalidOperationException.
                                        r.properties.Add(kvp.Key, kvp.Value);
                                    }
                                }
                                finally
                                {
                                    if (e != null)
                                    {
                                        // Disposes the enumerator on every exit, as foreach would.
                                        e.Dispose();
                                    }
                                }
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        throw new InvalidOperationException("The dictionary object on the report is invalid!", e);
                    }

                    return r;
                }
            }
        }

        #endregion

        #region Logic Methods

        /// <summary>
        /// Does nothing here; subclasses can override it.
        /// </summary>
        public virtual void Begin()
        {
        }

        #endregion

        #region tags & default vars.

        /// <summary>
        /// Keys looked up in the parsed ReportDocument.
        /// </summary>
        private const string tag_Name = "name";
        private const string tag_CodeProperties = "code";
        private const string tag_Date = "date";
        private const string tag_ValidProperty = "valid";
        private const string tag_HashProperties = "hash";
        private const string tag_Properties = "properties";
        private const string tag_Marker = "marker";

        /// <summary>
        /// The code tag must equal this text exactly, and new instances report it as their
        /// CodeOperation.
        /// </summary>
        public static readonly string defaultCode = "Propriedades proibidas!";

        #endregion
    }
}
