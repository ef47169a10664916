using System;

namespace Spotter
{
    /// <summary>
    /// A place the published files are uploaded to, kept in the app config by its alias.
    /// </summary>
    public interface IConnection
    {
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
