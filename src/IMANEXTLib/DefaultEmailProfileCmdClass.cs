/*
 * Exposes a COM command object to managed code as a creatable type whose members have no managed
 * bodies. The runtime routes each extern call to the underlying COM object. Because the interface
 * names DefaultEmailProfileCmdClass as its CoClass, new DefaultEmailProfileCmd() yields an
 * instance of that class.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CoClass(typeof(DefaultEmailProfileCmdClass)), ComImport, Guid("6131106D-B9EE-11D6-ABF9-00C04F6803D1")]
    public interface DefaultEmailProfileCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
    }

    /// <summary>
    /// ComSourceInterfaces lists event interfaces as a null-separated string ending in two nulls.
    /// With ClassInterfaceType.None, the object is reached only through the interfaces it
    /// implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6131106F-B9EE-11D6-ABF9-00C04F6803D1")]
    [ComImport]
    public class DefaultEmailProfileCmdClass : ICommand, DefaultEmailProfileCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// OnOK, OnCancel and OnInitDialog carry no DispId and pass their argument as an IDispatch
        /// pointer, so a managed object given here reaches the COM side through an IDispatch
        /// wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
