using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;



namespace PritaNex.Domain
{
    /// <summary>
    /// This class is built on the CollectionBase class to easily utilize all
    /// the features of a strongly typed collection.
    /// </summary>
    [ComVisible(true)]
    [ProgId("PritaNex.Documents")]

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CE67C1EF-91DE-4777-A648-65EFD7404242")]

    public class Documents : CollectionBase, IDocuments, IEnumerable<IDocument>
    {

        /// <summary>
        /// Default empty constructor
        /// </summary>
        internal Documents()
        {
        }

        /// <summary>
        /// Construction using an existing collection
        /// </summary>
        /// <param name="documents"></param>
        public Documents(ICollection documents)
        {
            // Goes straight to InnerList, so CollectionBase's OnInsert and OnValidate hooks are
            // not called for these items, and their type is checked only when they are cast on
            // read.
            InnerList.AddRange(documents);
        }
    
        /// <summary>
        /// Strong Typed Documents item
        /// </summary>
        public IDocument this[int index]
        {
            get { return (IDocument)List[index]; }
            set { List[index] = value; }
        }

        /// <summary>
        /// Add a document to the collection
        /// </summary>
        public int Add(IDocument document)
        {
            // Returns the zero-based index at which the document was added.
            return (List.Add(document));
        }

        /// <summary>
        ///  Retrieve the count of items in the collection
        /// </summary>
        public int Count()
        {
            return (List.Count);
        }

        /// <summary>
        /// Insert a document at a specific index
        /// </summary>
        public void Insert(int index, IDocument document)
        {
            // Index may equal Count to append; anything outside 0 to Count throws
            // ArgumentOutOfRangeException.
            List.Insert(index, document);
        }

        /// <summary>
        ///  Remove a Document from the collection
        /// </summary>
        public void Remove(IDocument document)
        {
            // Removes only the first item equal to document by Equals.
            List.Remove(document);
        }

        /// <summary>
        /// Does the collection contain a specific document item
        /// </summary>
        public bool Contains(IDocument document)
        {
            return (List.Contains(document));
        }

        /// <summary>
        /// Returns an enumerator for this collection
        /// </summary>
        /// <returns>A typed enumerator of IDocument that wraps the List</returns>
        new public IEnumerator<IDocument> GetEnumerator()
        {
            // Cast throws InvalidCastException at the first item that is not an IDocument, and
            // only once enumeration reaches it.
            return InnerList.Cast<IDocument>().GetEnumerator();
        }
    }





}
