/*
 * Wraps a creatable COM class whose one declared member is an extern stub that the runtime
 * forwards to the COM object. Its events reach .NET handlers through _ICheckoutDlgEvents_Event.
 */
namespace IMANEXTLib {
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("740C51B6-4837-11D2-A6DD-0060083A942D")]
  [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICheckoutDlgEvents\0\0")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
  public class CheckoutDlgClass : ICheckoutDlg, CheckoutDlg, _ICheckoutDlgEvents_Event, INRTHelp {
    
    /// <summary>
    /// ParentWindow is sent as a 32-bit integer, and a failing HRESULT from Show is raised as an
    /// exception.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void Show([In] int ParentWindow);
  }
}
