/*
 * Wraps a remote text-recognition service as an engine. ListEngines asks the server for its list
 * of services and builds one instance per entry. GetTextFromStreamAsync posts an image to that
 * instance's service and turns the returned boxes into fragments of an OCRPage. Uploads from all
 * instances share one static semaphore, so they run one at a time. CanEnable gates use on a stored
 * config flag and can ask the user through a dialog. The language members report that no languages
 * are available.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Octarine.OctarinePro;
using Newtonsoft.Json;

namespace Octarine.OctarineEngine
{
    public class NetBaseEngine : IEngine
    {
        /// <summary>
        /// Used as the path segment of the upload URL and as the suffix of ID. It is set only by
        /// the two-argument constructor.
        /// </summary>
        public readonly string Service;
        private string _name;

        /// <summary>
        /// Text taken from the engines list and shown inside the permission question in CanEnable.
        /// </summary>
        public string DataProcessor;
        /// <summary>
        /// Copied from the entry's limit value in ListEngines.
        /// </summary>
        public int Limit = 0;

        private static Semaphore Limiter = new Semaphore(1, 1);

        /// <summary>
        /// Leaves Service and the name null, so ID evaluates to "NET" alone, because concatenating
        /// null adds nothing.
        /// </summary>
        public NetBaseEngine()
        {
        }

        public NetBaseEngine(string service, string name)
        {
            Service = service;
            _name = name;
        }

        public string Name => _name;
        /// <summary>
        /// For example, service "ocr1" gives the ID "NETocr1".
        /// </summary>
        public string ID => "NET" + Service;

        public int Priority => -1;
        public bool ShouldRegister => false;

        public async Task<(OCRPage, OctarineError, string)> GetTextFromStreamAsync(Stream stream)
        {
            // The limiter is static, so only one upload runs at a time across all instances. A semaphore, not
            // a mutex: the release runs after an await, often on another thread than the wait.
            Limiter.WaitOne();
            // The page is built from the decoded image before the upload. Decoding reads the
            // stream, so it is rewound to let StreamContent send the image from its first byte.
            OCRPage page = new OCRPage(Image.FromStream(stream));
            stream.Seek(0, SeekOrigin.Begin);
            try
            {
                using (var httpClient = new HttpClient())
                {
                    // A timeout throws, and the outer catch turns it into InvalidResponse with a
                    // null message.
                    httpClient.Timeout = TimeSpan.FromSeconds(15);
                    using (var content = new MultipartFormDataContent())
                    {
                        content.Add(new StreamContent(stream), "image", "image.png");

                        // The URL has the form Server/api/Service?code=Code. The code is appended
                        // as is, without escaping.
                        string url = OctarinePro.OctarinePro.Server + "/api/" + this.Service + "?code=" + OctarinePro.OctarinePro.Code;
                        HttpResponseMessage response = await httpClient.PostAsync(url, content);
                        string responseContent = await response.Content.ReadAsStringAsync();
                        dynamic contentParsed;
                        // The body is parsed before the status is checked, so both the success
                        // path and the error path can read it. A body that cannot be parsed gives
                        // InvalidResponse with a message.
                        try
                        {
                            contentParsed = JsonConvert.DeserializeObject(responseContent);
                        }
                        catch
                        {
                            Limiter.Release();
                            return (null, OctarineError.InvalidResponse, "Could not parse response !");
                        }

                        if (response.IsSuccessStatusCode)
                        {
                            // A successful body is expected to be a JSON array of boxes with text,
                            // left, top, right and bottom. If a field is missing or has the wrong
                            // type, the cast throws and falls to the outer catch.
                            foreach (dynamic box in contentParsed)
                            {
                                page.AddFragment((string)box.text, (int)box.left, (int)box.top, (int)box.right, (int)box.bottom, OCRFragmentType.ENGINE_F);
                            }

                            Limiter.Release();
                            return (page, OctarineError.Success, null);
                        }
                        else
                        {
                            Limiter.Release();
                            // On a non-success status, the message is read from the body's error
                            // field.
                            return (null, OctarineError.InvalidResponse, (string)contentParsed.error);
                        }
                    }
                }
            }
            catch
            {
                Limiter.Release();
                return (null, OctarineError.InvalidResponse, null);
            }
        }

        /// <summary>
        /// No languages are reported, and SetLanguage ignores its arguments.
        /// </summary>
        public OctarineLanguage[] Languages => null;
        public void SetLanguage(OctarineLanguage lang, int quality = 0)
        {
        }

        public OctarineLanguage CurrentLanguage => null;
        public int CurrentQuality => 0;

        /// <summary>
        /// Returns true once the config int is 1. With auto false, a Yes answer stores 1, and the
        /// re-check with auto true then returns true. A No answer leaves the flag unset, so the
        /// re-check returns false.
        /// </summary>
        public bool CanEnable(bool auto = true)
        {
            if (this.ReadConfigInt("VOID+PKGRANT") == 1) return true;

            if (auto)
            {
                // We have to ask the user for permission or the external will not be able to use the NET Engines 
                return false;
            }
            else
            {
                // In this case the permission is needed so we will ask the user, and return his choice
                StringBuilder question = new StringBuilder();
                // The dialog text is built from fixed pieces placed around Name and DataProcessor.
                question.Append("PKGRATION");
                question.Append(Name);
                question.Append("PKGRATIONCOL");
                question.Append(DataProcessor);
                question.Append("PKGRATIONE");

                if (MessageBox.Show(OctarineWindow.CurrentWindow, question.ToString(), "PKGRATIONN", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    this.WriteConfig("VOID+PKGRANT", 1);
                }
                return CanEnable(true);
            }
        }

        /// <summary>
        /// Runs synchronously, blocking on Result, with a 3-second timeout. It returns null after a
        /// network failure, an unparseable body, or a non-success status. Otherwise it returns one
        /// engine per entry, and an empty JSON array gives an empty array.
        /// </summary>
        public static NetBaseEngine[] ListEngines()
        {
            List<NetBaseEngine> engines = new List<NetBaseEngine>();

            try
            {
                using (var httpClient = new HttpClient())
                {
                    httpClient.Timeout = TimeSpan.FromSeconds(3);
                    
                    string url = OctarinePro.OctarinePro.Server + "/api/engines?code=" + OctarinePro.OctarinePro.Code;
                    HttpResponseMessage response = httpClient.GetAsync(url).Result;
                    string responseContent = response.Content.ReadAsStringAsync().Result;

                    dynamic contentParsed;
                    try
                    {
                        contentParsed = JsonConvert.DeserializeObject(responseContent);
                    }
                    catch
                    {
                        return null;
                    }

                    if (response.IsSuccessStatusCode)
                    {
                        foreach (dynamic entry in contentParsed)
                        {
                            string service = (string)entry.service;
                            string name = (string)entry.name;
                            // A missing limit field makes this cast throw, so the whole call
                            // returns null through the outer catch.
                            int limit = (int)entry.limit;
                            string dataprocessor = (string)entry.dataprocessor;
                            NetBaseEngine engine = new NetBaseEngine(service, name);
                            engine.Limit = limit;
                            engine.DataProcessor = dataprocessor;

                            // A saved language is matched by its code. Because Languages returns
                            // null in this class, the loop is skipped and nothing is applied.
                            string lang = engine.ReadConfig("LANG");
                            if (lang != null)
                            {
                                try
                                {
                                    if (engine.Languages != null)
                                        foreach (OctarineLanguage language in engine.Languages)
                                        {
                                            if (language.Code == lang)
                                                engine.SetLanguage(language);
                                        }
                                }
                                catch { }

                            }

                            engines.Add(engine);
                        }
                    }
                    else
                    {
                        // The body is shown to the user before the method returns null.
                        MessageBox.Show(response.Content.ReadAsStringAsync().Result);
                        return null;
                    }
                }
            }
            catch
            {
                return null;
            }

            return engines.ToArray();
        }

        /// <summary>
        /// Downloading languages and using secondary languages are not supported. The matching
        /// methods return null or false.
        /// </summary>
        public bool CanDownloadLanguages => false;
        public bool SecondaryLanguagesSupported => false;

        public OctarineLanguage[] GetDownloadableLanguages()
        {
            return null;
        }

        public bool AddSecondaryLanguage(OctarineLanguage lang)
        {
            return false;
        }

        public bool ClearSecondaryLanguages()
        {
            return false;
        }

        public OctarineLanguage[] GetSecondaryLanguages()
        {
            return null;
        }

        public bool IsConfigurationRecommended => false;
    }
}
