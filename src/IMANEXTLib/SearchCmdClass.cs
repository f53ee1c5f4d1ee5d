namespace IMANEXTLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// COM coclass wrapper for the search command, activated by this GUID. Events come through the
    /// common command event source.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("740C51BC-4837-11D2-A6DD-0060083A942D")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
    public class SearchCmdClass : ICommand, SearchCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
        
        /// <summary>
        /// Called once with the context items, before Update or Execute.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        /// <summary>
        /// Called when a context change occurs.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update();
        
        /// <summary>
        /// Called when an action is initiated.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Execute();
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        
        /// <summary>
        /// Signals that an OK event has occurred, and specifies the calling interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        /// <summary>
        /// Signals that a cancel event has occurred, and specifies the calling interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        /// <summary>
        /// Signals that an dialog initialization event has occurred, and specifies the calling interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
