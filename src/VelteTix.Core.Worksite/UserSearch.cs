/*
 * Finds users in a named database through its COM object, either one by id or many by search term
 * and attribute type, wrapping each as a User built from the INRTUser interface. Errors are logged
 * rather than thrown, and the database and user COM references are fully released before
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using IManage;

using VelteTix.Core.Services;
using VelteTix.Core.Worksite.Domain;

namespace VelteTix.Core.Worksite
{
    // Controls has the ability to perform a search for users.
    public class UserSearch : IUserSearch
    {
        /// <summary>
        /// Resolves the database named in each call.
        /// </summary>
        private readonly IWorksiteConnection _connection;

        public UserSearch(IWorksiteConnection connection)
        {
            _connection = connection;
        }

        // Locates a single user based on the supplied id.
        // Returns a reference to the located user; otherwise null.
        public IUser GetById(string database, string id)
        {
            IManDatabase ipManDatabase = null;
            IManUser ipManUser = null;

            try
            {
                ipManDatabase = _connection.GetDatabase(database);

                ipManUser = ipManDatabase.GetUser(id);

                // The user is cast to INRTUser before wrapping; if the cast fails, the exception
                // is logged and null is returned.
                return ipManUser != null ? new User((INRTUser)ipManUser) : null;
            }
            catch (Exception ex)
            {
                Logger.Default.Error(ex);
            }
            finally
            {
                if (ipManUser != null && Marshal.IsComObject(ipManUser))
                    Marshal.FinalReleaseComObject(ipManUser);

                if (ipManDatabase != null && Marshal.IsComObject(ipManDatabase))
                    Marshal.FinalReleaseComObject(ipManDatabase);
            }

            // Reached only after a caught exception, since the try block returns on every other
            // path.
            return null;
        }

        public List<IUser> Search(string database, string searchTerm, FilterAttributeType searchType)
        {
            IManDatabase ipManDatabase = null;
            IManUsers ipManUsers = null;
            var users = new List<IUser>();

            try
            {
                ipManDatabase = _connection.GetDatabase(database);

                ipManUsers = ipManDatabase.SearchUsers(searchTerm, searchType, true);

                // A null collection yields an empty list, and a failure mid-loop returns the users
                // wrapped so far.
                if (null != ipManUsers)
                {
                    foreach (IManUser ipManUser in ipManUsers)
                    {
                        users.Add(new User((INRTUser)ipManUser));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Error(ex);
            }
            finally
            {
                if (ipManUsers != null && Marshal.IsComObject(ipManUsers))
                    Marshal.FinalReleaseComObject(ipManUsers);

                if (ipManDatabase != null && Marshal.IsComObject(ipManDatabase))
                    Marshal.FinalReleaseComObject(ipManDatabase);
            }

            return users;
        }
    }
}
