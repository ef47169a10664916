using System;

namespace Spotter
{
    /// <summary>
    /// A place the published files are uploaded to, kept in the app config by its alias.
    /// </summary>
    public interface IConnection
    {
        string Alias { get; set; }

        /// <summary>
        /// The web address of the upload folder.
        /// </summary>
        string WebPath { get; }

        bool UploadAssetsOnly { get; }

        event Action<string> LogStatus;

        /// <summary>
        /// Connects and creates the upload folder; a failure is told through LogStatus, and the
        /// uploads then do nothing.
        /// </summary>
        void InitConnection();

        void CreateFolder(string folderName, string remotePath);

        void UploadFile(string localFilePath, string remotePath);

        void UploadFolder(string localFolderPath, string remotePath);

        void ReleaseConnection();
    }

    /// <summary>
    /// The editor of one kind of connection.
    /// </summary>
    internal interface IConnectionSettings
    {
        event Action<string> AliasUpdated;

        IConnection CurrentConnection { set; }

        void Reset();

        bool Save();
    }
}
