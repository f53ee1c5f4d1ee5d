/*
 * Makes a COM command object creatable from managed code. The ExternalUserLookupCmd interface
 * names ExternalUserLookupCmdClass as its CoClass, and the class's extern members are dispatched
 * by the runtime to the COM object. Handlers for its events attach through the _ICommandEvents
 * source interface.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(ExternalUserLookupCmdClass)), Guid("65EC5E46-870F-11D3-80D3-00C04F610E2C")]
    public interface ExternalUserLookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
    }

    [ClassInterface(ClassInterfaceType.None), Guid("65EC5E4C-870F-11D3-80D3-00C04F610E2C"), ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class ExternalUserLookupCmdClass : ICommand, ExternalUserLookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        /// <summary>
        /// Initialize passes its ContextItems argument in only, as a COM interface pointer, under
        /// DispId 15.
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
        /// OnOK, OnCancel and OnInitDialog send their argument to COM as an IDispatch pointer and
        /// declare no DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
