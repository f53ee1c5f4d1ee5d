/*
 * Exposes Worksite document operations to COM clients by turning each call's input object into
 * settings for a service or command resolved from the shared Unity container. The connection
 * opened by Connect is kept in one field that the row-limit and application-name properties read
 * and write, and those properties throw until a Connect call has set it. Import and folder search
 * share a two-step lookup that needs exactly one workspace and then exactly one folder to match.
 * Profile attribute lists are collapsed to one value per attribute id before being passed on, and
 * the first value wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using Unity;

using PritaNex.Domain;

using VelteTix.Core;
using VelteTix.Core.Services;
using VelteTix.Worksite;
using VelteTix.Worksite.Exceptions;
using VelteTix.Worksite.Extensibility;
using VelteTix.Worksite.Extensibility.Commands;
using VelteTix.Worksite.Services;

using ProfileAttribute = PritaNex.Domain.ProfileAttribute;
using WorksiteProfileAttribute = VelteTix.Worksite.Domain.ProfileAttribute;
using IDocument = VelteTix.Worksite.Domain.IDocument;
using IWorkspace = VelteTix.Worksite.Domain.IWorkspace;
using IFolder = VelteTix.Worksite.Domain.IFolder;
using WorkAreaPath = VelteTix.Worksite.Domain.WorkAreaPath;
using WorkspaceSearchAttributes = VelteTix.Worksite.Domain.WorkspaceSearchAttributes;
using FolderSearchAttributes = VelteTix.Worksite.Domain.FolderSearchAttributes;

namespace PritaNex
{
    [Guid("1905d266-8336-420a-bb86-a48ba6eb2ea9")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("PritaNex.WorksiteAdapter")]
    public class WorksiteAdapter : IWorksiteAdapter
    {
        /// <summary>
        /// Replaced by each Connect call. Disconnect disposes it but leaves the reference in place.
        /// </summary>
        private IWorksiteConnection _connection;

        /// <summary>
        /// Every operation resolves its service or command from this container on each call rather
        /// than caching them.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Static, so each constructed adapter overwrites the logger seen by all instances. Only
        /// the workspace-path helper writes to it.
        /// </summary>
        private static ILogger _logger;

        /// <summary>
        /// COM activation needs a public parameterless constructor, so this one supplies the
        /// default logger.
        /// </summary>
        public WorksiteAdapter()
            : this(Logger.Default)
        {
        }

        public WorksiteAdapter(ILogger logger)
        {
            // Both library registrars run on every construction, before any operation resolves
            // from the container.
            _container = UnityInstance.Container;
            WorksiteLibraryRegistrar.RegisterAll();
            WorksiteExtensibilityLibraryRegistrar.RegisterAll();
            _logger = logger;
        }

        public void Connect(string serverName)
        {
            // Opens the connection with null credentials, unlike the optional-argument overload,
            // which passes empty strings.
            Check.ArgumentIsNotNull(serverName, "serverName");
            var factory = _container.Resolve<IWorksiteConnectionFactory>();
            _connection = factory.GetConnection();
            _connection.Open(serverName, null, null);
        }

        /// <summary>
        /// Arguments a COM caller leaves out arrive as System.Reflection.Missing and become empty
        /// strings. A present value that is not a string becomes null through the as-cast.
        /// </summary>
        public void Connect(string serverName, [Optional] object username, [Optional] object password)
        {
            Check.ArgumentIsNotNull(serverName, "serverName");
            string user = (username is System.Reflection.Missing) ? string.Empty : username as string;
            string pass = (password is System.Reflection.Missing) ? string.Empty : password as string;
            // For example, password "secret" with username null fails the check, while an empty
            // password skips it entirely.
            if(!string.IsNullOrEmpty(pass))
            {
                // If a password is specified we will expect an username to be
                // specified too if there isn't one then raise an exception.
                Check.ArgumentIsNotNull(username, "username");
            }
            var factory = _container.Resolve<IWorksiteConnectionFactory>();
            _connection = factory.GetConnection();
            _connection.Open(serverName, user, pass);
        }

        public void Disconnect()
        {
            if (_connection != null)
            {
                _connection.Dispose();
            }
        }

        public string ImportDocument(ImportDocumentInput args)
        {
            ImportDocumentInputChecks.CheckMethodInput(args);
            // Duplicate attribute ids keep only their first value: two Custom1 entries "A" then
            // "B" give Custom1 = "A".
            ProfileDataItems profileDataItems = args.ProfileAttributes;

            Dictionary<ProfileAttribute, object> attrs = profileDataItems.GroupBy(data => data.AttributeId)
                .ToDictionary(group => group.Key, g => g.First().Value);

            // Keys are unique, so SingleOrDefault finds at most one entry. When Custom1 is absent
            // or null, the default pair's null Value makes custom1 null.
            string custom1 = attrs.SingleOrDefault(p => p.Key == ProfileAttribute.Custom1 && p.Value != null).Value as string;
            string custom2 = attrs.SingleOrDefault(p => p.Key == ProfileAttribute.Custom2 && p.Value != null).Value as string;

            // Dialog branch: the save command lets the user pick the location and profile, and it
            // creates the document.
            if (args.ShowFileSaveDialog)
            {
                var pathBuilder = _container.Resolve<IPathBuilderService>();
                // The helper returns null when the path builder throws, and the worklist path is
                // then used instead.
                string defaultLocation = GetWorkspacePathFromCustomValues(pathBuilder, custom1, custom2);
                if (string.IsNullOrEmpty(defaultLocation))
                {
                    defaultLocation = pathBuilder.Build(WorkAreaPath.Worklist);
                }

                var settings = new EnhancedFileSaveCmdSettings
                {
                    FileName = args.FilePath,
                    DefaultLocation = defaultLocation,
                    WindowHandle = args.WindowHandle
                };

                if (profileDataItems != null)
                {
                    // As above, the first value given wins for each attribute id. The cast assumes
                    // both ProfileAttribute enums share numeric values.
                    settings.ProfileAttributes = profileDataItems.GroupBy(a => a.AttributeId)
                        .ToDictionary(g => (WorksiteProfileAttribute)g.Key, g => g.First().Value);
                }

                var enhancedFileSaveCmd = _container.Resolve<IEnhancedFileSaveCmd>();
                // The new document's id comes from the command result, not from args.
                EnhancedFileSaveCmdResult result = enhancedFileSaveCmd.Execute(settings);

                return result.NewDocumentId;
            }
            else
            {
                // Non-dialog branch: the file is imported directly into the named database and a
                // folder found from the client, matter and folder path.
                var settings = new DocumentImporterSettings
                {
                    DatabaseName = args.DatabaseName,
                    FileName = args.FilePath,
                };

                // Throws WorksiteException unless exactly one workspace and one folder match. The
                // exception leaves this method before the importer is resolved.
                string targetFolderId = GetFolderIdFromClientMatterFolder(args.DatabaseName, custom1, custom2, args.DestinationFolderPath);
                settings.TargetFolderId = targetFolderId;

                if (profileDataItems != null)
                {
                    // This is the same first-value-wins conversion to the Worksite attribute enum
                    // as in the dialog branch.
                    settings.ProfileAttributes = profileDataItems.GroupBy(a => a.AttributeId)
                        .ToDictionary(g => (WorksiteProfileAttribute)g.Key, g => g.First().Value);
                }

                var documentImporter = _container.Resolve<IDocumentImporterService>();

                return documentImporter.Execute(settings);
            }
        }

        /// <summary>
        /// There are two modes: integrated checkout runs the open-document command, and otherwise
        /// the document service checks the document out to the caller's path.
        /// </summary>
        public CheckOutDocumentOutput CheckOutDocument(CheckOutDocumentInput args)
        {
            CheckOutDocumentInputChecks.CheckMethodInput(args);
            var documentService = _container.Resolve<IDocumentService>();

            var result = new CheckOutDocumentOutput();
            string id = args.DocumentId;

            if (args.IntegratedCheckout)
            {
                // Integrated checkout opens the latest version with no user interface or version
                // prompts. It does not use args.LatestVersion or args.CheckoutFilePath.
                var settings = new OpenDocumentCmdSettings
                        {
                            DocumentId = id,
                            NoUserInterface = true,
                            IntegratedMode = true,
                            NoVersionPrompts = true,
                            LatestVersion = true
                        };
                var cmd = _container.Resolve<IOpenDocumentCmd>();
                OpenDocumentCmdResult openResult = cmd.Execute(settings);

                // The file location is the one the command chose, and the input id is echoed back
                // unchanged.
                result.FilePath = openResult.FileLocation;
                result.DocumentId = id;
            }
            else
            {
                // The output path echoes the requested path, while the id is whatever the
                // service's CheckOut returns.
                result.FilePath = args.CheckoutFilePath;
                result.DocumentId = documentService.CheckOut(id, args.CheckoutFilePath, args.LatestVersion);
            }
            return result;
        }

        public void CheckInDocument(CheckInDocumentInput args)
        {
            CheckInDocumentInputChecks.CheckMethodInput(args);
            var documentService = _container.Resolve<IDocumentService>();
            // Passes the id and file straight to the service after the input checks; nothing is
            // returned.
            documentService.CheckIn(args.DocumentId, args.FilePath);
        }

        public GetDocumentOutput GetCopy(GetCopyInput args)
        {
            GetCopyInputChecks.CheckMethodInput(args);
            string id = args.DocumentId;
            var documentService = _container.Resolve<IDocumentService>();

            // id is passed by ref, so the service can replace it. The output then reports the id
            // it ended with rather than the requested one.
            string path = documentService.GetCopy(ref id, args.Path, args.LatestVersion);

            return new GetDocumentOutput { DocumentId = id, FilePath = path };
        }


        /// <summary>
        /// Searches one database for documents whose Custom1 equals ClientId and whose Custom2
        /// equals MatterId.
        /// </summary>
        public Documents SearchDocumentsByClientAndMatter(SearchDocumentsByClientAndMatterInput args)
        {
            SearchDocumentsByClientAndMatterInputChecks.CheckMethodInput(args);

            var settings = new VelteTix.Worksite.Services.DocumentSearchSettings
            {
                Databases = new List<string>(new[] { args.Database }),
                SearchParameters = new Dictionary<WorksiteProfileAttribute, string>
                                        {
                                            { WorksiteProfileAttribute.Custom1, args.ClientId },
                                            { WorksiteProfileAttribute.Custom2, args.MatterId }
                                        }
            };

            var documentSearchService = _container.Resolve<IDocumentSearchService>();

            IList<IDocument> results = documentSearchService.Execute(settings);

            var docs = new Domain.Documents();

            // Each Worksite document is converted to the domain type. Zero results yield an empty
            // collection.
            foreach (IDocument doc in results)
            {
                docs.Add(TypeConverters.DocumentConverter.ToEvlavelDocument(doc));
            }

            return docs;
        }


        /// <summary>
        /// Resolves the folder first through the workspace and folder lookup, then searches
        /// documents contained in it.
        /// </summary>
        public Documents SearchDocumentsByFolder(SearchDocumentsByFolderInput args)
        {
            SearchDocumentsByFolderInputChecks.CheckMethodInput(args);
            // Throws WorksiteException unless exactly one workspace and one folder match, so no
            // search runs in that case.
            string folderId = GetFolderIdFromClientMatterFolder(args.Database, args.ClientId, args.MatterId, args.FolderPath);

            // ContainerId restricts results to the folder. RecursiveSearch passes through the
            // caller's choice about subfolders.
            var settings = new DocumentSearchSettings
            {
                Databases = new List<string>(new[] {args.Database}),
                SearchParameters = new Dictionary<WorksiteProfileAttribute, string>
                                        {
                                            { WorksiteProfileAttribute.ContainerId, folderId }
                                        },
                RecursiveSearch = args.RecursiveSearch
            };

            var documentSearchService = _container.Resolve<IDocumentSearchService>();

            IList<IDocument> results = documentSearchService.Execute(settings);

            var docs = new Domain.Documents();

            foreach (IDocument doc in results)
            {
                docs.Add(TypeConverters.DocumentConverter.ToEvlavelDocument(doc));
            }

            return docs;
        }


        public void UpdateDocument(UpdateDocumentInput args)
        {
            UpdateDocumentInputChecks.CheckMethodInput(args);
            string documentId = args.DocumentId;

            // Groups by attribute id so the dictionary below gets one value per attribute: the
            // first one given.
            IEnumerable<IGrouping<ProfileAttribute, IProfileDataItem>> groups = args.ProfileAttributes.GroupBy(data => data.AttributeId);

            Dictionary<WorksiteProfileAttribute, object> attrs = groups.ToDictionary(group => (WorksiteProfileAttribute)group.Key, g => g.First().Value);

            var service = _container.Resolve<IDocumentService>();

            // Makes one SetAttributeValue call per distinct attribute. If a call fails part-way,
            // the values already set stay set, because this method does not undo them.
            foreach (var attr in attrs)
            {
                service.SetAttributeValue(documentId, attr.Key, attr.Value);
            }
        }


        /// <summary>
        /// Passes through to the connection's row limit for searches. Both get and set throw a
        /// plain Exception while no Connect call has stored a connection.
        /// </summary>
        public int MaxRowsForSearch
        {
            get
            {
                if (_connection == null)
                {
                    throw new Exception("Require connection to Worksite before getting value.");
                }
                return _connection.MaxRowsForSearch;
            }
            set
            {
                if (_connection == null)
                {
                    throw new Exception("Require connection to Worksite before setting value.");
                }
                _connection.MaxRowsForSearch = value;
            }
        }

        /// <summary>
        /// Same pass-through and guard as MaxRowsForSearch, but for the connection's non-search row
        /// limit.
        /// </summary>
        public int MaxRowsNonSearch
        {
            get
            {
                if (_connection == null)
                {
                    throw new Exception("Require connection to Worksite before getting value.");
                }
                return _connection.MaxRowsNonSearch;
            }
            set
            {
                if (_connection == null)
                {
                    throw new Exception("Require connection to Worksite before setting value.");
                }
                _connection.MaxRowsNonSearch = value;
            }
        }

        /// <summary>
        /// Same pass-through and guard, but for the connection's application name.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                if (_connection == null)
                {
                    throw new Exception("Require connection to Worksite before getting value.");
                }
                return _connection.ApplicationName;
            }
            set
            {
                if (_connection == null)
                {
                    throw new Exception("Require connection to Worksite before setting value.");
                }
                _connection.ApplicationName = value;
            }
        }

        /// <summary>
        /// Builds the default save location from Custom1 and Custom2. It swallows any exception
        /// from the builder, logs it at debug level, and returns null, so the caller falls back to
        /// the worklist.
        /// </summary>
        private static string GetWorkspacePathFromCustomValues(IPathBuilderService pathBuilder, string custom1, string custom2)
        {
            string path = null;
            try
            {
                path = pathBuilder.Build(custom1, custom2);
            }
            catch(Exception ex)
            {
                _logger.DebugFormat("Unable to calculate a default path using Custom1={0} and Custom2={1}\r\n" +
                                    "Exception: {2}", custom1, custom2, ex);
            }
            return path;
        }

        /// <summary>
        /// This is a two-step lookup: first the workspace by Custom1/Custom2, then a folder inside
        /// that workspace by its path from the workspace. Each step must return exactly one match.
        /// </summary>
        private string GetFolderIdFromClientMatterFolder(string database, string custom1, string custom2, string folderPath)
        {
            // Step one searches the given database for workspaces whose profile Custom1 and
            // Custom2 match. Null values are passed to the search as they are.
            var workspaceSearchService = _container.Resolve<IWorkspaceSearchService>();

            var settings = new WorkspaceSearchSettings
            {
                Databases = new List<string>(new[] { database }),
                SearchParameters = new Dictionary<WorkspaceSearchAttributes, string>
                                        {
                                            { WorkspaceSearchAttributes.ProfileCustom1, custom1 },
                                            { WorkspaceSearchAttributes.ProfileCustom2, custom2 }
                                        }
            };

            IList<IWorkspace> workspaces = workspaceSearchService.Execute(settings);

            // Zero or several workspaces skip to the exception at the end of the method.
            if (workspaces.Count == 1)
            {
                int workspaceId = workspaces[0].WorkspaceId;
                // A folder's path reads "\Documents\Legal"; callers also pass it without the leading backslash.
                string rootedFolderPath = "\\" + (folderPath ?? "").TrimStart('\\');
                // Worked values for rootedFolderPath: "Documents\Legal" and "\\Documents\Legal"
                // both become "\Documents\Legal", and a null path becomes "\".
                var folderSearchService = _container.Resolve<IFolderSearchService>();

                // Step two limits the folder search to the found workspace; its numeric id goes in
                // as a decimal string, so 42 is sent as "42".
                var folderSearchSettings = new FolderSearchSettings
                                               {
                                                   Databases = new List<string>(new[] { database }),
                                                   SearchParameters = new Dictionary<FolderSearchAttributes, string>
                                                                          {
                                                                              {
                                                                                  FolderSearchAttributes.RootFolderId,
                                                                                  Convert.ToString(workspaceId)
                                                                              },
                                                                              {
                                                                                  FolderSearchAttributes.FolderPath,
                                                                                  rootedFolderPath
                                                                              }
                                                                          }
                                               };

                IList<IFolder> folders = folderSearchService.Execute(folderSearchSettings);

                // Only a single match yields an id. Zero or several folders throw with the
                // workspace id and the rooted path in the message.
                if (folders.Count == 1)
                {
                    return folders[0].Id;
                }
                throw new WorksiteException(string.Format("Multiple or zero folders found with WorksiteId={0} and FolderPath='{1}'. " +
                    "Document will be imported to the database but not assigned to a folder.", workspaceId, rootedFolderPath));
            }
            throw new WorksiteException(string.Format("Multiple or zero workspaces found with Custom1={0} and Custom2={1}. " +
                "Document will be imported to the database but not assigned to a folder.", custom1, custom2));
        }
    }
}
