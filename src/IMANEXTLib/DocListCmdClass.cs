/*
 * Gives managed code a creatable handle on a COM command object. Through the interface's CoClass
 * attribute, new DocListCmd() builds a DocListCmdClass, and every extern member forwards to the
 * COM implementation. Event subscriptions use the _ICommandEvents source interface.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CoClass(typeof(DocListCmdClass)), Guid("A55B3FE1-11E9-11D6-BBA5-00C04F610D7A"), ComImport]
    public interface DocListCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0"), Guid("A55B3FE3-11E9-11D6-BBA5-00C04F610D7A")]
    [ComImport]
    public class DocListCmdClass : ICommand, DocListCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        /// <summary>
        /// Attribute order inside the brackets does not matter, so Update keeps DispId 0x10, which
        /// is 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern void Update();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// These three methods receive their argument marshaled as IDispatch and, unlike
        /// Initialize, Update, Execute and Status, carry no DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
