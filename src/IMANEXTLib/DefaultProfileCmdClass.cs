/*
 * Declares a creatable COM command for managed callers. The DefaultProfileCmd interface links by
 * CoClass to DefaultProfileCmdClass, whose extern members are carried out entirely by the COM
 * object. Events are exposed through the _ICommandEvents source interface.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(DefaultProfileCmdClass)), Guid("7DBAB42B-F905-11D2-A6F6-0060083A942D")]
    public interface DefaultProfileCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0"), Guid("7DBAB453-F905-11D2-A6F6-0060083A942D")]
    [ComImport]
    public class DefaultProfileCmdClass : ICommand, DefaultProfileCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        /// <summary>
        /// Initialize, Update and Execute use the consecutive DispIds 15, 16 (0x10) and 17 (0x11).
        /// Late-bound callers rely on these numbers, so they must stay equal to the type library's.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        /// <summary>
        /// Status is an int that is read and written on the COM object itself, and each command
        /// wrapper here gives it DispId 5.
        /// </summary>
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
