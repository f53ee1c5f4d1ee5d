/*
 * Binds a creatable COM class to .NET with four extern InternalCall members, which the runtime
 * forwards to the COM object behind this GUID. A failing HRESULT comes back as an exception. No
 * event source interface is declared or implemented here.
 */
namespace IMANEXTLib {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("62F8CCF8-3C71-11D2-8B38-00A0C970A730")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
  public class CommandClass : ICommand, Command, ICommand2 {
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(15)]
    public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface)] [In] ContextItems Context);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(16)]
    public virtual extern void Update();
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(17)]
    public virtual extern void Execute();
    /// <summary>
    /// Status reads and writes a plain int on the COM object under dispatch id 5, and each accessor
    /// is a separate forwarded call.
    /// </summary>
    [DispId(5)]
    public virtual extern int Status { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }
  }
}
