// Stand-in for the AlexPilotti.FTPS library (FTPSClient), which is not available here. It has
// only the members the program calls, and hands the FTP and TLS work on to FluentFTP.

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using AlexPilotti.FTPS.Common;
using FluentFTP;

namespace AlexPilotti.FTPS.Common
{
    /// <summary>
    /// Unsecure is plain FTP. UseClearControChannel starts the control channel in clear text and
    /// upgrades it with AUTH TLS (explicit FTPS); any other secure flag makes the connection TLS
    /// from the start (implicit FTPS). DataChannelRequested or CreateSecureDataChannel also
    /// protects the data channel. FluentFTP always sends the credentials after TLS is up, so
    /// CredentialsRequired and ClearChannelAllowed need nothing further.
    /// </summary>
    [Flags]
    public enum ESSLSupportMode
    {
        Unsecure = 0,
        CredentialsRequired = 1,
        DataChannelRequested = 2,
        CreateSecureDataChannel = 4,
        ClearChannelAllowed = 8,
        UseClearControChannel = 16
    }

    public enum ETransferActions
    {
        UpFileEnd,
        DownFileEnd
    }

    public enum EPatternStyle
    {
        eWildcarded
    }

    /// <summary>
    /// The server answered a command with an error reply.
    /// </summary>
    public class FTPCommandException : Exception
    {
        public FTPCommandException(int errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }
}

namespace AlexPilotti.FTPS.Client
{
    public delegate void FileTransferCallback(FTPSClient sender, ETransferActions action, string localObjectName,
        string remoteObjectName, ulong fileTransmittedBytes, ulong? fileTransferSize, ref bool cancel);

    public class FTPSClient : IDisposable
    {
        private const int KeepAliveIntervalMs = 60000;

        // FluentFTP raises NoopInterval to at least one second, so the keep-alive is switched off
        // by an interval that never runs out rather than by zero.
        private const int NoKeepAliveMs = int.MaxValue;

        private FtpClient _client;

        public void Connect(string hostname, int port, NetworkCredential credential, ESSLSupportMode sslSupportMode,
            RemoteCertificateValidationCallback certificateValidationCallback, X509Certificate clientCertificate,
            int sslMinKeyExchangeAlgStrength, int sslMinCipherAlgStrength, int sslMinHashAlgStrength,
            int timeout, bool useCtrlEndPointAddressForData)
        {
            if (sslMinKeyExchangeAlgStrength != 0 || sslMinCipherAlgStrength != 0 || sslMinHashAlgStrength != 0)
            {
                throw new NotSupportedException("Minimum TLS algorithm strengths are not supported.");
            }

            Dispose();
            var client = new FtpClient(hostname, credential, port);

            if (sslSupportMode == ESSLSupportMode.Unsecure)
            {
                client.Config.EncryptionMode = FtpEncryptionMode.None;
            }
            else
            {
                client.Config.EncryptionMode = (sslSupportMode & ESSLSupportMode.UseClearControChannel) != 0
                    ? FtpEncryptionMode.Explicit
                    : FtpEncryptionMode.Implicit;
                client.Config.DataConnectionEncryption =
                    (sslSupportMode & (ESSLSupportMode.DataChannelRequested | ESSLSupportMode.CreateSecureDataChannel)) != 0;
            }

            if (clientCertificate != null)
            {
                client.Config.ClientCertificates.Add(clientCertificate);
            }
            client.ValidateCertificate += (control, e) =>
            {
                e.Accept = certificateValidationCallback != null
                    ? certificateValidationCallback(this, e.Certificate, e.Chain, e.PolicyErrors)
                    : e.PolicyErrors == SslPolicyErrors.None;
            };

            if (timeout > 0)
            {
                client.Config.ConnectTimeout = timeout;
                client.Config.ReadTimeout = timeout;
                client.Config.DataConnectionConnectTimeout = timeout;
                client.Config.DataConnectionReadTimeout = timeout;
            }
            if (useCtrlEndPointAddressForData)
            {
                client.Config.DataConnectionType = FtpDataConnectionType.PASVEX;
            }

            // The NOOP daemon is installed at connect time but sends nothing until StartKeepAlive.
            client.Config.Noop = true;
            client.Config.NoopInterval = NoKeepAliveMs;

            _client = client;
            _client.Connect();
        }

        public void StartKeepAlive()
        {
            if (_client != null)
            {
                _client.Config.NoopInterval = KeepAliveIntervalMs;
            }
        }

        public void StopKeepAlive()
        {
            if (_client != null)
            {
                _client.Config.NoopInterval = NoKeepAliveMs;
            }
        }

        public void Close()
        {
            if (_client != null && _client.IsConnected)
            {
                _client.Disconnect();
            }
        }

        /// <summary>
        /// Sends MKD; an error reply (for example an existing folder) throws FTPCommandException.
        /// </summary>
        public void MakeDir(string remoteDirectoryName)
        {
            FtpReply reply = Client.Execute("MKD " + remoteDirectoryName);
            if (!reply.Success)
            {
                int code;
                int.TryParse(reply.Code, out code);
                throw new FTPCommandException(code, string.Format("{0} {1}", reply.Code, reply.Message));
            }
        }

        public void PutFile(string localFileName, string remoteFileName, FileTransferCallback transferCallback)
        {
            bool cancel = false;
            UploadOne(localFileName, remoteFileName, transferCallback, ref cancel);
        }

        /// <summary>
        /// Uploads the files of localDirectory that match the pattern, and with recursive the
        /// subfolders too, creating the remote folders as needed. Stops when a callback cancels.
        /// </summary>
        public void PutFiles(string localDirectory, string remoteDirectory, string filePattern,
            EPatternStyle patternStyle, bool recursive, FileTransferCallback transferCallback)
        {
            Regex pattern = WildcardToRegex(filePattern);
            bool cancel = false;
            PutDirectory(localDirectory, remoteDirectory, pattern, recursive, transferCallback, ref cancel);
        }

        public void Dispose()
        {
            if (_client != null)
            {
                _client.Dispose();
                _client = null;
            }
        }

        private FtpClient Client
        {
            get
            {
                if (_client == null || !_client.IsConnected)
                {
                    throw new InvalidOperationException("The FTP client is not connected.");
                }
                return _client;
            }
        }

        private void PutDirectory(string localDirectory, string remoteDirectory, Regex pattern, bool recursive,
            FileTransferCallback transferCallback, ref bool cancel)
        {
            string remoteBase = remoteDirectory.Replace('\\', '/').TrimEnd('/');
            if (remoteBase.Length > 0)
            {
                Client.CreateDirectory(remoteBase, true);
            }

            foreach (string file in Directory.GetFiles(localDirectory).OrderBy(f => f, StringComparer.Ordinal))
            {
                if (!pattern.IsMatch(Path.GetFileName(file)))
                {
                    continue;
                }
                UploadOne(file, remoteBase + "/" + Path.GetFileName(file), transferCallback, ref cancel);
                if (cancel)
                {
                    return;
                }
            }

            if (!recursive)
            {
                return;
            }
            foreach (string dir in Directory.GetDirectories(localDirectory).OrderBy(d => d, StringComparer.Ordinal))
            {
                PutDirectory(dir, remoteBase + "/" + Path.GetFileName(dir), pattern, true, transferCallback, ref cancel);
                if (cancel)
                {
                    return;
                }
            }
        }

        private void UploadOne(string localFileName, string remoteFileName, FileTransferCallback transferCallback,
            ref bool cancel)
        {
            FtpStatus status = Client.UploadFile(localFileName, remoteFileName, FtpRemoteExists.Overwrite, false);
            if (status == FtpStatus.Failed)
            {
                throw new IOException(string.Format("Upload of {0} to {1} failed.", localFileName, remoteFileName));
            }
            if (transferCallback != null)
            {
                ulong size = (ulong)new FileInfo(localFileName).Length;
                transferCallback(this, ETransferActions.UpFileEnd, localFileName, remoteFileName, size, size, ref cancel);
            }
        }

        /// <summary>
        /// * matches any run of characters and ? one character; "*.*" matches every file, as on
        /// Windows, including names without a dot.
        /// </summary>
        private static Regex WildcardToRegex(string filePattern)
        {
            if (string.IsNullOrEmpty(filePattern) || filePattern == "*.*")
            {
                filePattern = "*";
            }
            string expression = "^" + Regex.Escape(filePattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
            return new Regex(expression, RegexOptions.IgnoreCase);
        }
    }
}
