/*
 * Searches, reads and creates custom lookup values for one profile attribute in one named
 * database. Callers set DatabaseName and Attribute first, and each method checks that DatabaseName
 * is non-empty before opening the database. Reads use the regular connection, while Create needs
 * the admin connection to insert the value and then reads it back through GetById.
 */
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;
using VelteTix.Core.Worksite.Exceptions;
using FilterAttributeType = VelteTix.Core.Worksite.Domain.FilterAttributeType;
using FilterScope = VelteTix.Core.Worksite.Domain.FilterScope;
using ICustomAttribute = VelteTix.Core.Worksite.Domain.ICustomAttribute;
using ProfileAttribute = VelteTix.Core.Worksite.Domain.ProfileAttribute;

namespace VelteTix.Core.Worksite
{
	public abstract class CustomParentLookupBase : ICustomParentLookupBase
	{
		private readonly IWorksiteAdminConnection _adminConnection;
		private readonly IWorksiteConnection _connection;

		/// <summary>
		/// Leaves the admin connection null, so Create on such an instance throws
		/// InvalidAdminSessionException.
		/// </summary>
		protected CustomParentLookupBase(IWorksiteConnection connection)
			: this(connection, null)
		{ }

		protected CustomParentLookupBase(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection)
		{
			_connection = connection;
			_adminConnection = adminConnection;
		}

		#region Implementation of ICustomParentLookup

		public string DatabaseName { get; set; }
		public ProfileAttribute Attribute { get; set; }

		/// <summary>
		/// Unlike GetById, id is not checked here; the search is exact and enabled-only, and a null
		/// collection or zero count gives false.
		/// </summary>
		public bool Exists(string id)
		{
			Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
			var database = _connection.GetDatabase(DatabaseName);
			var attributes = database.SearchCustomAttributes(id, Attribute, IManage.imSearchAttributeType.imSearchExact,
															 IManage.imSearchEnabledDisabled.imSearchEnabledOnly);
			return null != attributes && 0 < attributes.Count;
		}

		public ICustomAttribute GetById(string id)
		{
			Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
			Check.IsNotNullOrEmpty(id, "id");

			var database = _connection.GetDatabase(DatabaseName);
			var attributes = database.SearchCustomAttributes(id, Attribute, IManage.imSearchAttributeType.imSearchExact,
			                                                 IManage.imSearchEnabledDisabled.imSearchEnabledOnly);
			// Only the first match is wrapped, requested with index 1; a null or empty collection
			// gives null.
			return (null == attributes || 0 == attributes.Count) ? null : new Domain.CustomAttribute(attributes.ItemByIndex(1));
		}

		public List<ICustomAttribute> FilterBy(string searchTerm, FilterAttributeType searchType)
		{
			// Defaults to both enabled and disabled values, wider than the enabled-only scope of
			// Exists and GetById.
			return FilterBy(searchTerm, searchType, FilterScope.EnabledOrDisabled);
		}

		public List<ICustomAttribute> FilterBy(string searchTerm, FilterAttributeType searchType, FilterScope searchScope)
		{
			Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
			Check.IsNotNullOrEmpty(searchTerm, "searchTerm");

			var database = _connection.GetDatabase(DatabaseName);
			var results = new List<ICustomAttribute>();
			// The domain filter enums are cast straight to the library enums, so their numeric
			// values must match.
			var attributes = database.SearchCustomAttributes(searchTerm, Attribute, (IManage.imSearchAttributeType)searchType,
																			 (IManage.imSearchEnabledDisabled)searchScope); 
			// A null collection yields an empty list, never null.
			if (null != attributes)
			{
				foreach (IManage.IManCustomAttribute attribute in attributes)
				{
					results.Add(new Domain.CustomAttribute(attribute));
				}
			}

			return results;
		}

		public ICustomAttribute Create(string id, string description)
		{
			// The admin connection is checked before the arguments, so a missing session is
			// reported ahead of a bad id.
			if (null == _adminConnection) throw new InvalidAdminSessionException();
			Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
			Check.IsNotNullOrEmpty(id, "id");

			var adminDatabase = (IMANADMIN.INRTDatabase2)_adminConnection.GetAdminDatabase(DatabaseName);
			adminDatabase.InsertParentCustomField((IMANADMIN.imCustomParentLookups)Attribute, id, description);

			// Gives null if the exact, enabled-only search does not find the inserted id.
			return GetById(id);
		}

		#endregion
	}
}
