/*
 * Binds a creatable COM coclass to managed code. Constructing the class with new asks COM to
 * create the object registered under the Guid below. Every extern member is an InternalCall that
 * the runtime forwards to that native object, and the class declares no fields of its own. Casting
 * an instance to an interface in the base list makes the runtime query the object for that
 * interface, which is how members not declared in this class body are reached. Event handlers
 * attach through _ICommandEvents_Event, with _ICommandEvents named as the source interface.
 */
namespace IMANEXTLib
{
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so callers work
    /// through the listed interfaces. The trailing \0\0 ends the null-separated list of source
    /// interfaces that ComSourceInterfaces expects; this list holds one interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
    [System.Runtime.InteropServices.Guid("A91E7B60-A4C1-11D2-A6E8-0060083A942D")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImport]
    public class FolderACLCmdClass : ICommand, FolderACLCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        /// <summary>
        /// The DispIds 15, 16 and 17 on Initialize, Update and Execute serve late-bound callers.
        /// The ContextItems argument crosses as a plain interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        /// <summary>
        /// Status has DispId 5. Its getter and setter are separate external calls into the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern int Status { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// OnOK, OnCancel and OnInitDialog declare no DispId here, and each takes its argument as
        /// an IDispatch pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    }
}
