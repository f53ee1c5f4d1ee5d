/*
 * Finds child custom values in a Worksite database in two steps: an exact-match search resolves
 * one parent value under Attribute, then that parent's child list is searched. DatabaseName and
 * Attribute must be set first, and subclasses set Attribute in their constructors. Reads use the
 * ordinary connection. Create needs the admin connection, inserts the child and then reads it back
 * through GetById. If the parent search does not return exactly one value, the methods give false,
 * null or an empty list.
 */
using System;
using System.Collections.Generic;
using VelteTix.Core.Worksite.Domain;
using VelteTix.Core.Worksite.Exceptions;

namespace VelteTix.Core.Worksite
{
	public abstract class CustomChildLookupBase : ICustomChildLookupBase
	{
		/// <summary>
		/// Null after the one-argument constructor; only Create uses it, and Create throws
		/// InvalidAdminSessionException when it is null.
		/// </summary>
		private readonly IWorksiteAdminConnection _adminConnection;
		private readonly IWorksiteConnection _connection;

		protected CustomChildLookupBase(IWorksiteConnection connection) : this(connection, null)
		{
		}

		protected CustomChildLookupBase(IWorksiteConnection connection, IWorksiteAdminConnection adminConnection)
		{
			this._connection = connection;
			this._adminConnection = adminConnection;
		}

		#region ICustomChildLookupBase Members

		public string DatabaseName { get; set; }
		public ProfileAttribute Attribute { get; set; }

		/// <summary>
		/// True only if exactly one parent matches and exactly one of its children matches exactly;
		/// disabled values count as matches too.
		/// </summary>
		public bool Exists(string id, string parent)
		{
			Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
			Check.IsNotNullOrEmpty(id, "id");
			Check.IsNotNullOrEmpty(parent, "parent");

			var db = _connection.GetDatabase(DatabaseName);
			var attributes = db.SearchCustomAttributes(parent, Attribute, IManage.imSearchAttributeType.imSearchExactMatch,
			                                           IManage.imSearchEnabledDisabled.imSearchEnabledOrDisabled, true);
			// The collection is indexed from 1, so ItemByIndex(1) is the single parent; zero or
			// several parent matches return false.
			if (attributes.Count == 1)
			{
				attributes = attributes.ItemByIndex(1).GetChildList(id, IManage.imSearchAttributeType.imSearchExactMatch, IManage.imSearchEnabledDisabled.imSearchEnabledOrDisabled,
				                                     true);
				return attributes.Count == 1;
			}
			return false;
		}

		/// <summary>
		/// Unlike Exists, several matching children do not fail here: the first one is wrapped and
		/// returned.
		/// </summary>
		public ICustomAttribute GetById(string id, string parent)
		{
			Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
			Check.IsNotNullOrEmpty(id, "id");
			Check.IsNotNullOrEmpty(parent, "parent");

			var db = _connection.GetDatabase(DatabaseName);
			var attributes = db.SearchCustomAttributes(parent, Attribute, IManage.imSearchAttributeType.imSearchExactMatch, IManage.imSearchEnabledDisabled.imSearchEnabledOrDisabled, true);
			if (attributes.Count == 1)
			{
				// Child matches are counted here, so a missing child id returns null
				// rather than reaching ItemByIndex(1).
				attributes = attributes.ItemByIndex(1).GetChildList(id, IManage.imSearchAttributeType.imSearchExactMatch, IManage.imSearchEnabledDisabled.imSearchEnabledOrDisabled, true);
				return 0 == attributes.Count ? null : new CustomAttribute(attributes.ItemByIndex(1));
			}
			return null;
		}

		public List<ICustomAttribute> FilterBy(string parent, string searchTerm, FilterAttributeType searchType)
		{
			return FilterBy(parent, searchTerm, searchType, FilterScope.EnabledOrDisabled);
		}

		/// <summary>
		/// searchType and searchScope apply only to the child search and are cast to the IManage
		/// enums by numeric value; the parent is always matched exactly, enabled or disabled.
		/// </summary>
		public List<ICustomAttribute> FilterBy(string parent, string searchTerm, FilterAttributeType searchType, FilterScope searchScope)
		{
			Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
			Check.IsNotNullOrEmpty(parent, "parent");
			Check.IsNotNullOrEmpty(searchTerm, "searchTerm");

			var db = _connection.GetDatabase(DatabaseName);
			var ret = new List<ICustomAttribute>();
			var attributes = db.SearchCustomAttributes(parent, Attribute, IManage.imSearchAttributeType.imSearchExactMatch,
			                                           IManage.imSearchEnabledDisabled.imSearchEnabledOrDisabled, true);
			if (attributes.Count == 1)
			{
				attributes = attributes.ItemByIndex(1).GetChildList(searchTerm, (IManage.imSearchAttributeType) searchType, (IManage.imSearchEnabledDisabled) searchScope,
				                                     true);
				// A non-unique parent skips this block, so callers get an empty list, never null.
				if (null != attributes)
				{
					foreach (IManage.IManCustomAttribute attribute in attributes)
						ret.Add(new CustomAttribute(attribute));
				}
			}
			return ret;
		}
		
		/// <summary>
		/// The admin-session check runs before the argument checks, and description is not
		/// validated.
		/// </summary>
		public ICustomAttribute Create(string parent, string id, string description)
		{
			if (null == _adminConnection)
				throw new InvalidAdminSessionException();

			Check.IsNotNullOrEmpty(DatabaseName, "DatabaseName");
			Check.IsNotNullOrEmpty(id, "id");
			Check.IsNotNullOrEmpty(parent, "parent");

			// The admin database must also implement IMANADMIN.INRTDatabase2, or the cast on the
			// following line throws InvalidCastException.
			var adb = _adminConnection.GetAdminDatabase(DatabaseName);
			((IMANADMIN.INRTDatabase2) adb).InsertChildCustomField(Attribute, parent, id, description, true);

			return GetById(id, parent);
		}

		#endregion
	}
}
