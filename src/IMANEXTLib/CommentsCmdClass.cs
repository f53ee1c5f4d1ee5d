/*
 * Declares a creatable COM command class whose four extern InternalCall members carry no managed
 * body. The runtime forwards each call to the COM object behind this GUID and raises a failing
 * HRESULT as an exception. No event source interface is declared or implemented here.
 */
namespace IMANEXTLib {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("44FB3B61-0436-11D4-80ED-00C04F610E2C")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
  public class CommentsCmdClass : ICommand, CommentsCmd, ICommand2 {
    
    /// <summary>
    /// Dispatch ids 15, 16 and 17 identify these methods to callers that go through IDispatch.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(15)]
    public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface)] [In] ContextItems Context);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(16)]
    public virtual extern void Update();
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(17)]
    public virtual extern void Execute();
    [DispId(5)]
    public virtual extern int Status { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }
  }
}
