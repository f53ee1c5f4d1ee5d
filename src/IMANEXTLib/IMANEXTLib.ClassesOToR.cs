/*
 * Declares .NET wrapper classes for creatable COM classes of the IMANEXTLib type library, plus one
 * enum of progress-dialog clip modes. Each class is marked ComImport with a Guid, so constructing
 * it with new asks COM to create the registered class. Every member is extern with InternalCall
 * and has no managed body; the runtime forwards each call to the matching member of an interface
 * the class lists. The command wrappers share Initialize, Update, Execute and Status, and most
 * also carry dialog callbacks and an event source. The dialog wrappers expose Show and
 * AttributeID-keyed accessors, and PortableUpdateClass works on databases, documents and paths.
 * Arguments cross as interface pointers, BSTRs, VARIANTs and VARIANT_BOOLs, and a failing HRESULT
 * surfaces as an exception.
 */
namespace IMANEXTLib
{

/// <summary>
/// Clip modes backed by a 32-bit int, so each value crosses COM as the plain number shown beside
/// it.
/// </summary>
public enum ProgressDlgClip : int
{
    /// <summary>
    /// Zero is the default of any enum, so an unassigned ProgressDlgClip field or array slot reads
    /// as nrNoClip.
    /// </summary>
    nrNoClip = 0,
    nrCopyClip = 1,
    nrRecycleClip = 2,
    nrDeleteClip = 3,
    /// <summary>
    /// Its value, 4, equals the number of members declared before it, so a loop from 0 while below
    /// nrClipCount visits nrNoClip through nrDeleteClip; adding a mode above it means raising this
    /// value so such bounds stay right.
    /// </summary>
    nrClipCount = 4
}

//*****************************************************************************
//ICommand Interface
//Guid: C985EC2C-7A82-11D2-A6E4-0060083A942D
//*****************************************************************************
//Wrapper Class for ICommand Interface
//Guid: C985EC2C-7A82-11D2-A6E4-0060083A942D
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("C985EC2C-7A82-11D2-A6E4-0060083A942D")]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
public class OperatorLookupCmdClass : global::IMANEXTLib.ICommand, global::IMANEXTLib.OperatorLookupCmd, global::IMANEXTLib._ICommandEvents_Event, global::IMANEXTLib.ICommand2, global::IMANEXTLib.ICommandCPSink
{
    /// <summary>
    /// Command wrapper whose members have no bodies. ClassInterfaceType.None gives it no class
    /// interface of its own, so its members are reached through the interfaces it lists.
    /// ComSourceInterfaces names _ICommandEvents, and the double null ends that list; together with
    /// _ICommandEvents_Event, this lets .NET handlers subscribe to the COM object's events.
    /// Initialize passes the ContextItems across as an interface pointer. DispId 15 must match the
    /// dispatch id in the type library, or late-bound calls will not reach this member.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(15)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Initialize([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IMANEXTLib.ContextItems Context);

    /// <summary>
    /// Update and Execute take no arguments and return nothing. A caller of this wrapper can
    /// observe their outcome only through Status, through events, or through a COMException raised
    /// when the call's HRESULT reports failure.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(16)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Update();

    /// <summary>
    /// DispIds 15, 16 and 17 for Initialize, Update and Execute are the same in all seven command
    /// wrappers in this file, so dispatch-based callers can drive any of them the same way.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(17)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Execute();
    /// <summary>
    /// Status is a read-write int property whose get and put are both forwarded to COM. They share
    /// DispId 5, following the COM convention of one dispatch id for a property's get and put.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// OnOK, OnCancel and OnInitDialog carry no DispId attribute, unlike the members above. The
    /// argument is converted to an IDispatch pointer at the call, so the receiver can reach it only
    /// through late binding.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

    /// <summary>
    /// OnCancel has the same argument and marshaling as OnOK, and a caller reports which outcome
    /// happened by choosing which method to call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

    /// <summary>
    /// This group of three callbacks appears only in the wrappers that also list ICommandCPSink;
    /// PrintCmdClass and RSDMSCmdClass do not list it and do not have them.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

}

//*****************************************************************************
//ICommand Interface
//Guid: 1F20A1C7-E6C5-11D2-A6EF-0060083A942D
//*****************************************************************************
//Wrapper Class for ICommand Interface
//Guid: 1F20A1C7-E6C5-11D2-A6EF-0060083A942D
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.Guid("1F20A1C7-E6C5-11D2-A6EF-0060083A942D")]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
public class PasswordChangeCmdClass : global::IMANEXTLib.ICommand, global::IMANEXTLib.PasswordChangeCmd, global::IMANEXTLib._ICommandEvents_Event, global::IMANEXTLib.ICommand2, global::IMANEXTLib.ICommandCPSink
{
    /// <summary>
    /// Has the same command contract as OperatorLookupCmdClass, with the same members and dispatch
    /// ids. It differs in the Guid, which selects the COM class that new creates, and in
    /// PasswordChangeCmd as its specific interface. Identical calls on the two wrappers therefore
    /// run different COM code.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(15)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Initialize([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IMANEXTLib.ContextItems Context);

    /// <summary>
    /// The wrapper holds no fields and checks nothing, so calling Update or Execute before
    /// Initialize goes straight to the COM object, which alone decides what happens.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(16)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Update();

    [global::System.Runtime.InteropServices.DispId(17)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Execute();
    /// <summary>
    /// Nothing is cached in the wrapper. A set writes through to the COM object at once, and each
    /// later get reads it back across COM.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// The callbacks take object instead of a typed interface, so the compiler checks nothing about
    /// the argument. The runtime converts it to IDispatch at the call, and a null reference goes
    /// across as a null pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

    /// <summary>
    /// All three callback arguments are by-value and marked neither In nor Out, so the default
    /// inbound marshaling applies and nothing is copied back to the caller.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

}

//*****************************************************************************
//IPasswordChangeDlg Interface
//Guid: 8B01E039-E6D1-11D2-A6EF-0060083A942D
//*****************************************************************************
//Wrapper Class for IPasswordChangeDlg Interface
//Guid: 8B01E039-E6D1-11D2-A6EF-0060083A942D
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._IPasswordChangeDlgEvents\0\0")]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.Guid("8B01E039-E6D1-11D2-A6EF-0060083A942D")]
public class PasswordChangeDlgClass : global::IMANEXTLib.IPasswordChangeDlg, global::IMANEXTLib.PasswordChangeDlg, global::IMANEXTLib._IPasswordChangeDlgEvents_Event, global::IMANEXTLib.INRTHelp
{
    /// <summary>
    /// Dialog wrapper with a single member and its own event source, _IPasswordChangeDlgEvents,
    /// instead of the command events. Show takes the parent window handle as an int passed by
    /// value, and it returns nothing; its result reaches .NET only through events or an exception.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Show([global::System.Runtime.InteropServices.In] int ParentWindow);

}

//*****************************************************************************
//IEditProfileDlg Interface
//Guid: EA6EFF81-B793-11D2-8312-00A0C932328D
//*****************************************************************************
//Wrapper Class for IEditProfileDlg Interface
//Guid: EA6EFF81-B793-11D2-8312-00A0C932328D
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._IEditProfileDlgEvents\0\0")]
[global::System.Runtime.InteropServices.Guid("EA6EFF81-B793-11D2-8312-00A0C932328D")]
public class PortableEditProfileDlgClass : global::IMANEXTLib.IEditProfileDlg, global::IMANEXTLib.PortableEditProfileDlg, global::IMANEXTLib._IEditProfileDlgEvents_Event, global::IMANEXTLib.INRTHelp
{
    /// <summary>
    /// Dialog wrapper that implements IEditProfileDlg. Apart from Show, each member takes an
    /// IManage.AttributeID, an enum from a separate library, and that value selects which attribute
    /// the call acts on. The enum crosses COM as its underlying integer.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Show([global::System.Runtime.InteropServices.In] int ParentWindow);

    /// <summary>
    /// The VARIANT result is converted to object, so the caller receives a boxed value such as an
    /// int or string and must cast it. An empty VARIANT arrives as null.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(5)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern object GetAttributeByID([global::System.Runtime.InteropServices.In] global::IManage.AttributeID AttributeNumber);

    /// <summary>
    /// newVal goes out as a VARIANT whose type comes from the managed value at run time: an int
    /// becomes VT_I4, a string VT_BSTR and null an empty VARIANT. flag crosses as VARIANT_BOOL. The
    /// DispId is 8 here but 6 in PortableNewProfileDlgClass, which implements INewProfileDlg
    /// instead of IEditProfileDlg.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(8)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SetAttributeValueByID([global::System.Runtime.InteropServices.In] global::IManage.AttributeID field, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal, [global::System.Runtime.InteropServices.In] bool flag);

    /// <summary>
    /// The BSTR is converted to a managed string. A null BSTR from COM arrives as a null string
    /// rather than an empty one, so callers that compare the text should handle both.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(11)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string GetAttributeTextByID([global::System.Runtime.InteropServices.In] global::IManage.AttributeID field);

}

//*****************************************************************************
//INewProfileDlg Interface
//Guid: 8624F441-BF83-11D2-8313-00A0C932328D
//*****************************************************************************
//Wrapper Class for INewProfileDlg Interface
//Guid: 8624F441-BF83-11D2-8313-00A0C932328D
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("8624F441-BF83-11D2-8313-00A0C932328D")]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._INewProfileDlgEvents\0\0")]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
public class PortableNewProfileDlgClass : global::IMANEXTLib.INewProfileDlg, global::IMANEXTLib.PortableNewProfileDlg, global::IMANEXTLib._INewProfileDlgEvents_Event, global::IMANEXTLib.INRTHelp
{
    /// <summary>
    /// Has the same four member names as the edit-profile wrappers but implements INewProfileDlg.
    /// Its dispatch ids for the setter and the text getter, 6 and 14, differ from the 8 and 11 used
    /// with IEditProfileDlg. Members therefore cannot be copied between these classes without
    /// adjusting their DispIds.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Show([global::System.Runtime.InteropServices.In] int ParentWindow);

    /// <summary>
    /// GetAttributeByID keeps DispId 5 in both dialog interfaces, the only attribute member whose
    /// id is the same across them.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(5)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern object GetAttributeByID([global::System.Runtime.InteropServices.In] global::IManage.AttributeID field);

    /// <summary>
    /// All three arguments are In, so nothing comes back through them; success shows only as the
    /// absence of an exception.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(6)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SetAttributeValueByID([global::System.Runtime.InteropServices.In] global::IManage.AttributeID field, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal, [global::System.Runtime.InteropServices.In] bool flag);

    /// <summary>
    /// DispId 14 belongs to INewProfileDlg; reusing the IEditProfileDlg value 11 here would send
    /// late-bound calls to a different member or to none.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(14)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string GetAttributeTextByID([global::System.Runtime.InteropServices.In] global::IManage.AttributeID field);

}

//*****************************************************************************
//IEditProfileDlg Interface
//Guid: 66835EC3-EB8C-11D2-BFF6-00C04F6803E0
//*****************************************************************************
//Wrapper Class for IEditProfileDlg Interface
//Guid: 66835EC3-EB8C-11D2-BFF6-00C04F6803E0
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("66835EC3-EB8C-11D2-BFF6-00C04F6803E0")]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._IEditProfileDlgEvents\0\0")]
public class PortableProfileDlgClass : global::IMANEXTLib.IEditProfileDlg, global::IMANEXTLib.PortableProfileDlg, global::IMANEXTLib._IEditProfileDlgEvents_Event, global::IMANEXTLib.INRTHelp
{
    /// <summary>
    /// Implements the same IEditProfileDlg as PortableEditProfileDlgClass, with identical
    /// signatures and dispatch ids, but lists PortableProfileDlg as its specific interface. The
    /// Guid decides which COM class new creates, so the two wrappers are interchangeable in C# but
    /// create different objects.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Show([global::System.Runtime.InteropServices.In] int ParentWindow);

    /// <summary>
    /// The parameter is named AttributeNumber here and field in the other accessors. COM passes
    /// arguments by position, so the name matters only to C# named-argument syntax.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(5)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern object GetAttributeByID([global::System.Runtime.InteropServices.In] global::IManage.AttributeID AttributeNumber);

    /// <summary>
    /// The bool crosses as VARIANT_BOOL, so true is sent as -1 and false as 0.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(8)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void SetAttributeValueByID([global::System.Runtime.InteropServices.In] global::IManage.AttributeID field, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal, [global::System.Runtime.InteropServices.In] bool flag);

    /// <summary>
    /// Returns the attribute as text instead of a VARIANT, which spares the caller a cast; a null
    /// BSTR still arrives as null.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(11)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string GetAttributeTextByID([global::System.Runtime.InteropServices.In] global::IManage.AttributeID field);

}

//*****************************************************************************
//IPortableUpdate Interface
//Guid: 3F252008-E304-11D2-BFF6-00C04F6803E0
//*****************************************************************************
//Wrapper Class for IPortableUpdate Interface
//Guid: 3F252008-E304-11D2-BFF6-00C04F6803E0
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("3F252008-E304-11D2-BFF6-00C04F6803E0")]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
public class PortableUpdateClass : global::IMANEXTLib.IPortableUpdate, global::IMANEXTLib.PortableUpdate
{
    /// <summary>
    /// Creatable class with no event source. Each member takes an IManage database or document
    /// interface pointer, or a document path passed as a BSTR. WriteCaptions takes an INRTDatabase
    /// and returns nothing, so its effect is not visible through this wrapper.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(1)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void WriteCaptions([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IManage.INRTDatabase db);

    /// <summary>
    /// Has the same signature as WriteCaptions; dispatch-based callers tell the two apart only by
    /// DispId 2 versus 1.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(2)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void WriteForms([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IManage.INRTDatabase db);

    /// <summary>
    /// Takes a path as a BSTR and returns an NRTDocument interface pointer wrapped for .NET. That
    /// wrapper holds a COM reference, which Marshal.ReleaseComObject can release before garbage
    /// collection would.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(3)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern global::IManage.NRTDocument GetDocumentFromPath([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string docPath);

    /// <summary>
    /// Returns two outputs from one call: the attribute value as a VARIANT converted to object,
    /// with an empty VARIANT arriving as null, and docExists through an out parameter. The COM side
    /// fills docExists as a VARIANT_BOOL, and it is mapped to bool on return.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(4)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern object GetDocAttributeFromPath([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string docPath, [global::System.Runtime.InteropServices.In] global::IManage.AttributeID attrID, out bool docExists);

    /// <summary>
    /// Takes an NRTDocument interface pointer, such as one returned by GetDocumentFromPath on this
    /// object, and returns nothing.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(5)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void MoveToEcho([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IManage.NRTDocument doc);

    /// <summary>
    /// bEcho crosses as VARIANT_BOOL, so true becomes -1 and false 0. UpdateDocumentProfile takes
    /// the same two arguments in the same order.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(6)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void CreateLocalDocument([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IManage.NRTDocument pDoc, [global::System.Runtime.InteropServices.In] bool bEcho);

    /// <summary>
    /// The VARIANT_BOOL result is mapped back to bool, with 0 read as false and any nonzero value
    /// as true.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(7)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern bool AreDocumentsCheckedout([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IManage.INRTDatabase pDatabase);

    /// <summary>
    /// Has the same argument shape as CreateLocalDocument but dispatches as DispId 8 instead of 6.
    /// A late-bound caller that swaps the two ids reaches the other method, and nothing reports the
    /// mismatch.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(8)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void UpdateDocumentProfile([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IManage.NRTDocument pDoc, [global::System.Runtime.InteropServices.In] bool bEcho);

}

//*****************************************************************************
//ICommand Interface
//Guid: 64EE6948-4F1E-11D2-A6E1-0060083A942D
//*****************************************************************************
//Wrapper Class for ICommand Interface
//Guid: 64EE6948-4F1E-11D2-A6E1-0060083A942D
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("64EE6948-4F1E-11D2-A6E1-0060083A942D")]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
public class PrintCmdClass : global::IMANEXTLib.ICommand, global::IMANEXTLib.PrintCmd, global::IMANEXTLib._ICommandEvents_Event, global::IMANEXTLib.ICommand2
{
    /// <summary>
    /// Command wrapper that keeps the _ICommandEvents source but does not list ICommandCPSink. It
    /// therefore declares no OnOK, OnCancel or OnInitDialog, and those cannot be called through
    /// this class.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(15)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Initialize([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IMANEXTLib.ContextItems Context);

    /// <summary>
    /// Takes the same dispatch ids as every other command wrapper, so replacing PrintCmdClass with
    /// another command in dispatch-based code needs no id changes.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(16)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Update();

    [global::System.Runtime.InteropServices.DispId(17)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Execute();
    /// <summary>
    /// Status is the last member here, so this wrapper exposes four members in all.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

}

//*****************************************************************************
//IProgressDlg Interface
//Guid: 31723AD0-2965-11D2-8BC8-00A0C970A730
//*****************************************************************************
//Wrapper Class for IProgressDlg Interface
//Guid: 31723AD0-2965-11D2-8BC8-00A0C970A730
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.Guid("31723AD0-2965-11D2-8BC8-00A0C970A730")]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
public class ProgressDlgClass : global::IMANEXTLib.IProgressDlg, global::IMANEXTLib.ProgressDlg
{
    /// <summary>
    /// The Clip property is declared as explicit set_Clip and get_Clip methods marked SpecialName.
    /// A C# property setter cannot take its value by reference, and this setter passes a VARIANT by
    /// ref. Both methods share DispId 2 as the put and get of one COM property.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(2)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public virtual extern void set_Clip([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object retval);

    /// <summary>
    /// Returns the clip value as a VARIANT converted to object. If it holds a 4-byte integer, it
    /// arrives as a boxed int, and casting through int to ProgressDlgClip maps 2 to nrRecycleClip.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(2)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.CompilerServices.SpecialName]
    public virtual extern object get_Clip();

    /// <summary>
    /// Create takes the parent window handle as an int, while Destroy takes nothing. The wrapper
    /// records nothing about whether Create has run, so pairing these calls is left to the caller
    /// and the COM object.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(8)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Create([global::System.Runtime.InteropServices.In] int ParentWnd);

    [global::System.Runtime.InteropServices.DispId(9)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Destroy();

    /// <summary>
    /// Unlike the Show of the dialog wrappers, this one's int argument is named Delay, not a parent
    /// window; the window handle goes to Create instead.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(10)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Show([global::System.Runtime.InteropServices.In] int Delay);

    /// <summary>
    /// Hide, like Destroy, Pause and Continue, takes no arguments and returns nothing, so only
    /// get_Clip reads state back through this wrapper.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(11)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Hide();

    [global::System.Runtime.InteropServices.DispId(12)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Pause();

    /// <summary>
    /// Continue has DispId 13, the highest in this class; the ids run 8 to 13 in declaration order
    /// after the shared id 2 of Clip.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(13)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Continue();

}

//*****************************************************************************
//ICommand Interface
//Guid: 5C65DA6C-9154-11D2-A6E6-0060083A942D
//*****************************************************************************
//Wrapper Class for ICommand Interface
//Guid: 5C65DA6C-9154-11D2-A6E6-0060083A942D
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("5C65DA6C-9154-11D2-A6E6-0060083A942D")]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
public class PropertiesCmdClass : global::IMANEXTLib.ICommand, global::IMANEXTLib.PropertiesCmd, global::IMANEXTLib._ICommandEvents_Event, global::IMANEXTLib.ICommand2, global::IMANEXTLib.ICommandCPSink
{
    /// <summary>
    /// Full command wrapper: Initialize, Update, Execute, Status, the three dialog callbacks and
    /// the _ICommandEvents source. It matches OperatorLookupCmdClass member for member, differing
    /// in its Guid and in its specific PropertiesCmd interface.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(15)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Initialize([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IMANEXTLib.ContextItems Context);

    /// <summary>
    /// A call here goes straight to the COM object, with no state held in this wrapper between
    /// Initialize and Update.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(16)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Update();

    [global::System.Runtime.InteropServices.DispId(17)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Execute();
    /// <summary>
    /// Status is a bare int, and no enum in this file constrains the values it carries.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

    /// <summary>
    /// As in the other full command wrappers, the callback argument is marshaled as IDispatch, and
    /// null passes across as a null pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

}

//*****************************************************************************
//ICommand Interface
//Guid: 5C65DA6E-9154-11D2-A6E6-0060083A942D
//*****************************************************************************
//Wrapper Class for ICommand Interface
//Guid: 5C65DA6E-9154-11D2-A6E6-0060083A942D
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.Guid("5C65DA6E-9154-11D2-A6E6-0060083A942D")]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
public class PurgeCmdClass : global::IMANEXTLib.ICommand, global::IMANEXTLib.PurgeCmd, global::IMANEXTLib._ICommandEvents_Event, global::IMANEXTLib.ICommand2, global::IMANEXTLib.ICommandCPSink
{
    /// <summary>
    /// Same shape as PropertiesCmdClass. The two Guids differ in a single hex digit, so any edit to
    /// one must be checked against the other, or new would create the other command.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(15)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Initialize([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IMANEXTLib.ContextItems Context);

    [global::System.Runtime.InteropServices.DispId(16)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Update();

    /// <summary>
    /// Execute returns nothing; failure surfaces only as a COMException built from the returned
    /// HRESULT.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(17)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Execute();
    [global::System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

    /// <summary>
    /// OnInitDialog ends this wrapper; like OnOK and OnCancel, it has no DispId, and its argument
    /// is converted to an IDispatch pointer.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

}

//*****************************************************************************
//ICommand Interface
//Guid: A91E7B69-A4C1-11D2-A6E8-0060083A942D
//*****************************************************************************
//Wrapper Class for ICommand Interface
//Guid: A91E7B69-A4C1-11D2-A6E8-0060083A942D
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.Guid("A91E7B69-A4C1-11D2-A6E8-0060083A942D")]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
public class QuickViewCmdClass : global::IMANEXTLib.ICommand, global::IMANEXTLib.QuickViewCmd, global::IMANEXTLib._ICommandEvents_Event, global::IMANEXTLib.ICommand2, global::IMANEXTLib.ICommandCPSink
{
    /// <summary>
    /// The fifth command wrapper in this file to list ICommandCPSink alongside the _ICommandEvents
    /// source. Its members and dispatch ids are identical to those of PropertiesCmdClass and
    /// PurgeCmdClass.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(15)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Initialize([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IMANEXTLib.ContextItems Context);

    [global::System.Runtime.InteropServices.DispId(16)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Update();

    [global::System.Runtime.InteropServices.DispId(17)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Execute();
    [global::System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

    /// <summary>
    /// OnOK's object argument is converted at each call, so passing a different object on a later
    /// call sends a different IDispatch pointer; the wrapper keeps none of them.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnOK([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnCancel([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void OnInitDialog([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pMyInterface);

}

//*****************************************************************************
//ICommand Interface
//Guid: C96AD43F-6268-11D3-80D9-00C04F610D7A
//*****************************************************************************
//Wrapper Class for ICommand Interface
//Guid: C96AD43F-6268-11D3-80D9-00C04F610D7A
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("C96AD43F-6268-11D3-80D9-00C04F610D7A")]
[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
public class RSDMSCmdClass : global::IMANEXTLib.ICommand, global::IMANEXTLib.RSDMSCmd, global::IMANEXTLib.ICommand2
{
    /// <summary>
    /// Minimal command wrapper. It lists no ComSourceInterfaces and does not implement
    /// _ICommandEvents_Event, so no .NET event handler can be attached through this class, and it
    /// has no dialog callbacks. Only Initialize, Update, Execute and Status remain.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(15)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Initialize([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::IMANEXTLib.ContextItems Context);

    [global::System.Runtime.InteropServices.DispId(16)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Update();

    /// <summary>
    /// Execute keeps DispId 17, the same as in the richer command wrappers, even though this class
    /// has fewer interfaces.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(17)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Execute();
    /// <summary>
    /// Both accessors are extern, so the property has no backing field, and every read or write is
    /// a separate COM round trip.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(5)]
    public virtual extern int Status { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set; }

}

}
