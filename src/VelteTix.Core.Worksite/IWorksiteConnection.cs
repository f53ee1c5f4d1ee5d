/*
 * Disposable connection contract: open a server session, with or without credentials, then reach
 * its DMS, session, databases and objects by id.
 */
using IManExt;
using IManExt2;
using IManage;
using System;
using System.Dynamic;

namespace VelteTix.Core.Worksite {
	public interface IWorksiteConnection : IDisposable {
		void Open(string serverName);
		void Open(string serverName, string userId, string password);
		void Close();
		ManDMS Dms { get; }
		IManSession Session { get; }
		IManDatabases Databases { get; }

		IManDatabase GetDatabase(string databaseName);
		T GetObject<T>(string objectId, imObjectType? supportsType = null);
	}
}
