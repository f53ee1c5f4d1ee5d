/*
 * Maps a creatable COM command object into managed code with no managed implementation. new
 * ExportCmd() goes through the CoClass attribute to create ExportCmdClass, and each extern call
 * runs inside the COM object. Event subscriptions go through the _ICommandEvents source interface.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(ExportCmdClass)), Guid("FAB05274-EC51-11D2-AD20-00C04F6803D0")]
    public interface ExportCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
    }

    [ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("FAB05276-EC51-11D2-AD20-00C04F6803D0")]
    [ComImport]
    public class ExportCmdClass : ICommand, ExportCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        /// <summary>
        /// Initialize hands the COM object a ContextItems interface, marshaled in only. It shares
        /// DispId 15 with the other command wrappers here.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// OnOK, OnCancel and OnInitDialog take one argument, which is sent to COM as an IDispatch
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
