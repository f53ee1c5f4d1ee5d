/*
 * Declares managed wrappers through which .NET code creates COM command and dialog objects and
 * calls them via the runtime's COM interop. Each ComImport class carries the object's CLSID in its
 * Guid attribute, so `new` on it makes the runtime create that COM object, and every extern member
 * forwards to the object instead of running managed code. The command classes share one shape:
 * Initialize takes a context, Update and Execute sit at dispatch IDs 16 and 17, Status at 5, and
 * most also take OnOK, OnCancel and OnInitDialog calls. The two dialog classes expose Show with a
 * parent window. The dispinterfaces and delegates at the end describe dialog events that managed
 * code can receive.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IMANEXTLib
{
	/// <summary>
	/// ClassInterfaceType.None stops the runtime from building a class interface of its own, so
	/// callers reach these members only through the listed interfaces. ComSourceInterfaces names
	/// _ICommandEvents as the outgoing event interface. Its string ends in two NUL characters
	/// because the attribute takes a NUL-separated list of interface names.
	/// </summary>
	[ComImport()]
	[Guid("978EAAD2-92E2-11D3-80D7-00C04F610E2C")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	public class SendDocUrlLinkCmdClass : ICommand, SendDocUrlLinkCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
	{
		/// <summary>
		/// Dispatch ID 15 has to match the interface's entry, or late-bound callers reach the wrong
		/// member. Context crosses as a plain COM interface pointer, and [In] marshals it only from
		/// caller to callee.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		/// <summary>
		/// There is no managed body: extern with InternalCall hands the call to the COM object, and
		/// a failing HRESULT from it surfaces as a managed exception.
		/// </summary>
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		/// <summary>
		/// Dispatch ID 17 follows Update's 16. These three IDs recur unchanged in every command
		/// class in this file, so a late-bound caller can use them across classes.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		/// <summary>
		/// Both accessors go straight to the COM object. A read after a set returns whatever the
		/// object holds, not a value cached on the managed side.
		/// </summary>
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		/// <summary>
		/// Unlike the methods above, this carries no DispId of its own. The argument crosses as an
		/// IDispatch pointer, so a managed object passed here is exposed to the COM side through
		/// late binding.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}
	/// <summary>
	/// Members and dispatch IDs match the document-link command. Only the CLSID and the specific
	/// command interface differ, so the runtime creates a different COM object behind the same call
	/// pattern.
	/// </summary>
	[ComImport()]
	[Guid("978EAAE4-92E2-11D3-80D7-00C04F610E2C")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SendFolderURLLinkCmdClass : ICommand, SendFolderURLLinkCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
	{
		/// <summary>
		/// Same contract as the other Initialize methods: a COM interface pointer, marshalled in
		/// only, at dispatch ID 15.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}
	/// <summary>
	/// The Guid attribute comes second here, but attribute order has no effect. The CLSID alone
	/// decides which COM object `new` creates.
	/// </summary>
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("F2833673-2410-41FC-A76C-EBFFA874F9D2")]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SendLinkCmdClass : ICommand, SendLinkCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
	{
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		/// <summary>
		/// Status is an int in both directions. Any value set is passed to the COM object as is,
		/// with no managed range check.
		/// </summary>
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}
	/// <summary>
	/// Same five interfaces as the other link commands, including ICommandCPSink, so it also takes
	/// the OnOK, OnCancel and OnInitDialog calls.
	/// </summary>
	[ComImport()]
	[Guid("50A7AD70-1C74-41AD-815F-18064773FC56")]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class ShowWebViewCmdClass : ICommand, ShowWebViewCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
	{
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}
	/// <summary>
	/// Creatable through FCanCreate like the others. Casting an instance to ICommand or ICommand2
	/// reaches the same COM object, not a copy.
	/// </summary>
	[ComImport()]
	[Guid("C985EC32-7A82-11D2-A6E4-0060083A942D")]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SubClassLookupCmdClass : ICommand, SubClassLookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
	{
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}
	/// <summary>
	/// Pairs by name with SynchronizeDlgClass below, but nothing in these declarations links the
	/// two. Each is created separately from its own CLSID.
	/// </summary>
	[ComImport()]
	[Guid("C86A9758-0499-11D3-AD2A-00C04F6803D0")]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class SynchronizeCmdClass : ICommand, SynchronizeCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
	{
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}
	/// <summary>
	/// Unlike the command classes, this one raises _ISynchronizeDlgEvents and implements INRTHelp.
	/// It has no Initialize, Update, Execute or Status.
	/// </summary>
	[ComImport()]
	[Guid("C86A9757-0499-11D3-AD2A-00C04F6803D0")]
	[ComSourceInterfaces("IMANEXTLib._ISynchronizeDlgEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SynchronizeDlgClass : ISynchronizeDlg, SynchronizeDlg, _ISynchronizeDlgEvents_Event, INRTHelp
	{
		/// <summary>
		/// ParentWindow is declared as a 32-bit int, not IntPtr, so a caller holding a window
		/// handle must convert it to int before calling.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Show([In] int ParentWindow);
	}
	/// <summary>
	/// Follows the shared command shape. Initialize, Update and Execute keep dispatch IDs 15 to 17
	/// and Status keeps 5.
	/// </summary>
	[ComImport()]
	[Guid("C985EC34-7A82-11D2-A6E4-0060083A942D")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class TypeLookupCmdClass : ICommand, TypeLookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
	{
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}
	/// <summary>
	/// This class does not implement ICommandCPSink and declares no OnOK, OnCancel or OnInitDialog.
	/// Code that casts an instance to that sink interface fails here, while it works for most other
	/// command classes in this file.
	/// </summary>
	[ComImport()]
	[Guid("CB019562-4D9C-11D2-A6E0-0060083A942D")]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class UnlockCmdClass : ICommand, UnlockCmd, _ICommandEvents_Event, ICommand2
	{
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		/// <summary>
		/// With only four members, Status is the last entry, and its accessors again forward to the
		/// COM object.
		/// </summary>
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
	/// <summary>
	/// Implements ICommandCPSink, so unlike UnlockCmdClass it accepts the three dialog callbacks
	/// declared below.
	/// </summary>
	[ComImport()]
	[Guid("1CB4BA40-53EE-11D2-A6E2-0060083A942D")]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class UserSelectionCmdClass : ICommand, UserSelectionCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
	{
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		/// <summary>
		/// Same IDispatch marshalling as every other OnOK here. A null argument is passed to the
		/// COM side as a null pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}
	/// <summary>
	/// Pairs by name with UsrGrpSecurityDlgClass below, yet the two are separate COM objects with
	/// separate CLSIDs.
	/// </summary>
	[ComImport()]
	[Guid("5AECD6FC-7FE5-11D2-A6E4-0060083A942D")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class UsrGrpSecurityCmdClass : ICommand, UsrGrpSecurityCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
	{
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}
	/// <summary>
	/// Raises _IUsrGrpSecurityDlgEvents and adds four data properties to the Show method that
	/// SynchronizeDlgClass also has.
	/// </summary>
	[ComImport()]
	[Guid("5AECD6FA-7FE5-11D2-A6E4-0060083A942D")]
	[ComSourceInterfaces("IMANEXTLib._IUsrGrpSecurityDlgEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class UsrGrpSecurityDlgClass : IUsrGrpSecurityDlg, UsrGrpSecurityDlg, _IUsrGrpSecurityDlgEvents_Event, INRTHelp
	{
		/// <summary>
		/// Dispatch ID 1 comes first here, and the four properties below take IDs 2 to 5.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Show([In] int ParentWindow);
		/// <summary>
		/// The property is write-only: with no getter, values cannot be read back through this
		/// wrapper. UnmanagedType.Struct marshals the object as a VARIANT, so a managed string
		/// array, for example, crosses as a VARIANT wrapping a SAFEARRAY.
		/// </summary>
		[DispId(2)]
		public virtual extern object UserNameArray { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
		/// <summary>
		/// Takes dispatch ID 3 and the same VARIANT marshalling as UserNameArray, and is likewise
		/// write-only.
		/// </summary>
		[DispId(3)]
		public virtual extern object UserAccessRightsArray { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
		/// <summary>
		/// Takes dispatch ID 4. The group arrays use the same VARIANT marshalling as the user
		/// arrays above.
		/// </summary>
		[DispId(4)]
		public virtual extern object GroupNameArray { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
		/// <summary>
		/// Takes dispatch ID 5, the last in the sequence after Show's 1. Changing any of these IDs
		/// breaks callers that bind by ID.
		/// </summary>
		[DispId(5)]
		public virtual extern object GroupAccessRightsArray { [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
	}
	/// <summary>
	/// The Guid attribute appears third here, which makes no difference. Members and dispatch IDs
	/// match the other command classes.
	/// </summary>
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5AECD700-7FE5-11D2-A6E4-0060083A942D")]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class VersionsCmdClass : ICommand, VersionsCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
	{
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}
	/// <summary>
	/// Like UnlockCmdClass, this lacks ICommandCPSink and the three dialog callbacks, so it offers
	/// only Initialize, Update, Execute and Status.
	/// </summary>
	[ComImport()]
	[Guid("7B41CDBA-4F1F-11D2-A6E1-0060083A942D")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IMANEXTLib._ICommandEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ViewCmdClass : ICommand, ViewCmd, _ICommandEvents_Event, ICommand2
	{
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ContextItems Context);

		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update();

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Execute();
		[DispId(5)]
		public virtual extern int Status { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
	/// <summary>
	/// InterfaceIsIDispatch makes this a dispatch-only interface. A sink is called through
	/// IDispatch::Invoke with IDs 1, 2 and 3, so those IDs, not the order of declaration, decide
	/// which method runs.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	[Guid("714A4B92-1849-11D3-AD2D-00C04F6803D0")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _ICheckedoutInfoDlgEvents
	{
		/// <summary>
		/// Dispatch ID 1 routes to OnOK. The argument is an IDispatch pointer, handed to the sink
		/// as an object.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		/// <summary>
		/// Dispatch ID 2 routes to OnCancel, with the same single IDispatch argument as OnOK.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		/// <summary>
		/// Dispatch ID 3 routes to OnInitDialog. All three sink methods take the same one argument.
		/// </summary>
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}

	/// <summary>
	/// Has the same single IDispatch-marshalled parameter as the sink's OnCancel, so a handler of
	/// this type can take the argument unchanged. ComVisible(false) keeps the delegate out of what
	/// is exposed to COM.
	/// </summary>
	[ComVisible(false)]
	public delegate void _ICheckedoutInfoDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

	/// <summary>
	/// Matches OnInitDialog's signature in the same way and is likewise hidden from COM.
	/// </summary>
	[ComVisible(false)]
	public delegate void _ICheckedoutInfoDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

	/// <summary>
	/// Matches OnOK's signature. Like the other two delegates, it returns void, so a handler cannot
	/// send a result back to the sender.
	/// </summary>
	[ComVisible(false)]
	public delegate void _ICheckedoutInfoDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	/// <summary>
	/// Has the same three dispatch IDs and signatures as _ICheckedoutInfoDlgEvents but its own IID,
	/// so a sink built for one interface is not accepted for the other.
	/// </summary>
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("740C51BF-4837-11D2-A6DD-0060083A942D")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _ICheckinDlgEvents
	{
		/// <summary>
		/// Dispatch ID 1 again routes to OnOK. The IDs are unique only within this interface, not
		/// across the file.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
	}

	/// <summary>
	/// Mirrors the sink's OnCancel with one IDispatch-marshalled object argument and is hidden from
	/// COM by ComVisible(false).
	/// </summary>
	[ComVisible(false)]
	public delegate void _ICheckinDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

	[ComVisible(false)]
	public delegate void _ICheckinDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

	/// <summary>
	/// Pairs with the OnOK method at dispatch ID 1 above, with the same parameter type and
	/// marshalling.
	/// </summary>
	[ComVisible(false)]
	public delegate void _ICheckinDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
}
