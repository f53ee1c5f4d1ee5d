/*
 * Declares a COM-imported, creatable command class whose members are extern InternalCall stubs
 * with no managed body. The runtime forwards each one to the COM object behind this GUID and
 * raises failing HRESULTs as exceptions. The class implements _ICommandEvents directly, and also
 * _ICommandEvents_Event, the route for attaching .NET handlers to the COM events. Callers reach
 * every member through these interfaces.
 */
namespace IMANEXTLib {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("D1F90551-2AA7-11D4-AADC-00C04F6803D1")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
  public class CopyNewVersionCmdClass : ICommand, CopyNewVersionCmd, _ICommandEvents_Event, ICommand2, _ICommandEvents {
    
    /// <summary>
    /// The runtime passes the ContextItems argument as an in-only interface pointer; dispatch ids
    /// 15, 16 and 17 name these methods for IDispatch callers.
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
    
    /// <summary>
    /// The OK-related callbacks pass their argument as an IDispatch pointer and carry no dispatch
    /// id in this declaration.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void PreOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void PostOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
  }
}
