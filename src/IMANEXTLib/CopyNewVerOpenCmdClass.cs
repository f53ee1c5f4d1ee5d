/*
 * Exposes a creatable COM command class to .NET through extern InternalCall stubs. The runtime
 * forwards each call to the COM object with this GUID and turns failing HRESULTs into exceptions.
 * Besides the command members, the class implements _ICommandEvents directly, alongside
 * _ICommandEvents_Event, through which .NET code subscribes to the COM object's events. Members
 * are reached through these interfaces, since no class interface is generated.
 */
namespace IMANEXTLib {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("B71E246D-2CDD-11D4-AAE0-00C04F6803D1")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
  public class CopyNewVerOpenCmdClass : ICommand, CopyNewVerOpenCmd, _ICommandEvents_Event, ICommand2, _ICommandEvents {
    
    /// <summary>
    /// Context is passed as an in-only interface pointer, and dispatch ids 15 to 17 serve
    /// late-bound callers.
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
    /// PreOnOK and PostOnOK declare no dispatch id here and pass their argument as an IDispatch
    /// pointer.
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
