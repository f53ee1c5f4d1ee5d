/*
 * Declares the EditProfileCmd COM command for managed use. The interface names EditProfileCmdClass
 * as its CoClass, and that class holds only extern members whose work is done by the COM object.
 * Events come through _ICommandEvents.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1E6A8838-54C8-11D2-A6E2-0060083A942D"), CoClass(typeof(EditProfileCmdClass))]
    public interface EditProfileCmd : ICommand, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
    }

    /// <summary>
    /// The Guid here is the class identifier used to create the COM object and must match its
    /// registration; the interface above uses a different one.
    /// </summary>
    [ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0"), Guid("1E6A8840-54C8-11D2-A6E2-0060083A942D"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class EditProfileCmdClass : ICommand, EditProfileCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        /// <summary>
        /// The Status getter and setter are separate extern calls, and each is passed to the COM
        /// object.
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
