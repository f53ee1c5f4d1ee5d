using System;
using System.Collections;

namespace PritaNex.Domain
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Guid attributes fix the COM interface identity; changing a Guid or reordering members breaks
    /// clients built against the registered type library.
    /// </summary>
    [Guid("4176a342-d14d-4b0b-ae54-5c30a742ea35")]
    [ComVisible(true)]
    public interface IDocuments
    {
        /// <summary>
        /// Index, Count and enumeration let COM script clients walk the collection without
        /// generics, which COM cannot expose.
        /// </summary>
        IDocument this[int index] { get; set; }
        int Add(IDocument item);
        /// <summary>
        /// Count is a method here, unlike the property on IProfileDataItems, so callers use
        /// different syntax for each collection.
        /// </summary>
        int Count();
        void Insert(int index, IDocument item);
        void Remove(IDocument item);
        bool Contains(IDocument item);
        IEnumerator GetEnumerator();
    }


    /// <summary>
    /// This interface defines a Document. It is a simple wrapper around the VelteTix.Worksite 'Document' class
    /// that is passed back to a COM client via the DocumentService wrapper service class methods.
    /// The interface for the class is defined explicitly as an interface so that this can
    /// be exposed to the COM world. This interface will be exposed as an ActiveX DLL/Component
    /// to be usable by a 3rd party. Mostly this project will be used by a .NET main application, but
    /// would also provide COM components usable by Perl and/or Ruby.
    /// </summary>
    [ComVisible(true)]
    [Guid("175fdec0-fb32-4536-b38a-2adb6416aba3")]
    public interface IDocument
    {
        string Id { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Numeric document and version numbers sit alongside the string Id, so a document can be
        /// addressed either way.
        /// </summary>
        int DocNumber { get; set; }
        int VersionNumber { get; set; }
        string AuthorId { get; set; }
        string OperatorId { get; set; }
        string TypeId { get; set; }
        string ClassId { get; set; }
        string SubClassId { get; set; }
        string Comment { get; set; }
        string Custom1 { get; set; }
        string Custom2 { get; set; }
        string Custom3 { get; set; }
        string Custom4 { get; set; }
        string Custom5 { get; set; }
        string Custom6 { get; set; }
        string Custom7 { get; set; }
        string Custom8 { get; set; }
        string Custom9 { get; set; }
        string Custom10 { get; set; }
        string Custom11 { get; set; }
        string Custom12 { get; set; }
        string Custom13 { get; set; }
        string Custom14 { get; set; }
        string Custom15 { get; set; }
        string Custom16 { get; set; }
        /// <summary>
        /// Custom17 to Custom20 are nullable integers, so null means no value rather than zero.
        /// </summary>
        int? Custom17 { get; set; }
        int? Custom18 { get; set; }
        int? Custom19 { get; set; }
        int? Custom20 { get; set; }
        /// <summary>
        /// Custom21 to Custom24 are nullable dates, and Custom25 to Custom28 are nullable booleans;
        /// null marks an unset field.
        /// </summary>
        DateTime? Custom21 { get; set; }
        DateTime? Custom22 { get; set; }
        DateTime? Custom23 { get; set; }
        DateTime? Custom24 { get; set; }
        bool? Custom25 { get; set; }
        bool? Custom26 { get; set; }
        bool? Custom27 { get; set; }
        bool? Custom28 { get; set; }
        string Custom29 { get; set; }
        string Custom30 { get; set; }
        string Custom31 { get; set; }
        /// <summary>
        /// These timestamps are non-nullable, so an unset value reads as DateTime.MinValue instead
        /// of null.
        /// </summary>
        DateTime EditDateTime { get; set; }
        DateTime CreateDateTime { get; set; }
        DateTime EditProfileDateTime { get; set; }
        DateTime FileCreateDate { get; set; }
        DateTime FileModifyDate { get; set; }
        string FileExtension { get; set; } // yes, this is technically a document 'attribute' in Worksite, but just a string and not enumerated. We will use this like all the others though, because it is more logical...
    }
}
