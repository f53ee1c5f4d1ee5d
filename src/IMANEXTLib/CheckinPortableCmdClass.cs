/*
 * Exposes a creatable COM command class to .NET. Every member is an extern InternalCall stub, so
 * each call goes through the runtime callable wrapper to the COM object created from this GUID,
 * and a failing HRESULT comes back as an exception. No class interface is generated, so callers
 * reach the members through the implemented interfaces. Handlers for _ICommandEvents attach
 * through _ICommandEvents_Event.
 */
namespace IMANEXTLib {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("66835EC1-EB8C-11D2-BFF6-00C04F6803E0")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
  public class CheckinPortableCmdClass : ICommand, CheckinPortableCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink {
    
    /// <summary>
    /// Context is passed as an in-only COM interface pointer, and the runtime forwards it unchanged
    /// to the COM object.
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
    /// The dialog callbacks hand their argument over as an IDispatch pointer.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
  }
}
