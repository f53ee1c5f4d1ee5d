namespace IMANEXTLib {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  /// <summary>
  /// Wraps a creatable COM command class whose members are all extern InternalCall stubs, forwarded
  /// by the runtime callable wrapper to the COM object registered under this GUID. Failing HRESULTs
  /// come back as exceptions. Members are reachable only through the listed interfaces, and events
  /// named by ComSourceInterfaces reach .NET handlers through _ICommandEvents_Event.
  /// </summary>
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("5AECD704-7FE5-11D2-A6E4-0060083A942D")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
  public class CopyCmdClass : ICommand, CopyCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
    
    /// <summary>
    /// Initialize receives Context as an in-only interface pointer; late-bound callers use dispatch
    /// ids 15 to 17.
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
    /// The callbacks below pass their argument across as an IDispatch pointer.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
  }
}
