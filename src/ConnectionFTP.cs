/*
 * Wraps an FTP or FTPS client as a connection that can be tested, opened, used to create remote
 * folders and upload files, and closed. Settings live in public properties and are persisted to
 * XML, with the password encrypted for the current Windows user. InitConnection must succeed
 * before CreateFolder, UploadFile or UploadFolder do anything, because they return silently until
 * _isConnected is set. ReleaseConnection closes and discards the shared client. Every remote path
 * is built by GetUploadFolder under InitFolder, and progress and failures are reported as text
 * through the LogStatus event.
 */
using AlexPilotti.FTPS.Client;
using AlexPilotti.FTPS.Common;
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Spotter
{
    class ConnectionFTP : IConnection, IXmlPersist
    {
        #region Types

        /// <summary>
        /// Stored in Encryption as its int value, so the declaration order (Plain 0, ExplicitTLS 1,
        /// ImplictTLS 2) is what saved settings mean, and reordering would change them.
        /// </summary>
        private enum EncryptionType
        {
            Plain,
            ExplicitTLS,
            ImplictTLS
        }

        #endregion

        #region Fields

        /// <summary>
        /// Shared client used by the upload methods; InitConnection creates it when needed and
        /// ReleaseConnection sets it back to null.
        /// </summary>
        private FTPSClient _ftpClient;
        /// <summary>
        /// Set only when InitConnection connects; CreateFolder, UploadFile and UploadFolder check
        /// it before acting.
        /// </summary>
        private bool _isConnected;

        #endregion

        public string Alias
        {
            get; set;
        }

        /// <summary>
        /// Holds an EncryptionType as an int so it persists as a plain number; values outside the
        /// enum fall to the default case in Connect.
        /// </summary>
        public int Encryption
        {
            get; set;
        }

        public string Host
        {
            get; set;
        }

        /// <summary>
        /// Kept as text; Connect parses it and uses the default port when it is empty or zero.
        /// </summary>
        public string Port
        {
            get; set;
        }

        public string UserName
        {
            get; set;
        }

        public string Password
        {
            get; set;
        }

        public string InitFolder
        {
            get; set;
        }

        public bool UploadAssetsOnly
        {
            get; set;
        }

        public string WebPath
        {
            get
            {
                return string.Format("http://{0}{1}", Host, GetUploadFolder("/"));
            }
        }

        private event Action<string> _logStatus;

        /// <summary>
        /// Explicit accessors forward to the private _logStatus, which the class raises only after
        /// checking it for null.
        /// </summary>
        public event Action<string> LogStatus
        {
            add
            {
                _logStatus += value;
            }
            remove
            {
                _logStatus -= value;
            }
        }

        public ConnectionFTP()
        {
            Encryption = (int)EncryptionType.Plain;
        }

        /// <summary>
        /// Connects a throwaway client and disposes it, so neither _ftpClient nor _isConnected is
        /// touched; returns the success text or the exception message.
        /// </summary>
        public string Test()
        {
            string result = string.Empty;
            using (var client = new FTPSClient())
            {
                Connect(client, out result);
            }
            return result;
        }

        public void InitConnection()
        {
            // An existing client is reused, so calling InitConnection again reconnects the same
            // instance.
            if (_ftpClient == null)
            {
                _ftpClient = new AlexPilotti.FTPS.Client.FTPSClient();
            }

            string errorMessage = string.Empty;
            if (Connect(_ftpClient, out errorMessage))
            {
                _isConnected = true;

                if (_logStatus != null)
                    _logStatus("Connected to FTP");

                // Creates the upload root; FTPCommandException is swallowed so a MakeDir refusal
                // does not undo a successful connection.
                try
                {
                    _ftpClient.MakeDir(GetUploadFolder("/"));
                }
                catch (FTPCommandException) { }
            }
            else
            {
                if (_logStatus != null)
                    _logStatus(string.Format("FTP connection failed: {0}", errorMessage));
            }
        }

        public void CreateFolder(string folderName, string remotePath)
        {
            if (!_isConnected)
                return;

            try
            {
                // With InitFolder "site", remotePath "img" and folderName "thumbs", this creates
                // "/site/img/thumbs"; any command error is ignored.
                _ftpClient.MakeDir(GetUploadFolder(remotePath) + folderName);
            }
            catch (FTPCommandException) { }
        }

        public void UploadFile(string localFilePath, string remotePath)
        {
            if (!_isConnected)
                return;

            // Only the file name of the local path is kept, so "a.png" sent to remotePath "img"
            // under InitFolder "site" lands at "/site/img/a.png".
            string remoteObjectName = GetUploadFolder(remotePath) + System.IO.Path.GetFileName(localFilePath);
            _ftpClient.PutFile(localFilePath, remoteObjectName, TransferCallback);
        }

        public void UploadFolder(string localFolderPath, string remotePath)
        {
            if (!_isConnected)
                return;

            // Uploads files matching the "*.*" wildcard from the local folder into the upload
            // folder, reporting each one through TransferCallback.
            _ftpClient.PutFiles(localFolderPath, GetUploadFolder(remotePath), "*.*", EPatternStyle.eWildcarded, true, TransferCallback);
        }

        public void ReleaseConnection()
        {
            // Stops keep-alive, closes and disposes the client, then clears the field so the next
            // InitConnection builds a new client.
            if (_ftpClient != null)
            {
                _ftpClient.StopKeepAlive();
                _ftpClient.Close();
                _ftpClient.Dispose();
                _ftpClient = null;
            }
        }

        /// <summary>
        /// Produces a path that ends in "/". InitFolder "site" gives "/site/" for a null, empty or
        /// "/" remotePath, and "/site/img/" for "img". With an empty InitFolder, "img" gives
        /// "/img/". remotePath is inserted as given, with no slashes trimmed.
        /// </summary>
        private string GetUploadFolder(string remotePath)
        {
            // Normalize InitFolder
            string normalizedInitFolder = InitFolder;
            if (!string.IsNullOrEmpty(InitFolder) && InitFolder[0] != '/')
            {
                normalizedInitFolder = "/" + InitFolder;
            }

            // Handle null, empty, or root paths
            if (string.IsNullOrEmpty(remotePath) || remotePath == "/")
            {
                return normalizedInitFolder + "/";
            }

            // Combine paths
            return normalizedInitFolder + "/" + remotePath + "/";
        }

        /// <summary>
        /// Logs once per finished file, for downloads as well as uploads, always with the word
        /// "Uploading"; cancel is left unchanged, so transfers continue.
        /// </summary>
        private void TransferCallback(FTPSClient sender, ETransferActions action, string localObjectName, string remoteObjectName, ulong fileTransmittedBytes, ulong? fileTransferSize, ref bool cancel)
        {
            if (action == ETransferActions.DownFileEnd || action == ETransferActions.UpFileEnd)
            {
                if (_logStatus != null)
                    _logStatus(string.Format("Uploading {0}", GetReducedPathString(remoteObjectName)));
            }
        }

        private bool Connect(FTPSClient client, out string result)
        {
            result = string.Empty;
            EncryptionType encryption = (EncryptionType)Encryption;
            ESSLSupportMode sslMode;
            // Plain maps to Unsecure and ImplictTLS to its own flag set; ExplicitTLS or any other
            // value takes the default set.
            switch (encryption)
            {
                case EncryptionType.Plain: sslMode = ESSLSupportMode.Unsecure; break;
                case EncryptionType.ImplictTLS: sslMode = ESSLSupportMode.ClearChannelAllowed | ESSLSupportMode.DataChannelRequested | ESSLSupportMode.CredentialsRequired; break;

                default: sslMode = ESSLSupportMode.CreateSecureDataChannel | ESSLSupportMode.UseClearControChannel | ESSLSupportMode.CredentialsRequired; break;
            }

            var port = 0;
            // Port is parsed before the try block, so a non-numeric value throws to the caller
            // instead of being returned in result. Port "" or "0" gives 990 with ImplictTLS and 21
            // otherwise, while "2121" is used as is.
            if (Port.Length > 0)
            {
                port = Convert.ToInt32(Port);
            }
            //If a custom port is not provided, use the default ports
            if (port == 0)
                port = encryption == EncryptionType.ImplictTLS ? 990 : 21;
            var credentials = new NetworkCredential(UserName, Password);
            try
            {
                // Any exception from Connect or StartKeepAlive becomes a false return, with its
                // message placed in result.
                client.Connect(Host, port, credentials, sslMode, ValidateTestServerCertificate, null, 0, 0, 0, 120000, false);
                client.StartKeepAlive();
                result = "Connection established successfully.";
            }
            catch (Exception ex)
            {
                result = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts a server certificate only when the TLS handshake reported no policy errors.
        /// </summary>
        private static bool ValidateTestServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Names of 40 or more characters are shortened by keeping the last "/" segment and
        /// trimming the front. A 50-character path ending in "/photo.jpg" (10 characters) gives
        /// maxNameLen 27, so the result is 27 leading characters, then "...", then "/photo.jpg",
        /// for 40 in total. A name with no "/", or with a last segment over 37 characters, is
        /// returned whole.
        /// </summary>
        private string GetReducedPathString(string fileName)
        {
            if (fileName.Length < 40)
                return fileName;

            int pos = fileName.LastIndexOf("/");
            if (pos < 0)
                return fileName;

            string fileNameStr = fileName.Substring(pos, fileName.Length - pos);
            string dots = "...";
            int maxNameLen = 40 - (fileNameStr.Length + dots.Length);
            if (maxNameLen < 0 || fileName.Length <= maxNameLen)
                return fileName;

            return fileName.Substring(0, maxNameLen) + dots + fileNameStr;
        }

        /// <summary>
        /// Turns backslashes into forward slashes, so "img\a" becomes "img/a".
        /// </summary>
        private static string NormalizeRemotePath(string remotePath)
        {
            return remotePath.Replace("\\", "/");
        }

        /// <summary>
        /// The password is kept in the settings file encrypted for the current user.
        /// </summary>
        private static string ProtectPassword(string password)
        {
            // The UTF-8 bytes are protected without extra entropy and stored as Base64 text, which
            // only the same Windows user account can decrypt.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// A password saved before it was kept encrypted is read as it stands.
        /// </summary>
        private static string UnprotectPassword(string storedPassword)
        {
            try
            {
                // Text that is not Base64 raises FormatException, and data not protected for this
                // user raises CryptographicException; either way the stored text is returned.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(storedPassword), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                return storedPassword;
            }
        }
        #region IXmlPersist Members

        /// <summary>
        /// Does nothing, since none of these settings refers to a project path.
        /// </summary>
        public void FixResourcePath(string projectPath) { }

        /// <summary>
        /// Element names must match those read in LoadFromXml; the password is written only in
        /// protected form.
        /// </summary>
        public void SaveToXml(XmlDocument xmlDocument, XmlElement xmlParent)
        {
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "type", this);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "alias", Alias);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "encryption", Encryption);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "host", Host);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "port", Port);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "username", UserName);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "password", ProtectPassword(Password));
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "initFolder", InitFolder);
            XmlHelpers.ParamToXmlElement(xmlDocument, xmlParent, "uploadAssetsOnly", UploadAssetsOnly);
        }

        /// <summary>
        /// Missing elements fall back to defaults (empty strings, Plain encryption and false); the
        /// node output is not used.
        /// </summary>
        public void LoadFromXml(XElement xmlParent)
        {
            XElement node;
            Alias = XmlHelpers.XmlElementToString(xmlParent, "alias", "", out node);
            Encryption = XmlHelpers.XmlElementToInt(xmlParent, "encryption", (int)EncryptionType.Plain, out node);
            Host = XmlHelpers.XmlElementToString(xmlParent, "host", "", out node);
            Port = XmlHelpers.XmlElementToString(xmlParent, "port", "", out node);
            UserName = XmlHelpers.XmlElementToString(xmlParent, "username", "", out node);
            Password = UnprotectPassword(XmlHelpers.XmlElementToString(xmlParent, "password", "", out node));
            InitFolder = XmlHelpers.XmlElementToString(xmlParent, "initFolder", "", out node);
            UploadAssetsOnly = XmlHelpers.XmlElementToBool(xmlParent, "uploadAssetsOnly", false, out node);
        }
        #endregion
    }
}
