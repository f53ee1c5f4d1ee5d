namespace IMANEXTLib {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("5FD5D335-308B-11D3-AD30-00C04F6803D0")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
  public class CopyAndOpenCmdClass : ICommand, CopyAndOpenCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
    
    /// <summary>
    /// Exposes a creatable COM command class to .NET through extern InternalCall stubs. The runtime
    /// forwards each call to the COM object made from this GUID and turns failing HRESULTs into
    /// exceptions. With no class interface generated, members are reached through the implemented
    /// interfaces, and _ICommandEvents handlers attach through _ICommandEvents_Event.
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
    /// Each dialog callback hands its argument over as an IDispatch pointer, with no dispatch id
    /// declared here.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
  }
}
