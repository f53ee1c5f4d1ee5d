/*
 * Describes a disposable connection to the DMS through the IManage library: open it from a session
 * or a server, reach its databases and objects, then close it.
 */
using System;
using System.Collections.Generic;
using IManage;

namespace VelteTix.Worksite
{
    public interface IWorksiteConnection : IDisposable
    {
        void Open(IManSession session);
        /// <summary>
        /// userId and password default to null, so callers may omit them.
        /// </summary>
        void Open(string serverName, string userId = null, string password = null);
        void Close();

        List<string> Databases { get; }
        IManDatabase GetDatabase(string databaseName);
        ManDMS DmsObject { get; }
        IManSession SessionObject { get; }
        IManDatabases DatabasesObject { get; }
        T GetObject<T>(string objectId, imObjectType? supportsType = null);

        string ApplicationName { get; set; }
        int MaxRowsForSearch { get; set; }
        int MaxRowsNonSearch { get; set; }
        bool AllVersions { get; set; }
    }
}
