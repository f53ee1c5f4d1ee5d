namespace IMANEXTLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// COM coclass wrapper for the search dialog, activated by this GUID. Its members use COM
    /// dispatch IDs, so renaming a method here does not change which call is made. Values go in and
    /// out as VARIANTs, so newVal must be a type COM can marshal as a VARIANT.
    /// </summary>
    [ComImport]
    [Guid("740C51BA-4837-11D2-A6DD-0060083A942D")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("IMANEXTLib._ISearchDlgEvents\0\0")]
    public class SearchDlgClass : ISearchDlg, SearchDlg, _ISearchDlgEvents_Event, INRTHelp, ISearchDlgExtra {
        
        /// <summary>
        /// Shows the dialog; ParentWindow is a window handle passed as a 32-bit int.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Show([In()] int ParentWindow);
        
        /// <summary>
        /// Get the number of DRL controls in the profile (the ones you can set in the search
        /// dialog).
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Int16 GetOCXCounts();
        
        /// <summary>
        /// Get a control from the profile by its name.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetOCXByName([In()] [MarshalAs(UnmanagedType.BStr)] ref string pstr);
        
        /// <summary>
        /// Get the attribute value based on the specified field ID.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetAttributeByID([In()] IManage.AttributeID AttributeNumber);
        
        /// <summary>
        /// Set the attribute value based on the specified field ID.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetAttributeValueByID([In()] IManage.AttributeID field, [In()] [MarshalAs(UnmanagedType.Struct)] object newVal, [In()] bool flag);
        
        /// <summary>
        /// Clear all fields in the search dialog.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearAll();
        
        /// <summary>
        /// Set profile parameters by ID.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetAttributeValueByIDEx([In()] IManage.imProfileAttributeID id, [In()] [MarshalAs(UnmanagedType.Struct)] object newVal, [In()] bool flag);
        
        /// <summary>
        /// Set full text search options by ID.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFullTextOptionsByID([In()] IManage.imFullTextSearchLocation id, [In()] [MarshalAs(UnmanagedType.Struct)] object newVal, [In()] bool flag);
    }
}
