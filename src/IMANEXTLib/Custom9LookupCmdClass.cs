/*
 * Wraps a creatable COM command object so managed code can create it and call its command and
 * dialog methods; it holds no managed logic of its own. The interface carries the CoClass link, so
 * new Custom9LookupCmd() creates a Custom9LookupCmdClass. The runtime passes each extern member
 * call to the COM object. Event handlers attach through the _ICommandEvents source interface.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface GUID differs from the class GUID below, and each must match the registered
    /// type library or casts and object creation fail.
    /// </summary>
    [ComImport, CoClass(typeof(Custom9LookupCmdClass)), Guid("C985EC48-7A82-11D2-A6E4-0060083A942D")]
    public interface Custom9LookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
    }

    [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0"), Guid("C985EC46-7A82-11D2-A6E4-0060083A942D"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class Custom9LookupCmdClass : ICommand, Custom9LookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
