/*
 * Declares COM interop classes for the IMANEXTLib type library, plus two enums used by the message
 * dialog. Each class is marked ComImport with a Guid, so constructing one with new asks COM to
 * create the object registered under that class ID. Every extern member marked InternalCall has no
 * managed body; the runtime forwards the call to the native object and turns a failing HRESULT
 * into an exception. Eleven command classes share Initialize, Update, Execute and Status with the
 * same dispatch IDs, and six of them also accept OK, Cancel and dialog-init callbacks. No class
 * holds managed fields, so all state, including Status and option check marks, lives in the COM
 * object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IMANEXTLib
{

  #pragma warning disable 1591 


  /// <summary>
  /// Raises _ICommandEvents, named in ComSourceInterfaces as a double-null-terminated list, so
  /// managed handlers subscribe through _ICommandEvents_Event. ClassInterfaceType.None means
  /// callers reach the object only through the interfaces it lists. Because it also implements
  /// ICommandCPSink, it takes the OnOK, OnCancel and OnInitDialog callbacks as well as the command
  /// members.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.Guid("65EC5E4F-870F-11D3-80D3-00C04F610E2C")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class LocalUserLookupCmdClass : ICommand, LocalUserLookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
  {
    
    /// <summary>
    /// The context collection is passed as a COM interface pointer (UnmanagedType.Interface), not
    /// as an IDispatch or a VARIANT. The [In] attribute marks it as input only, so the native side
    /// is not expected to replace the reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void Initialize([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
    
    /// <summary>
    /// Dispatch ID 16 sits between Initialize (15) and Execute (17). Late-bound IDispatch callers
    /// depend on these numbers, so they must match the type library exactly.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void Update();
    
    /// <summary>
    /// Takes no arguments and returns nothing, so the managed caller learns nothing from the call
    /// itself beyond success or a thrown exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void Execute();
    /// <summary>
    /// A read-write int with dispatch ID 5. Each accessor carries its own InternalCall attribute
    /// because MethodImpl applies to methods, including accessors, and not to the property as a
    /// whole.
    /// </summary>
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    
    /// <summary>
    /// Comes from ICommandCPSink and, unlike the command members, carries no DispId. The argument
    /// is marshalled as an IDispatch pointer, so the object passed must be reachable from COM
    /// through IDispatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    /// <summary>
    /// Same IDispatch marshalling as OnOK; the object passed is handed to the native sink as an
    /// IDispatch pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    /// <summary>
    /// Same IDispatch marshalling as OnOK and OnCancel.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
  }


  /// <summary>
  /// Has the same command members and event source as the other command classes but does not
  /// implement ICommandCPSink, so it has no OK, Cancel or dialog-init callbacks.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("A2FDCBFF-3DB2-11D5-813B-00C04F610E2C")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class LogRuleEventsCmdClass : ICommand, LogRuleEventsCmd, _ICommandEvents_Event, ICommand2
  {
    
    /// <summary>
    /// The context goes across as a COM interface pointer, as on every command class here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void Initialize([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void Update();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void Execute();
    /// <summary>
    /// Status uses dispatch ID 5 here too, so a late-bound caller can read it the same way on any
    /// command class.
    /// </summary>
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
  }


  /// <summary>
  /// Implements ICommandCPSink alongside the command interfaces and raises _ICommandEvents, so it
  /// carries both the command members and the three sink callbacks.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.Guid("15F34276-3CEE-11D2-A6D8-0060083A942D")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class LoginCmdClass : ICommand, LoginCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
  {
    
    /// <summary>
    /// Initialize, Update and Execute keep dispatch IDs 15, 16 and 17, the same as on the other
    /// command classes.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void Initialize([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void Update();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void Execute();
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    
    /// <summary>
    /// Sink callback with no DispId; its argument must be an object COM can see through IDispatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
  }


  /// <summary>
  /// Raises _ILoginDlgEvents rather than the command events and also implements INRTHelp. Show is
  /// the only member it declares.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ILoginDlgEvents\0\0")]
  [System.Runtime.InteropServices.Guid("43DF9FAC-2D73-11D2-ACDE-00A0C970F49D")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class LoginDlgClass : ILoginDlg, LoginDlg, _ILoginDlgEvents_Event, INRTHelp
  {
    
    /// <summary>
    /// The parent window handle is passed as an int. The method returns nothing, so the user's
    /// choice does not come back from this call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1)]
    public virtual extern void Show([In] int ParentWnd);
  }


  /// <summary>
  /// Has no ComSourceInterfaces attribute, so unlike most command classes here it offers no managed
  /// event interface. It implements only ICommand, LogoffCmd and ICommand2.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("87106975-DB20-11D3-AA9E-00C04F6803D1")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class LogoffCmdClass : ICommand, LogoffCmd, ICommand2
  {
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void Initialize([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void Update();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void Execute();
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
  }

  /// <summary>
  /// Button values are bit flags in separate ranges: bits 0 to 2 hold OK, Yes and YesAll; bits 16
  /// to 19 hold Retry, Ignore, Continue and Skip; bits 24 to 30 hold No through Help. The combined
  /// members are built with bitwise OR.
  /// </summary>
  public enum MessageDlgButton
  {
    /// <summary>
    /// Zero, so a flag test like (value &amp; nrNoButtons) != 0 is always false; compare with ==
    /// instead.
    /// </summary>
    nrNoButtons = 0x00000000,
    nrOKButton = 0x00000001,
    nrYesButton = 0x00000002,
    nrYesAllButton = 0x00000004,
    nrRetryButton = 0x00010000,
    nrIgnoreButton = 0x00020000,
    nrContinueButton = 0x00040000,
    nrSkipButton = 0x00080000,
    nrNoButton = 0x01000000,
    nrNoAllButton = 0x02000000,
    nrCloseButton = 0x04000000,
    nrAbortButton = 0x08000000,
    nrCancelButton = 0x10000000,
    nrDetailsButton = 0x20000000,
    nrHelpButton = 0x40000000,
    /// <summary>
    /// An alias of nrHelpButton (0x40000000), the highest flag defined. No member uses bit 31, so
    /// every value stays positive as a signed int.
    /// </summary>
    nrMaxButton = nrHelpButton,
    /// <summary>
    /// A count of 5, not a flag. Its bits equal nrOKButton | nrYesAllButton (0x1 | 0x4), so a
    /// bitwise test cannot tell it apart from that pair.
    /// </summary>
    nrMaxDisplayedButtons = 0x00000005,
    /// <summary>
    /// 0x10000001 is nrCancelButton (0x10000000) ORed with nrOKButton (0x00000001).
    /// </summary>
    nrOKCancelButtons = nrOKButton | nrCancelButton,
    /// <summary>
    /// 0x00000002 | 0x01000000 = 0x01000002.
    /// </summary>
    nrYesNoButtons = nrYesButton | nrNoButton,
    /// <summary>
    /// Adding nrCancelButton gives 0x00000002 | 0x01000000 | 0x10000000 = 0x11000002.
    /// </summary>
    nrYesNoCancelButtons = nrYesButton | nrNoButton | nrCancelButton,
  }

  /// <summary>
  /// Declares no event source. It implements IMessageDlg and IMessageDlg2, and the members shown
  /// here cover showing the dialog and reading or setting per-option check marks.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("31723ACE-2965-11D2-8BC8-00A0C970A730")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class MessageDlgClass : IMessageDlg, MessageDlg, IMessageDlg2
  {
    
    /// <summary>
    /// The native result is converted straight to MessageDlgButton. A C# enum cast never fails, so
    /// a value matching no member still comes through, and callers should handle unknown values.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(11)]
    public virtual extern MessageDlgButton Show([In] int ParentWnd);
    
    /// <summary>
    /// Written as get_ and set_ methods because C# cannot declare a named property that takes an
    /// index argument. The pair acts as one indexed property keyed by the int option index, and
    /// neither method carries a DispId here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_OptionChecked([In] int index, [In] bool pVal);
    
    /// <summary>
    /// Reads the check state for the same index used with set_OptionChecked. The COM object decides
    /// what an out-of-range index does.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool get_OptionChecked([In] int index);
  }

  /// <summary>
  /// Icon values count down from zero: nrNoIcon is 0 and the nine picture icons run from -1 to -9,
  /// which makes ten values in all.
  /// </summary>
  public enum MessageDlgIcon
  {
    nrNoIcon = 0x00000000,
    nrErrorIcon = -1,
    nrWarningIcon = -2,
    nrInformationIcon = -3,
    nrQuestionIcon = -4,
    nrDeleteIcon = -5,
    nrRecycleFileIcon = -6,
    nrRecycleFolderIcon = -7,
    nrRecycleMultipleIcon = -8,
    nrReplaceIcon = -9,
    /// <summary>
    /// Positive, unlike the icon values, so it never clashes with one. To walk every icon, count
    /// from 0 down to -(nrIconCount - 1), that is 0 to -9.
    /// </summary>
    nrIconCount = 10,
  }


  /// <summary>
  /// Same shape as LoginCmdClass: it raises _ICommandEvents and takes the ICommandCPSink callbacks.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.Guid("7D585357-3973-4533-9764-9E0286D0ABE9")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class NewMessageCmdClass : ICommand, NewMessageCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
  {
    
    /// <summary>
    /// The context is marshalled as a COM interface pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void Initialize([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void Update();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void Execute();
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    
    /// <summary>
    /// Sink callback without a DispId; its argument is marshalled as IDispatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
  }


  /// <summary>
  /// Raises _ICommandEvents and implements ICommandCPSink, like the other command classes that take
  /// dialog callbacks.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.Guid("1E6A8844-54C8-11D2-A6E2-0060083A942D")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class NewProfileCmdClass : ICommand, NewProfileCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
  {
    
    /// <summary>
    /// Dispatch IDs 15 to 17 and 5 match the other command classes, so one late-bound caller can
    /// drive any of them.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void Initialize([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void Update();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void Execute();
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
  }


  /// <summary>
  /// Raises _INewProfileDlgEvents and adds INewProfileExtra. Its attribute members read and write
  /// dialog fields keyed by an AttributeID enum from another library.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._INewProfileDlgEvents\0\0")]
  [System.Runtime.InteropServices.Guid("1E6A8842-54C8-11D2-A6E2-0060083A942D")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class NewProfileDlgClass : INewProfileDlg, NewProfileDlg, _INewProfileDlgEvents_Event, INRTHelp, INewProfileExtra
  {
    
    /// <summary>
    /// The parent window is passed as an int handle, and nothing is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1)]
    public virtual extern void Show([In] int ParentWindow);
    
    /// <summary>
    /// Returns the value as a VARIANT (UnmanagedType.Struct). The managed object's runtime type
    /// depends on the field and may be null, so check its type before casting.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern object GetAttributeByID([In] IManage.AttributeID field);
    
    /// <summary>
    /// newVal is sent as a VARIANT, so its runtime type must be one the marshaller can convert. The
    /// COM object defines what the bool flag means.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(6)]
    public virtual extern void SetAttributeValueByID([In] IManage.AttributeID field, [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal, [In] bool flag);
    
    /// <summary>
    /// Returns a BSTR, converted to a managed string. Its DispId is 14 here but 11 on
    /// NewVersionDlgClass, so late-bound callers must use each class's own ID.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(14)]
    public virtual extern string GetAttributeTextByID([In] IManage.AttributeID field);
  }


  /// <summary>
  /// Another command class with the _ICommandEvents source and the ICommandCPSink callbacks.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.Guid("1E6A8848-54C8-11D2-A6E2-0060083A942D")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class NewVersionCmdClass : ICommand, NewVersionCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
  {
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void Initialize([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void Update();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void Execute();
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    
    /// <summary>
    /// Takes an IDispatch-marshalled object, like the other sink callbacks.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
  }


  /// <summary>
  /// Has the same attribute members as NewProfileDlgClass but its own _INewVersionDlgEvents source,
  /// and it does not implement INewProfileExtra.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._INewVersionDlgEvents\0\0")]
  [System.Runtime.InteropServices.Guid("1E6A8846-54C8-11D2-A6E2-0060083A942D")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class NewVersionDlgClass : INewVersionDlg, NewVersionDlg, _INewVersionDlgEvents_Event, INRTHelp
  {
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1)]
    public virtual extern void Show([In] int ParentWindow);
    
    /// <summary>
    /// Returns a VARIANT as object; check its runtime type before use.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern object GetAttributeByID([In] IManage.AttributeID field);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(6)]
    public virtual extern void SetAttributeValueByID([In] IManage.AttributeID field, [In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal, [In] bool flag);
    
    /// <summary>
    /// Dispatch ID 11 here, against 14 on NewProfileDlgClass for the same-named method.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(11)]
    public virtual extern string GetAttributeTextByID([In] IManage.AttributeID field);
  }


  /// <summary>
  /// Like LogoffCmdClass, it declares no event source and no sink, only the four command members.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("A88DB6A5-67BB-11D3-80B6-00C04F610DBB")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class O2KModeCmdClass : ICommand, O2KModeCmd, ICommand2
  {
    
    /// <summary>
    /// The context is marshalled as a COM interface pointer, the same as on the other command
    /// classes.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void Initialize([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void Update();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void Execute();
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
  }


  /// <summary>
  /// A progress dialog with no event source. Its members control its lifetime, its visibility,
  /// pausing, its progress and mode state, and a detail message list.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("ACCEA35B-2D24-417D-AB5E-26E5CCB609E4")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class OfflineProgressDlgClass : IOfflineProgressDlg, OfflineProgressDlg
  {
    /// <summary>
    /// Clip is a VARIANT property split into set_Clip and get_Clip. Both use DispId 2, because a
    /// COM property's put and get share one dispatch ID. The setter takes its value by ref, so
    /// callers must pass a variable, not a literal.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(2)]
    public virtual extern void set_Clip([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object retval);
    
    /// <summary>
    /// Returns the current Clip VARIANT as object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(2)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
    public virtual extern object get_Clip();
    
    /// <summary>
    /// ParentWnd is a window handle passed as an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(8)]
    public virtual extern void Create([In] int ParentWnd);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(9)]
    public virtual extern void Destroy();
    
    /// <summary>
    /// Takes a Delay argument rather than a parent window, unlike the Show methods of the other
    /// dialog classes.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(10)]
    public virtual extern void Show([In] int Delay);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(11)]
    public virtual extern void Hide();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(12)]
    public virtual extern void Pause();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(13)]
    public virtual extern void Continue();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void ResetProgressBar();
    
    /// <summary>
    /// Mode is a plain int with no enum declared here, so the COM object decides which values it
    /// accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void ResetLastMode([In] int Mode);
    
    /// <summary>
    /// Takes the same kind of int Mode as ResetLastMode.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void SetCurrentMode([In] int Mode);
    
    /// <summary>
    /// Message is marshalled as a BSTR; a null string becomes a null BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(22)]
    public virtual extern void AppendDetailMessage([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Message);
  }


  /// <summary>
  /// Raises _IOpenCommandEvents instead of _ICommandEvents, so handlers attach through
  /// _IOpenCommandEvents_Event. It has no sink callbacks.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._IOpenCommandEvents\0\0")]
  [System.Runtime.InteropServices.Guid("E7A3DADC-521E-11D2-A6E1-0060083A942D")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class OpenCmdClass : ICommand, OpenCmd, _IOpenCommandEvents_Event, ICommand2
  {
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void Initialize([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void Update();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void Execute();
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
  }


  /// <summary>
  /// Raises _ICommandEvents but does not implement ICommandCPSink.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.Guid("701450F7-610F-464F-BB2D-75B59639884A")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class OpenNewFileCmdClass : ICommand, OpenNewFileCmd, _ICommandEvents_Event, ICommand2
  {
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void Initialize([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void Update();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void Execute();
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
  }


  /// <summary>
  /// Raises _ICommandEvents and implements ICommandCPSink, so it has both the command members and
  /// the three callbacks.
  /// </summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
  [System.Runtime.InteropServices.Guid("7DBAB451-F905-11D2-A6F6-0060083A942D")]
  [System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class OpenROCmdClass : ICommand, OpenROCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
  {
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(15)]
    public virtual extern void Initialize([In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ContextItems Context);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(16)]
    public virtual extern void Update();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(17)]
    public virtual extern void Execute();
    [System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
    
    /// <summary>
    /// The last sink callback; like OnOK and OnCancel, it has no DispId and takes an
    /// IDispatch-marshalled object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);
  }
  #pragma warning restore 1591 
}
