// Stand-in for the document server's object model: the interfaces, with the members the callers use.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace IManage
{
    [ComImport, Guid("7912c450-0861-5f55-bfdb-4a96b1e27df0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManObject { string ObjectID { get; } IManObjectType ObjectType { get; } }
    [ComImport, Guid("5420f59d-864c-14e0-467b-6efdc99c626c"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManObjectType { imObjectType ObjectType { get; } bool SupportsType(imObjectType type); }
    [ComImport, Guid("9f62d99c-c618-9d43-8fe2-155bccc57053"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManContent { bool HasObjectID { get; } }

    [ComImport, Guid("04161726-92b9-178a-5213-b1422a03d2d0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManFolder : IManObject
    {
        IManAdditionalProperties AdditionalProperties { get; }
        IManContents Contents { get; }
        IManCustomProperties CustomProperties { get; }
        IManDatabase Database { get; }
        string Description { get; }
        string EmailPrefix { get; }
        int FolderID { get; }
        string FullEmail { get; }
        bool Hidden { get; set; }
        bool IsRootLevelFolder { get; }
        IManFolderLocation Location { get; }
        string Name { get; }
        IManUser Owner { get; }
        IManFolder Parent { get; }
        IManFolders Path { get; }
        IManSecurity Security { get; }
        IManFolders SubFolders { get; }
        object View { get; set; }
        IManWorkspace Workspace { get; }
    }

    [ComImport, Guid("2d77f355-b4d1-6f39-fdda-d307f1bf7a85"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDocumentFolder : IManFolder { void Update(); }
    [ComImport, Guid("5e10b18f-53b2-6658-ede4-fd5494fa3c3c"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDocumentSearchFolder : IManFolder
    {
        ManStrings DatabaseNames { get; }
        IManProfileSearchParameters ProfileSearchParameters { get; }
        void Update();
    }
    [ComImport, Guid("789dcb4e-903e-dbe8-0505-3681a6c850fa"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManTab : IManFolder { }
    [ComImport, Guid("27e331c0-eb36-88ef-a067-1229994f9591"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManBodiedFolder { object Body { get; set; } }
    [ComImport, Guid("aa3731be-d8a5-863f-067a-d4a15748e087"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManFolderShortcut { IManFolder Resolve(); IManObjectType TargetType { get; } }
    [ComImport, Guid("996513d0-df52-1ad5-02a6-ed2387a234cb"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManFolderLocation { int Cell { get; set; } int Order { get; set; } }

    [ComImport, Guid("783d14c5-0249-437c-ec8d-a037dc9df292"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManWorkspace
    {
        IManDatabase Database { get; }
        string Description { get; set; }
        IManFolders DocumentFolders { get; }
        int FolderID { get; }
        object GetAttributeByID(imProfileAttributeID attribute);
        object GetAttributeValueByID(imProfileAttributeID attribute);
        string Name { get; set; }
        string ObjectID { get; }
        IManUser Owner { get; set; }
        void Refresh();
        IManSecurity Security { get; }
        void SetAttributeByID(object attribute, object value);
        IManFolders SubFolders { get; }
        string SubType { set; }
        IManProfileUpdateResult UpdateAllWithResults(string path);
        void Update();
    }

    [ComImport, Guid("f82860b9-cec2-2fcd-97eb-af7f692a563d"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManFolders : IEnumerable { int Count { get; } IManFolder ItemByIndex(int index); new IEnumerator GetEnumerator(); }
    [ComImport, Guid("90afbc6b-7fec-2206-dc5f-2a693c6c35d9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDocumentFolders
    {
        IManDocumentFolder AddNewDocumentFolder(string name, string description);
        IManDocumentFolder AddNewDocumentFolderInheriting(string name, string description);
    }
    [ComImport, Guid("6484b101-5636-6c90-07bc-80aba10812ee"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDocumentSearchFolders
    {
        IManDocumentSearchFolder AddNewDocumentSearchFolder(string name, string description, ManStrings databases, IManProfileSearchParameters parameters);
        IManDocumentSearchFolder AddNewDocumentSearchFolderInheriting(string name, string description, ManStrings databases, IManProfileSearchParameters parameters);
    }
    [ComImport, Guid("19795bcf-a149-8f4d-bf45-e11dce699b9f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManTabs { IManTab AddNewTab(string name, string description); IManTab AddNewTabInheriting(string name, string description); }
    [ComImport, Guid("e0eb132d-8d13-97b1-3ecf-65130ad31b43"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManTabContents { IManTab Tab { get; } }

    [ComImport, Guid("780cf43e-7c31-be30-4ccf-a1fc68106575"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManContents : IEnumerable { void RemoveByObject(IManContent content); IManDocument CreateDocument(); new IEnumerator GetEnumerator(); }
    [ComImport, Guid("a920aed9-dc47-dec0-6ebc-a0f1c33425ce"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDocuments
    {
        IManContent AddDocumentReference(IManDocument document);
        bool Contains(IManContent content);
        void RemoveByObject(IManContent content);
    }
    [ComImport, Guid("2063a442-e3ad-bc69-9919-acaf5486fc9f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDocuments2 { IManDocument CreateDocument(); }

    [ComImport, Guid("e06fa0cb-cecc-2bc2-32df-b6b026b36b29"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDocument : IManContent
    {
        IManUser Author { get; }
        void CheckIn(string path, imCheckinDisposition disposition, imCheckinOptions options, ref object result);
        IManCheckinResult CheckInExWithResults(string path, imCheckinDisposition disposition, imCheckinOptions options, imHistEvent historyEvent, string application, string comment, string location);
        IManCheckinResult CheckInWithResults(string path, imCheckinDisposition disposition, imCheckinOptions options);
        void CheckOut(string path, imCheckOutOptions options, object dueDate, object comments); // a date, which Mono carries through COM only in a VARIANT
        bool CheckedOut { get; }
        IManDocumentClass Class { get; }
        string Comment { get; }
        IManDatabase Database { get; }
        string Description { get; }
        string Extension { get; }
        IManFolders Folders { get; }
        object GetAttributeValueByID(imProfileAttributeID attribute);
        void GetCopy(string path, imGetCopyOptions options);
        IManUser InUseBy { get; }
        IManDocument LatestVersion { get; }
        string Name { get; }
        int Number { get; }
        string ObjectID { get; }
        IManUser Operator { get; }
        IManRelatedDocuments RelatedDocuments { get; }
        IManSecurity Security { get; }
        void SetAttributeByID(object attribute, object value);
        IManDocumentClass SubClass { get; }
        IManDocumentType Type { get; }
        void Update();
        IManProfileUpdateResult UpdateWithResults();
        int Version { get; }
    }

    [ComImport, Guid("fd6946c6-8060-411a-15a7-d776bb99c2c7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface NRTDocument { string ID { get; } NRTDocument LatestVersion { get; } bool UnlockDocument(); }
    [ComImport, Guid("5372c11a-05ee-9a8d-3900-3d3b23c782a0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INRTDatabase { }
    [ComImport, Guid("259ddc82-ba17-93a8-cef8-a5512e22082b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface NRTSession { }

    [ComImport, Guid("e7bae1cb-d8f0-a43f-50cf-4cc161304e2b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManRelatedDocuments { void AddRelation(int number, string comment); bool Contains(IManContent content); void RemoveRelation(int number); }
    [ComImport, Guid("653fd5db-7b0b-1da0-8fdf-5a0b303d5b21"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManCheckinResult { IManProfileErrors ErrorList { get; } string ErrorMessage { get; } IManDocument Result { get; } bool Succeeded { get; } }
    [ComImport, Guid("5b8af2e7-6427-1127-9ea4-dfce2fd4f49a"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManProfileUpdateResult { IManProfileErrors ErrorList { get; } bool Succeeded { get; } }
    [ComImport, Guid("02841858-2db1-ccb5-3856-60647084f219"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManProfileErrors : IEnumerable { new IEnumerator GetEnumerator(); }
    [ComImport, Guid("993a106e-a186-8d17-cf31-d4c054d73108"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManProfileError { imProfileAttributeID AttribID { get; } string Description { get; } int ErrorCode { get; } }

    [ComImport, Guid("b319ba85-3639-13a7-4a08-cfcba8805120"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDMS
    {
        IManProfileSearchParameters CreateProfileSearchParameters();
        IManWorkspaceSearchParameters CreateWorkspaceSearchParameters();
        object GetObjectByID(string id);
        IManTabContents GetTabWithContentsBySID(string id);
    }
    [ComImport, Guid("16d1fbcc-adb0-3d0d-05e9-659fc3ae15a4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), CoClass(typeof(ManDMSCom))]
    public interface ManDMS : IManDMS, IManDMS2 { }
    [ComImport, Guid("6a8985eb-560f-7c79-a9eb-5a754f506ecd"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDMS2
    {
        string ApplicationName { get; set; }
        IManFolderSearchParameters CreateFolderSearchParameters();
        IManSessions Sessions { get; }
    }

    [ComImport, Guid("a9b2c4e1-7853-c86b-96d4-d64de905ea1c"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManSessions { IManSession Add(string server); void Clear(); }
    [ComImport, Guid("8b52e45d-0606-d4bf-a20a-b1afacb7e20d"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManSession
    {
        string Alias { get; }
        bool AllVersions { get; set; }
        bool Connected { get; }
        IManDMS DMS { get; }
        IManDatabases Databases { get; }
        void InvalidateDatabaseMembers();
        void Login(string userId, string password);
        int MaxRowsForSearch { get; set; }
        int MaxRowsNonSearch { get; set; }
        IManContents SearchDocuments(ManStrings databases, IManProfileSearchParameters parameters, bool flag);
        IManFolders SearchWorkspaces(ManStrings databases, IManProfileSearchParameters profileParameters, IManWorkspaceSearchParameters workspaceParameters);
        void TrustedLogin();
        string UserID { get; }
        IManWorkArea WorkArea { get; }
    }

    [ComImport, Guid("954d2f1b-72e2-2b88-7d3e-2e0b28b0f87b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManWorkArea
    {
        IManFolder CheckedOutList { get; }
        IManFolder FavoritesFolder { get; }
        IManFolder RecentWorkspaces { get; }
        IManFolders SearchFolders(ManStrings databases, IManFolderSearchParameters parameters);
        IManFolders SearchProfiledFoldersEx(ManStrings databases, ManAndQuery query, IManFolderSearchParameters parameters);
        IManFolder SubscriptionFolder { get; }
        IManFolder Worklist { get; }
    }

    [ComImport, Guid("03935af5-91bd-52a2-72e8-7bb81a57c8a5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDatabases : IEnumerable { IManDatabase ItemByName(string name); new IEnumerator GetEnumerator(); }
    [ComImport, Guid("62159ad8-cfbe-2176-c6ca-db6f1555d642"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDatabase
    {
        IManDocument CreateDocument();
        IManWorkspace CreateWorkspace();
        IManDocument GetDocument(int number, int version);
        IManUser GetUser(string userId);
        string Name { get; }
        IManCustomAttributes SearchCustomAttributes(string value, object attribute, object searchType = null, object scope = null, bool flag = true);
        IManDocumentClasses SearchDocumentClasses(string value, object searchType, bool flag = true);
        IManDocumentTypes SearchDocumentTypes(string value, object searchType, bool flag);
        IManUsers SearchUsers(string value, object searchType, bool flag);
        IManSession Session { get; }
    }

    [ComImport, Guid("89bcbda2-2d7a-352d-9409-b1dfbf4ad612"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManUser { string FullName { get; } string Name { get; } }
    [ComImport, Guid("3fc561c5-4293-79d6-b2db-e54e1fa93c85"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INRTUser
    {
        string Custom1 { get; } string Custom2 { get; } string Custom3 { get; } string DomainName { get; }
        string Email { get; } string Email2 { get; } string Email3 { get; } string Email4 { get; } string Email5 { get; }
        string Extension { get; } string Fax { get; } string FullName { get; } string Location { get; } string Mobile { get; }
        string Name { get; } string Other { get; } string Pager { get; } string Phone { get; }
    }
    [ComImport, Guid("961d0723-2896-4f25-2be1-4ab58a988b67"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManUsers : IEnumerable { new IEnumerator GetEnumerator(); }
    [ComImport, Guid("c5af2739-ffaf-9834-d969-c0c423cf492c"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManGroup { string Name { get; } }

    // DefaultVisibility travels as the managed value itself (its CCW), so a caller's enum keeps its type through COM
    [ComImport, Guid("5dca7ad1-3409-834a-765c-905f7ff082da"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManSecurity { object DefaultVisibility { [return: MarshalAs(UnmanagedType.IUnknown)] get; [param: MarshalAs(UnmanagedType.IUnknown)] set; } IManGroupACLs GroupACLs { get; } bool Inherited { get; } IManUserACLs UserACLs { get; } }
    [ComImport, Guid("46c649ca-808e-013b-359c-4109028025b6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManGroupACL { IManGroup Group { get; } imAccessRight Right { get; set; } }
    [ComImport, Guid("0005112d-d97a-01ab-b722-b8cc95639e7d"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManUserACL { IManUser User { get; } imAccessRight Right { get; set; } }
    [ComImport, Guid("7b397e21-0d5a-2790-d73f-6ba9e6d71e91"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManGroupACLs : IEnumerable
    {
        void Add(string name, imAccessRight right); void Clear(); bool Contains(string name); int Count { get; }
        IManGroupACL ItemByName(string name); new IEnumerator GetEnumerator();
    }
    [ComImport, Guid("9d73bc04-c971-9cdf-3e42-c4fcb382e991"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManUserACLs : IEnumerable
    {
        void Add(string name, imAccessRight right); void Clear(); bool Contains(string name); int Count { get; }
        IManUserACL ItemByName(string name); new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("3cf9dea3-4aad-339d-fdb9-a32d78d7f4a5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManAdditionalProperties : IEnumerable
    {
        void Add(string name, string value); bool ContainsByName(string name); int Count { get; }
        IManAdditionalProperty ItemByIndex(int index); IManAdditionalProperty ItemByName(string name); new IEnumerator GetEnumerator();
    }
    [ComImport, Guid("43d4c619-d8b7-f3cb-9ad7-8eb36d3a9db7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManAdditionalProperty { string Name { get; } string Value { get; set; } }
    [ComImport, Guid("84b89991-9d5a-1774-38b1-4426e86f0d8e"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManCustomProperties { IManCustomProperty ItemByIndex(int index); }
    [ComImport, Guid("6edfb8f2-6e0d-82d7-7307-3a6c70b36186"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManCustomProperty { object Value { get; set; } }

    [ComImport, Guid("01e3f23a-c5de-636e-af65-5853989e77f3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManCustomAttribute
    {
        string Description { get; } bool Enabled { get; } string ID { get; } string Name { get; } imProfileAttributeID Type { get; }
        IManCustomAttributes GetChildList(string value, object searchType = null, object scope = null, bool flag = true);
    }
    [ComImport, Guid("1805d9df-7d12-446e-4b9e-fc60b1935929"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManCustomAttributes : IEnumerable { int Count { get; } IManCustomAttribute ItemByIndex(int index); new IEnumerator GetEnumerator(); }

    [ComImport, Guid("39338a62-8dab-afdc-400f-8cf55738dd90"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDocumentClass
    {
        string Description { get; } string ID { get; } string Name { get; } IManDocumentClass Parent { get; } bool SubClassRequired { get; }
        IManDocumentClasses GetSubClasses(string value, imSearchAttributeType searchType, bool flag);
    }
    [ComImport, Guid("2edb8cfe-e85c-6f91-8d92-884f0e9143f9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDocumentClasses : IEnumerable { int Count { get; } IManDocumentClass ItemByIndex(int index); new IEnumerator GetEnumerator(); }
    [ComImport, Guid("ba5dd888-957f-fdea-b614-76b4373b756e"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDocumentType { string ApplicationExtension { get; } string Description { get; } string ID { get; } string Name { get; } }
    [ComImport, Guid("b1014b1c-de60-5538-a8e2-44c7f74d4347"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManDocumentTypes : IEnumerable { int Count { get; } IManDocumentType Item(int index); new IEnumerator GetEnumerator(); }

    [ComImport, Guid("87a8dbd5-4db2-6733-1fd8-0e8f0f245b96"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManProfileSearchParameters
    {
        void Add(object attribute, string value); bool Contains(imProfileAttributeID attribute);
        IManProfileSearchParameter ItemByAttribute(imProfileAttributeID attribute);
    }
    [ComImport, Guid("fc8b47bd-b407-8d22-4c65-fbebf6a01812"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManProfileSearchParameter { string Value { get; set; } }
    [ComImport, Guid("fb027cec-779e-a0fc-f1ee-d2a9f4f1b008"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManFolderSearchParameters
    {
        void Add(imFolderAttributeID attribute, string value); bool Contains(imFolderAttributeID attribute);
        IManFolderSearchParameter ItemByAttribute(imFolderAttributeID attribute);
    }
    [ComImport, Guid("a06fb1f1-2c43-63a6-33ed-d28b6a853646"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManFolderSearchParameter { string Value { get; set; } }
    [ComImport, Guid("9453ccf5-be38-d2f2-6aeb-a0cbbd6bd8d5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManWorkspaceSearchParameters { void Add(imFolderAttributeID attribute, string value); }

    [ComImport, Guid("4fe68706-7a3d-414e-6651-36f5dba40266"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), CoClass(typeof(ManStringsClass))]
    public interface ManStrings : IManStrings { }
    [ComImport, Guid("4915cd2a-ccdc-05a1-0520-8bd567eb734d"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), CoClass(typeof(ManAndQueryClass))]
    public interface ManAndQuery : IManAndQuery { }
    [ComImport, Guid("377396ed-f467-70ff-1b98-e55c0477c6b5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManFieldQuery { ManStrings Values { get; } }
    [ComImport, Guid("2bc7b88a-6f95-e069-6566-fe04bd3d3c6f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManQueries { int Count { get; } }

    [ComImport, Guid("9730b665-9d1c-b4ab-ee50-34d925f16e66"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManStrings { void Add(string value); bool Contains(string value); }
    [ComImport, Guid("db01b4a5-a0bd-b9e7-5439-e5daf0b4f6ae"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IManAndQuery { IManFieldQuery AddFieldQuery(imProfileAttributeID attribute); IManQueries Values { get; } }
}
