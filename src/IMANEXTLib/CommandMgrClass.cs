/*
 * Wraps a creatable COM class whose two extern members are forwarded through the runtime callable
 * wrapper to the COM object with this GUID.
 */
namespace IMANEXTLib {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("62F8CCF0-3C71-11D2-8B38-00A0C970A730")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
  public class CommandMgrClass : ICommandMgr, CommandMgr {
    
    /// <summary>
    /// UnmanagedType.Struct marshals Source as a VARIANT, so a string, a number or an object
    /// reference can all travel in this one parameter.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern void Load([MarshalAs(UnmanagedType.Struct)] [In] object Source);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void Update();
  }
}
