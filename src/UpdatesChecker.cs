/*
 * Contacts the update service. It first probes internet reachability with a short timeout, then
 * posts the product id, build number, license code and beta flag, and expects a reply that
 * RsaDecrypt opens with the embedded public key and that parses as JSON. Both upgrade checks show
 * an UpdatesForm when a valid upgrade URL comes back, and they store the user's startup-check
 * choice in AppConfig. Register reuses the connectivity result of an earlier check on the same
 * instance and returns false only when the decoded Flags contain "terminate". Failures inside
 * RequestUpdatePayload and Register yield an empty payload or true.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using fastJSON;
using Portable.Licensing;



namespace Spotter
{
    public class UpdatePayload
    {
        /// <summary>
        /// Empty defaults mean "no update", and callers test UpgradeURL with IsNullOrEmpty.
        /// </summary>
        public UpdatePayload() { UpgradeURL = string.Empty; UpgradeVersion = string.Empty; }
        public string UpgradeURL { get; set; }
        public string UpgradeVersion { get; set; }
    }

    public class RegisterPayload
    {
        public RegisterPayload() { Flags = string.Empty; }
        public string Flags { get; set; }       //contains 'terminate' if conditions to run are no longer met
    }


    public class UpdatesChecker
    {
        private bool _hasNetConnection;
        /// <summary>
        /// Set by CheckInternetConnection. Register skips the server only when a test ran on this
        /// instance and failed.
        /// </summary>
        private bool _isNetConnectionTested;

        private bool _isBeta;
        /// <summary>
        /// PEM public key passed to RsaDecrypt for every server reply.
        /// </summary>
        string _transmitPubKey = "-----BEGIN PUBLIC KEY-----\r\nMIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQC0D3Pv1eU8cu70fRWYKaEFo69B\r\nazFcW33e02PgsS4QwOlxD2eKiXn9lX6/g/v54KTkPQcj8/ag8pRC142CJWTz4yj4\r\nygxLRCIa7ch/Gq2jBUAxhVO+wX8hJEzTeN8QOJIXLT75w2tGv06FFGNdWbciBgmN\r\nsaZVP2QhWX1igeaFkwIDAQAB\r\n-----END PUBLIC KEY-----";


        public UpdatesChecker(string appTitle)
        {
            // The match is case-sensitive, so a title containing "Beta" does not count.
            _isBeta = appTitle.IndexOf("beta") >= 0;
        }


        public void CheckProductUpgrade(IWin32Window parent)
        {
            // The current setting is passed by ref to the message box, so the user can change it
            // even when no update exists.
            bool checkAtStartup = AppConfig.CONFIG.CheckStartupUpgrade;

            // The manual check allows 3000 ms for the connectivity probe, twice the startup value.
            UpdatePayload payload = RequestUpdatePayload(3000);

            if (String.IsNullOrEmpty(payload.UpgradeURL))
            {
                CustomMessageForm.ShowAndResultWithUpgradeStartupCheck(parent, "No updates are currently available", CustomMessageForm.MessageType.MESSAGETYPE_INFO, false, ref checkAtStartup);
                AppConfig.CONFIG.CheckStartupUpgrade = checkAtStartup;
                return;
            }


             UpdatesForm form = new UpdatesForm(string.Format("New version ({0}) is available. Download upgrade?", payload.UpgradeVersion));
             form.CheckStartup = checkAtStartup;
             if (form.ShowDialog(parent) == DialogResult.OK)
             {
                 FileHelpers.OpenWithSystem(payload.UpgradeURL);
             }

             AppConfig.CONFIG.CheckStartupUpgrade = form.CheckStartup;

        }

    


        public void CheckProductUpgradeOnStartup(IWin32Window parent)
        {
            if (!AppConfig.CONFIG.CheckStartupUpgrade)
                return;


            UpdatePayload payload = RequestUpdatePayload(1500);

            if (String.IsNullOrEmpty(payload.UpgradeURL))
            {
                return;
            }


            UpdatesForm form = new UpdatesForm(string.Format("New version ({0}) is available. Download upgrade?", payload.UpgradeVersion));
            // Pre-ticked because this method returns early unless the setting is already on.
            form.CheckStartup = true;
            if (form.ShowDialog(parent) == DialogResult.OK)
            {
                FileHelpers.OpenWithSystem(payload.UpgradeURL);
            }
            AppConfig.CONFIG.CheckStartupUpgrade = form.CheckStartup;
        }






        /// <summary>
        /// Returns the empty payload when offline, on an empty reply, on any exception or when
        /// validation rejects the reply. The timeout applies only to the connectivity probe, not to
        /// the upload.
        /// </summary>
        private UpdatePayload RequestUpdatePayload(int internetTestTimeout)
        {
            UpdatePayload ret = new UpdatePayload();

            try
            {
                const string PRODUCT_ID = "SpotEditorMac";

                string ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                // Never assigned, so the server always receives an empty license code.
                string licCode = string.Empty;

                if (CheckInternetConnection(internetTestTimeout) == false)
                    return ret;



                using (WebClientEx wc = new WebClientEx())
                {
                    NameValueCollection postData = new NameValueCollection() { { "prodId", PRODUCT_ID }, { "buildNum", ver }, { "licCode", licCode }, { "isBeta", _isBeta.ToString() } };

                    byte[] responseArray = wc.UploadValues("https://updates.example/Request-PLACEHOLDER.asmx/CheckUpdate", postData);
                    string resp = Encoding.Default.GetString(responseArray);

                    if (string.IsNullOrEmpty(resp))
                        return ret;


                    return ValidatePayload(resp);
                }


            }
            catch (Exception e)
            {
                return ret;
            }
        }


        /// <summary>
        /// Accepts the reply only if it decrypts, parses, and has an UpgradeURL of at least 30
        /// characters that starts with one of two fixed http/https prefixes, compared
        /// case-sensitively. Otherwise it returns the empty payload.
        /// </summary>
        private UpdatePayload ValidatePayload(string payloadString)
        {
            UpdatePayload ret = new UpdatePayload();

            string decryptedPayloadString = RSAEncryptDecrypt.RsaDecrypt(payloadString, _transmitPubKey);

            if (String.IsNullOrEmpty(decryptedPayloadString))
                return ret;

            UpdatePayload posPayload = fastJSON.JSON.ToObject<UpdatePayload>(decryptedPayloadString);
            if (posPayload == null)
                return ret;


            // The 30-character minimum also keeps the 23- and 24-character Substring calls below
            // from throwing.
            if (string.IsNullOrEmpty(posPayload.UpgradeURL) || posPayload.UpgradeURL.Length < 30)
                return ret;

            if (string.Compare(posPayload.UpgradeURL.Substring(0, 23), "http://www.telvara.com/", false) != 0 && string.Compare(posPayload.UpgradeURL.Substring(0, 24), "https://www.telvara.com/", false) != 0)
                return ret;

            return posPayload;
        }





        /// <summary>
        /// Marks the connection as tested even when the probe fails. Any response counts as online,
        /// while a timeout, a DNS failure or an error status throws from GetResponse and counts as
        /// offline.
        /// </summary>
        public bool CheckInternetConnection(int timeout)
        {
            _isNetConnectionTested = true;
            try
            {
                string cultureName = CultureInfo.InstalledUICulture.Name;


                string url = "http://www.gstatic.com/generate_204";
                // Matched by culture-name prefix, so names such as "fa-IR" or "zh-CN" select the
                // regional probe host; every other culture uses the default.
                if (cultureName.StartsWith("fa"))     //Persian
                {
                    url = "https://www.aparat.com";
                }
                else if (cultureName.StartsWith("zh"))     //Chinese
                {
                    url = "https://www.baidu.com";
                }


                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.KeepAlive = false;
                // HttpWebRequest.Timeout is in milliseconds, for example 1500 from the startup
                // check.
                webRequest.Timeout = timeout;
                using (webRequest.GetResponse())
                { }


                _hasNetConnection = true;
                return true;
            }
            catch
            {
                _hasNetConnection = false;
                return false;
            }
        }



        /// <summary>
        /// Returns true whenever it cannot decide, so only a decoded reply flagged "terminate"
        /// shuts the application down.
        /// </summary>
        public bool Register() //return false to shut down application (received kill message)
        {
            if (_isNetConnectionTested && !_hasNetConnection)
            {
                return true;

                //Do not even try to contact host if we haven't got connection. It will confirm on next startup
            }


            const string PRODUCT_ID = "SpotEditorMac";

            RegisterPayload ret = new RegisterPayload();
            try
            {
                string ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                string licCode = string.Empty;

                bool isFirstRun = AppConfig.IsFirstRun(); //still not written to connfig here
                bool hasLicense = !String.IsNullOrEmpty(licCode);
                // Because licCode is always empty, hasLicense is false, and the server is
                // contacted only on a first run.
                if (!isFirstRun && !hasLicense)
                    return true;


                using (WebClientEx wc = new WebClientEx())
                {
                    // Reaching this point requires a first run, so prop is "install" as long as
                    // AppConfig.IsFirstRun still reports the same.
                    NameValueCollection postData = new NameValueCollection() { { "prodId", PRODUCT_ID }, { "buildNum", ver }, 
                        { "licCode", licCode }, { "isBeta", _isBeta.ToString() }, { "prop", AppConfig.IsFirstRun()?"install":string.Empty  } };

                    byte[] responseArray = wc.UploadValues("https://updates.example/Request-PLACEHOLDER.asmx/Register", postData);
                    string responseString = Encoding.Default.GetString(responseArray);

                    if (string.IsNullOrEmpty(responseString))
                        return true;

                    string decryptedResponsePostDataString = RSAEncryptDecrypt.RsaDecrypt(responseString, _transmitPubKey);
                    if (string.IsNullOrEmpty(decryptedResponsePostDataString))
                        return true;

                    RegisterPayload responsePostData = fastJSON.JSON.ToObject<RegisterPayload>(decryptedResponsePostDataString);
                    if (responsePostData == null)
                        return true;

   
                    // Substring match: any Flags value containing "terminate", compared
                    // case-sensitively, returns false.
                    if (responsePostData.Flags.IndexOf("terminate") >= 0)
                        return false;
                 }


                return true;
            }
            catch (Exception e)
            {
                return true;
            }
        }


    }
}
