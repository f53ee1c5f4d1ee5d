/*
 * Looks up Worksite users in a named database, either one user by ID or a list by search term and
 * filter type, and converts each one into a User object. Both methods open the database through
 * the shared connection and release the COM objects they obtained in a finally block. They differ
 * on failure: GetById logs the error and rethrows it unchanged, while Search logs it and still
 * returns its list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IManage;
using VelteTix.Core.Services;
using VelteTix.Worksite.Domain;

namespace VelteTix.Worksite.Services
{
    /// <summary>
    /// Provides methods to obtain user objects by querying one of the folder indices.
    /// </summary>
    public class UserSearchService : IUserSearchService
    {
        private readonly IWorksiteConnection _connection;
        private readonly ILogger _logger;

        public UserSearchService(IWorksiteConnectionFactory connectionFactory)
        {
            this._connection = connectionFactory.GetConnection();
            this._logger = Logger.Default;
        }

        /// <summary>
        /// Returns null when the database has no user for the ID. Otherwise it returns a User built
        /// from the COM user.
        /// </summary>
        public IUser GetById(string database, string id)
        {
            IManDatabase manDatabase = null;
            IManUser result = null;

            try
            {
                _logger.DebugFormat("DatabaseName: {0}", database);
                manDatabase = _connection.GetDatabase(database);
                _logger.DebugFormat("Fetching Worksite user by ID: {0}", id);
                result = manDatabase.GetUser(id);

                // The COM user is released in finally after the User wrapper has been constructed
                // from it, on the found, not-found and failing paths alike.
                if (null != result)
                {
                    var user = new User((INRTUser)result);
                    _logger.DebugFormat("User: {0}", user);
                    return user;
                }
                else
                {
                    _logger.DebugFormat("User {0} not found. Returning null.", id);
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error(ex);
                // A bare throw keeps the original exception and its stack trace.
                throw;
            }
            finally
            {
                if ((result != null) && Marshal.IsComObject(result))
                    Marshal.FinalReleaseComObject(result);

                if ((manDatabase != null) && Marshal.IsComObject(manDatabase))
                    Marshal.FinalReleaseComObject(manDatabase);
            }
        }

        /// <summary>
        /// The final argument to SearchUsers is passed as true. The search term and filter type go
        /// through unchanged.
        /// </summary>
        public List<IUser> Search(string database, string searchTerm, FilterAttributeType searchType)
        {
            IManDatabase manDatabase = null;
            IManUsers users = null;

            // The list is created before the try, so it is returned even when the search throws.
            // It then holds whatever users were converted before the failure, often none.
            var convertedUsers = new List<IUser>();

            try
            {
                _logger.DebugFormat("DatabaseName: {0}", database);
                manDatabase = _connection.GetDatabase(database);
                _logger.DebugFormat("Searching by {0} for user {1}", searchType, searchTerm);
                users = manDatabase.SearchUsers(searchTerm, searchType, true);

                // A null result from SearchUsers is treated as no matches and leaves the list
                // empty.
                if (users != null)
                    foreach (IManUser user in users)
                        convertedUsers.Add(new User((INRTUser)user));
            }
            catch (Exception ex)
            {
                Logger.Default.Error(ex);
                // User search failed. Return an empty list.
            }
            finally
            {
                if ((users != null) && Marshal.IsComObject(users))
                    Marshal.FinalReleaseComObject(users);

                if ((manDatabase != null) && Marshal.IsComObject(manDatabase))
                    Marshal.FinalReleaseComObject(manDatabase);
            }

            _logger.DebugFormat("Users.Count: {0}", convertedUsers.Count);
            return convertedUsers;
        }
    }
}
