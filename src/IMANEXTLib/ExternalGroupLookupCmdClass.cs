/*
 * Presents a COM command object as a creatable managed type. The ExternalGroupLookupCmd interface
 * is tied by CoClass to ExternalGroupLookupCmdClass, and every extern member of that class is
 * executed by the COM object. Events flow through the _ICommandEvents source interface named on
 * the class.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, CoClass(typeof(ExternalGroupLookupCmdClass)), Guid("F11825AA-CAA5-11D3-80E5-00C04F610E2C")]
    public interface ExternalGroupLookupCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
    }

    [Guid("F11825AE-CAA5-11D3-80E5-00C04F610E2C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
    [ComImport]
    public class ExternalGroupLookupCmdClass : ICommand, ExternalGroupLookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        /// <summary>
        /// The DispIds 15, 0x10 and 0x11 (15, 16 and 17) identify Initialize, Update and Execute
        /// for late-bound calls and must match the type library.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern void Update();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// These three methods have no DispId and marshal their single argument as IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
