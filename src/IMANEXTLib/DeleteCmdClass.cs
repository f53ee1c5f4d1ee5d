/*
 * Wraps a creatable COM command that implements ICommand, ICommand2 and the _ICommandEvents event
 * interface. Unlike the other command wrappers here, it does not implement ICommandCPSink and
 * declares no OnOK, OnCancel or OnInitDialog.
 */
namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [CoClass(typeof(DeleteCmdClass)), Guid("69C5CC64-4E76-11D2-A6E1-0060083A942D"), ComImport]
    public interface DeleteCmd : ICommand, _ICommandEvents_Event, ICommand2
    {
    }

    [ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("69C5CC66-4E76-11D2-A6E1-0060083A942D")]
    [ComImport]
    public class DeleteCmdClass : ICommand, DeleteCmd, _ICommandEvents_Event, ICommand2
    {
        /// <summary>
        /// The ContextItems argument is marshaled in only, as a COM interface pointer.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Execute();
        [DispId(5)]
        public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
