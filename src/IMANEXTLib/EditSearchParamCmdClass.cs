/*
 * Lets managed code create and drive a COM command object. The EditSearchParamCmd interface points
 * by CoClass to EditSearchParamCmdClass, and the runtime forwards that class's extern members to
 * the COM implementation. Its events use the _ICommandEvents source interface.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0AC2DF65-23F8-11D3-AD2F-00C04F6803D0"), ComImport, CoClass(typeof(EditSearchParamCmdClass))]
    public interface EditSearchParamCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
    }

    /// <summary>
    /// TypeLibTypeFlags.FCanCreate marks the class creatable, and ClassInterfaceType.None leaves
    /// the listed interfaces as the only ways to reach it.
    /// </summary>
    [ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0"), Guid("0AC2DF63-23F8-11D3-AD2F-00C04F6803D0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class EditSearchParamCmdClass : ICommand, EditSearchParamCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The pMyInterface argument crosses to COM as an IDispatch pointer, and no DispId is given
        /// for this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
