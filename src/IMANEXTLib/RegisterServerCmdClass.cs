namespace IMANEXTLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// COM coclass wrapper; creating it with new asks COM to activate the class registered under
    /// this GUID, so the client must be installed and registered on the machine or construction
    /// fails. ClassInterface None means no extra class interface is generated, and calls go only
    /// through the listed interfaces. Events come from the dialog event source named here, not the
    /// common command events.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9CBA2693-C53C-11D3-AA85-00C04F6803D1")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("IMANEXTLib._IRegisterServerDlgEvents\0\0")]
    public class RegisterServerCmdClass : ICommand, RegisterServerCmd, _IRegisterServerDlgEvents_Event, ICommand2, IRegisterServerDlgCPSink {
        
        /// <summary>
        /// Called once.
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
        
        // Event support
        /// <summary>
        /// Signals that an OK event has occurred, and specifies the
        /// calling interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        /// <summary>
        /// Signals that a cancel event has occurred, and specifies the
        /// calling interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        /// <summary>
        /// Signals that an dialog initialization event has occurred, and
        /// specifies the calling interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        /// <summary>
        /// Signals an Add button was pressed in the Register Server
        /// dialog.  This event is sent with the bstrName argument as
        /// the name of the new server to register.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnAdd([MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Raised when a server is deleted in the Register Server dialog; bstrName names that
        /// server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnDelete([MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Raised on logon; the argument is the server name, unlike the other events, which pass a
        /// plain name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnLogon([MarshalAs(UnmanagedType.BStr)] string bstrServerName);
        
        /// <summary>
        /// Raised on logoff with the server name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnLogoff([MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Raised when properties are requested for the named server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnProperties([MarshalAs(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// Raised before logoff, so a handler sees the server while it is still logged on; OnLogoff
        /// follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnBeforeLogoff([MarshalAs(UnmanagedType.BStr)] string bstrName);
    }
}
