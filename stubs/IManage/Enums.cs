// Stand-in for the document server's object model: its enums, numbered the way the callers cast and parse them.
namespace IManage
{
    public enum AttributeID { }
    public enum imFullTextSearchLocation { }
    /// <summary>
    /// It has no named rights in this stub, so SecurityDialog's casts from int pass any number
    /// through, unlike the library's enum, which names each right.
    /// </summary>
    public enum imAccessRight { }

    public enum imProfileAttributeID
    {
        imProfileDatabase = 0, imProfileDocNum = 1, imProfileVersion = 2, imProfileDescription = 3, imProfileName = 4,
        imProfileAuthor = 5, imProfileOperator = 6, imProfileType = 7, imProfileClass = 8, imProfileSubClass = 9,
        imEditDate = 10, imCreateDate = 11, imProfileComment = 24,
        imProfileCustom1 = 25, imProfileCustom2, imProfileCustom3, imProfileCustom4, imProfileCustom5, imProfileCustom6,
        imProfileCustom7, imProfileCustom8, imProfileCustom9, imProfileCustom10, imProfileCustom11, imProfileCustom12,
        imProfileCustom13, imProfileCustom14, imProfileCustom15, imProfileCustom16, imProfileCustom17, imProfileCustom18,
        imProfileCustom19, imProfileCustom20, imProfileCustom21, imProfileCustom22, imProfileCustom23, imProfileCustom24,
        imProfileCustom25, imProfileCustom26, imProfileCustom27, imProfileCustom28, imProfileCustom29, imProfileCustom30,
        imProfileCustom1Description = 60, imProfileCustom2Description, imProfileCustom3Description, imProfileCustom4Description,
        imProfileCustom5Description, imProfileCustom6Description, imProfileCustom7Description, imProfileCustom8Description,
        imProfileCustom9Description, imProfileCustom10Description, imProfileCustom11Description, imProfileCustom12Description,
        imProfileCustom29Description, imProfileCustom30Description,
        imEditProfileDate = 85, imProfileCustom31 = 96, imFileCreateDate = 112, imFileModifyDate = 113, imProfileFolderID = 114,
        imProfileAttributeCustom1 = imProfileCustom1, imProfileAttributeCustom2 = imProfileCustom2,
        imCustomVarChar1 = imProfileCustom1, imCustomVarChar2, imCustomVarChar3, imCustomVarChar4, imCustomVarChar5,
        imCustomVarChar6, imCustomVarChar7, imCustomVarChar8, imCustomVarChar9, imCustomVarChar10, imCustomVarChar11,
        imCustomVarChar12, imCustomVarChar13, imCustomVarChar14, imCustomVarChar15, imCustomVarChar16,
        imCustomInt1, imCustomInt2, imCustomInt3, imCustomInt4, imCustomDate1, imCustomDate2, imCustomDate3, imCustomDate4,
        imCustomBool1, imCustomBool2, imCustomBool3, imCustomBool4, imCustomVarChar17, imCustomVarChar18,
        imCustomVarChar1Desc = imProfileCustom1Description, imCustomVarChar2Desc, imCustomVarChar3Desc, imCustomVarChar4Desc,
        imCustomVarChar5Desc, imCustomVarChar6Desc, imCustomVarChar7Desc, imCustomVarChar8Desc, imCustomVarChar9Desc,
        imCustomVarChar10Desc, imCustomVarChar11Desc, imCustomVarChar12Desc, imCustomVarChar17Desc, imCustomVarChar18Desc,
        imProfileCustomDes1 = imProfileCustom1Description, imProfileCustomDes2, imProfileCustomDes3, imProfileCustomDes4,
        imProfileCustomDes5, imProfileCustomDes6, imProfileCustomDes7, imProfileCustomDes8, imProfileCustomDes9,
        imProfileCustomDes10, imProfileCustomDes11, imProfileCustomDes12, imProfileCustomDes29, imProfileCustomDes30,
        imCustomCLOB1 = imProfileCustom31
    }

    public enum imFolderAttributeID
    {
        imFolderAttributeFolderID = 1, imFolderAttributeName, imFolderAttributeDescription, imFolderAttributeOwner,
        imFolderAttributeSubType, imFolderAttributeType, imFolderAttributeParentID, imFolderAttributeRootFolderID,
        imFolderID = imFolderAttributeFolderID, imFolderName, imFolderDescription, imFolderOwner, imFolderSubType, imFolderType,
        imFolderAttributeID_FOLDERID = imFolderAttributeFolderID, imFolderAttributeID_NAME = imFolderAttributeName,
        imFolderAttributeID_PARENTID = imFolderAttributeParentID, imFolderAttributeID_ROOTFOLDERID = imFolderAttributeRootFolderID
    }

    public enum imObjectType
    {
        imDocument = 1, imDocumentFolder, imDocumentSearchFolder, imTabFolder, imWorkspaceFolder, imFolderShortcut,
        imProfiledFolder, imTaskFolder, imEventFolder, imNoteFolder, imBodiedFolder, imLinkListFolder, imConnectorFolder,
        imGBodiedFolder, imFavoritesFolder, imSubscriptionFolder, imMessageFolder,
        imObjectTypeNRTDocument = imDocument, imObjectTypeDocumentFolder = imDocumentFolder, imObjectTypeSearchFolder = imDocumentSearchFolder,
        imObjectTypeTab = imTabFolder, imObjectTypeWorkspace = imWorkspaceFolder, imObjectTypeFolderShortcut = imFolderShortcut,
        imFolder = imDocumentFolder, imSearchFolder = imDocumentSearchFolder, imTab = imTabFolder, imWorkspace = imWorkspaceFolder
    }

    public enum imSecurityType
    {
        imPublic = 80, imView = 86, imPrivate = 88,
        imSecurityPublic = imPublic, imSecurityView = imView, imSecurityPrivate = imPrivate
    }

    public enum imSearchAttributeType
    {
        imSearchID = 1, imSearchFullName = 2, imType = 3, imSearchExactMatch = 4,
        imSearchAttributeID = imSearchID, imSearchAttributeType_Number = imSearchID, imSearchExact = imSearchExactMatch
    }

    public enum imSearchEnabledDisabled { imSearchEnabledOrDisabled = 0, imSearchEnabledOnly = 1024, imSearchDisabledOnly = 2048 }

    public enum imCheckinDisposition
    {
        imReplaceOriginal = 0, imCheckinDispositionRemoveLocalCopy = 1, imCheckinLeaveAsIs = 2,
        imCheckinDisposition_CheckedInButKeep = imCheckinLeaveAsIs
    }

    public enum imCheckinOptions
    {
        imCheckinOptionDefaults = 0, imDontKeepCheckedOut = 1, imKeepCheckedOut = 2,
        imCheckinDefaults = imCheckinOptionDefaults, imCheckinOptions_Generic = imKeepCheckedOut
    }

    public enum imCheckOutOptions { imReplaceExistingFile = 1, imCheckOutOptions_Generic = imReplaceExistingFile }
    public enum imGetCopyOptions { imNativeFormat = 1, imGetCopyOptions_Generic = imNativeFormat }
    public enum imHistEvent { imHistEventImport = 1, imHistImported = imHistEventImport }
}
