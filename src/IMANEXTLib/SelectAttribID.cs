namespace IMANEXTLib {
    using System;
    
    
    /// <summary>
    /// Specify the attribute to return.
    /// </summary>
    public enum SelectAttribID {
        
        /// <summary>
        /// Database name.
        /// </summary>
        nrSelAttrDatabase = 0,
        
        /// <summary>
        /// Document number.
        /// </summary>
        nrSelAttrDocNum = 1,
        
        /// <summary>
        /// Version number.
        /// </summary>
        nrSelAttrVersion = 2,
        
        /// <summary>
        /// Document description.
        /// </summary>
        nrSelAttrDescription = 3,
        
        /// <summary>
        /// Document name.
        /// </summary>
        nrSelAttrName = 4,
        
        /// <summary>
        /// Author ID (login name for person, not description).
        /// </summary>
        nrSelAttrAuthor = 5,
        
        /// <summary>
        /// Operator ID (login name for operator, not description).
        /// </summary>
        nrSelAttrOperator = 6,
        
        /// <summary>
        /// Document type.
        /// </summary>
        nrSelAttrType = 7,
        
        /// <summary>
        /// Document class.
        /// </summary>
        nrSelAttrClass = 8,
        
        /// <summary>
        /// Document subclass.
        /// </summary>
        nrSelAttrSubClass = 9,
        
        /// <summary>
        /// Edit date and edit time.
        /// </summary>
        nrSelAttrEditDate = 10,
        
        /// <summary>
        /// Creation date and time.
        /// </summary>
        nrSelAttrCreateDate = 11,
        
        /// <summary>
        /// Document retention.
        /// </summary>
        nrSelAttrRetainDays = 12,
        
        /// <summary>
        /// Document size.
        /// </summary>
        nrSelAttrSize = 13,
        
        /// <summary>
        /// Indexable.
        /// </summary>
        nrSelAttrIndexable = 14,
        
        /// <summary>
        /// IsRelated flag (true if the document has references).
        /// </summary>
        nrSelAttrIsRelated = 15,
        
        /// <summary>
        /// Document location index (special value based on the library).
        /// </summary>
        nrSelAttrLocation = 16,
        
        /// <summary>
        /// Default security.
        /// </summary>
        nrSelAttrDefaultSecurity = 17,
        
        /// <summary>
        /// Last user (person's login).
        /// </summary>
        nrSelAttrLastUser = 18,
        
        /// <summary>
        /// In use by (user's login).
        /// </summary>
        nrSelAttrInUseBy = 19,
        
        /// <summary>
        /// Node checked out by.
        /// </summary>
        nrSelAttrNetNode = 20,
        
        /// <summary>
        /// In use flag (true if the document is checked out).
        /// </summary>
        nrSelAttrInUse = 21,
        
        /// <summary>
        /// Checked out flag (true if the document is checked out).
        /// </summary>
        nrSelAttrCheckedOut = 22,
        
        /// <summary>
        /// Archived flag (true if the document is archived, and
        /// not available for use).
        /// </summary>
        nrSelAttrArchived = 23,
        
        /// <summary>
        /// Document comments.
        /// </summary>
        nrSelAttrComments = 24,
        
        /// <summary>
        /// Custom attribute number 1.
        /// </summary>
        nrSelAttrCustom1 = 25,
        
        /// <summary>
        /// Custom attribute number 2.
        /// </summary>
        nrSelAttrCustom2 = 26,
        
        /// <summary>
        /// Custom attribute number 3.
        /// </summary>
        nrSelAttrCustom3 = 27,
        
        /// <summary>
        /// Custom attribute number 4.
        /// </summary>
        nrSelAttrCustom4 = 28,
        
        /// <summary>
        /// Custom attribute number 5.
        /// </summary>
        nrSelAttrCustom5 = 29,
        
        /// <summary>
        /// Custom attribute number 6.
        /// </summary>
        nrSelAttrCustom6 = 30,
        
        /// <summary>
        /// Custom attribute number 7.
        /// </summary>
        nrSelAttrCustom7 = 31,
        
        /// <summary>
        /// Custom attribute number 8.
        /// </summary>
        nrSelAttrCustom8 = 32,
        
        /// <summary>
        /// Custom attribute number 9.
        /// </summary>
        nrSelAttrCustom9 = 33,
        
        /// <summary>
        /// Custom attribute number 10.
        /// </summary>
        nrSelAttrCustom10 = 34,
        
        /// <summary>
        /// Custom attribute number 11.
        /// </summary>
        nrSelAttrCustom11 = 35,
        
        /// <summary>
        /// Custom attribute number 12.
        /// </summary>
        nrSelAttrCustom12 = 36,
        
        /// <summary>
        /// Custom attribute number 13.
        /// </summary>
        nrSelAttrCustom13 = 37,
        
        /// <summary>
        /// Custom attribute number 14.
        /// </summary>
        nrSelAttrCustom14 = 38,
        
        /// <summary>
        /// Custom attribute number 15.
        /// </summary>
        nrSelAttrCustom15 = 39,
        
        /// <summary>
        /// Custom attribute number 16.
        /// </summary>
        nrSelAttrCustom16 = 40,
        
        /// <summary>
        /// Custom attribute number 17.
        /// </summary>
        nrSelAttrCustom17 = 41,
        
        /// <summary>
        /// Custom attribute number 18.
        /// </summary>
        nrSelAttrCustom18 = 42,
        
        /// <summary>
        /// Custom attribute number 19.
        /// </summary>
        nrSelAttrCustom19 = 43,
        
        /// <summary>
        /// Custom attribute number 20.
        /// </summary>
        nrSelAttrCustom20 = 44,
        
        /// <summary>
        /// Custom attribute number 21.
        /// </summary>
        nrSelAttrCustom21 = 45,
        
        /// <summary>
        /// Custom attribute number 22.
        /// </summary>
        nrSelAttrCustom22 = 46,
        
        /// <summary>
        /// Custom attribute number 23.
        /// </summary>
        nrSelAttrCustom23 = 47,
        
        /// <summary>
        /// Custom attribute number 24.
        /// </summary>
        nrSelAttrCustom24 = 48,
        
        /// <summary>
        /// Custom attribute number 25.
        /// </summary>
        nrSelAttrCustom25 = 49,
        
        /// <summary>
        /// Custom attribute number 26.
        /// </summary>
        nrSelAttrCustom26 = 50,
        
        /// <summary>
        /// Custom attribute number 27.
        /// </summary>
        nrSelAttrCustom27 = 51,
        
        /// <summary>
        /// Custom attribute number 28.
        /// </summary>
        nrSelAttrCustom28 = 52,
        
        /// <summary>
        /// Custom attribute number 29.
        /// </summary>
        nrSelAttrCustom29 = 53,
        
        /// <summary>
        /// Custom attribute number 30.
        /// </summary>
        nrSelAttrCustom30 = 54,
        
        /// <summary>
        /// Custom attribute description 1.
        /// </summary>
        nrSelAttrCustom1Description = 60,
        
        /// <summary>
        /// Custom attribute description 2.
        /// </summary>
        nrSelAttrCustom2Description = 61,
        
        /// <summary>
        /// Custom attribute description 3.
        /// </summary>
        nrSelAttrCustom3Description = 62,
        
        /// <summary>
        /// Custom attribute description 4.
        /// </summary>
        nrSelAttrCustom4Description = 63,
        
        /// <summary>
        /// Custom attribute description 5.
        /// </summary>
        nrSelAttrCustom5Description = 64,
        
        /// <summary>
        /// Custom attribute description 6.
        /// </summary>
        nrSelAttrCustom6Description = 65,
        
        /// <summary>
        /// Custom attribute description 7.
        /// </summary>
        nrSelAttrCustom7Description = 66,
        
        /// <summary>
        /// Custom attribute description 8.
        /// </summary>
        nrSelAttrCustom8Description = 67,
        
        /// <summary>
        /// Custom attribute description 9.
        /// </summary>
        nrSelAttrCustom9Description = 68,
        
        /// <summary>
        /// Custom attribute description 10.
        /// </summary>
        nrSelAttrCustom10Description = 69,
        
        /// <summary>
        /// Custom attribute description 11.
        /// </summary>
        nrSelAttrCustom11Description = 70,
        
        /// <summary>
        /// Custom attribute description 12.
        /// </summary>
        nrSelAttrCustom12Description = 71,
        
        /// <summary>
        /// Custom attribute description 29.
        /// </summary>
        nrSelAttrCustom29Description = 72,
        
        /// <summary>
        /// Custom attribute description 30.
        /// </summary>
        nrSelAttrCustom30Description = 73,
        
        /// <summary>
        /// Author description (just the name).
        /// </summary>
        nrSelAttrAuthorDescription = 74,
        
        /// <summary>
        /// Operator description (just the name).
        /// </summary>
        nrSelAttrOperatorDescription = 75,
        
        /// <summary>
        /// Type description.
        /// </summary>
        nrSelAttrTypeDescription = 76,
        
        /// <summary>
        /// Class description.
        /// </summary>
        nrSelAttrClassDescription = 77,
        
        /// <summary>
        /// Subclass description.
        /// </summary>
        nrSelAttrSubClassDescription = 78,
        
        /// <summary>
        /// Last user description (human's name).
        /// </summary>
        nrSelAttrLastUserDescription = 79,
        
        /// <summary>
        /// In use by description (human's name).
        /// </summary>
        nrSelAttrInUseByDescription = 80,
        
        /// <summary>
        /// Edit date with time.
        /// </summary>
        nrSelAttrEditTime = 81,
        
        /// <summary>
        /// Application extension.
        /// </summary>
        nrSelAttrAppExtension = 82,
        
        /// <summary>
        /// Full text search option.
        /// </summary>
        nrSelAttrFullText = 83,
        
        /// <summary>
        /// Import application.
        /// </summary>
        nrSelAttrImportApp = 84,
        
        /// <summary>
        /// Profile group.
        /// </summary>
        nrSelAttrGroup = 85,
        
        /// <summary>
        /// External user ID.
        /// </summary>
        nrSelAttrExternalUser = 86,
        
        /// <summary>
        /// Local user ID.
        /// </summary>
        nrSelAttrLocalUser = 87,
        
        /// <summary>
        /// All users checkbox selection.
        /// </summary>
        nrSelAttrAllUser = 88,
        
        /// <summary>
        /// External group ID.
        /// </summary>
        nrSelAttrExternalGroup = 89,
        
        /// <summary>
        /// Local group ID.
        /// </summary>
        nrSelAttrLocalGroup = 90,
    }
}
