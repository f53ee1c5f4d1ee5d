/*
 * Exposes a COM command object as a creatable managed type. new FindListCmd() creates
 * FindListCmdClass through the interface's CoClass attribute, and each extern member is run by the
 * COM object. Events are published through the _ICommandEvents source interface.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("1CB4BA38-53EE-11D2-A6E2-0060083A942D"), CoClass(typeof(FindListCmdClass)), ComImport]
    public interface FindListCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
    }

    /// <summary>
    /// The class Guid is the identifier used for COM creation, and it differs from the interface
    /// Guid above.
    /// </summary>
    [ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0"), Guid("1CB4BA3C-53EE-11D2-A6E2-0060083A942D"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class FindListCmdClass : ICommand, FindListCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern void Execute();
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// These three methods pass their argument as an IDispatch pointer and, unlike Initialize,
        /// Update, Execute and Status, have no DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
}
