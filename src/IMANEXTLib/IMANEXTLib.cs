/*
 * Declares managed wrappers for COM classes, and no member has a managed body. Constructing a
 * class with new asks COM to create the object registered under that class's Guid, and the runtime
 * routes each extern call to that object. Eight command classes share one shape: Initialize takes
 * a ContextItems interface, Update and Execute take nothing, Status is an int property, and OnOK,
 * OnCancel and OnInitDialog take an IDispatch argument. Each of those eight also sources
 * _ICommandEvents. AppModeCmdClass keeps only the first four members, CancelableClass has Start
 * and End, and the two dialog classes each have Show.
 */
#pragma warning disable 1591

namespace IMANEXTLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The AddEmailToContactsCmdClass coclass exposes the following interfaces:
    /// - AddEmailToContactsCmd
    /// - _ICommandEvents
    /// - ICommand
    /// - ICommand2
    /// - ICommandCPSink
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1D346DD3-54A5-11D7-BBE7-00C04F610D7A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class AddEmailToContactsCmdClass : ICommand, AddEmailToContactsCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        
        /// <summary>
        /// Initialize marshals its ContextItems argument as a plain COM interface pointer in one
        /// direction only, so the object gets a reference to the caller's object and nothing is
        /// copied back. A null reference arrives as a null pointer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        /// <summary>
        /// Each method here returns void. The interop layer turns a failing HRESULT from the COM
        /// object into a thrown exception, so callers see failures as exceptions rather than as
        /// return codes.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        /// <summary>
        /// DispIds 15, 16 and 17 on Initialize, Update and Execute, and 5 on Status, identify these
        /// members to late-bound IDispatch callers. They must match the ids the registered object
        /// uses, so they cannot be freely renumbered.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        /// <summary>
        /// Status has no body, so the InternalCall attribute sits on each accessor. Both reading
        /// and writing go to the COM object, and no value is held on the managed side. What
        /// particular int values mean is decided by that object.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// OnOK, OnCancel and OnInitDialog each take one argument marshaled as an IDispatch
        /// pointer. A managed object passed here therefore has to be reachable through IDispatch,
        /// such as a COM-visible class.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    
    /// <summary>
    /// The AddToFolderCmdClass coclass exposes the following interfaces:
    /// - AddToFolderCmd
    /// - _ICommandEvents
    /// - ICommand
    /// - ICommand2
    /// - ICommandCPSink
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("930A18D5-575D-4F07-A70D-4951E694EE40")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class AddToFolderCmdClass : ICommand, AddToFolderCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        
        /// <summary>
        /// Same members, DispIds and marshaling as AddEmailToContactsCmdClass; only the Guid
        /// differs, and it decides which registered COM class new creates.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        [DispIdAttribute(5)]
        public virtual extern int Status { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// OnOK, OnCancel and OnInitDialog carry no DispIdAttribute in this class, unlike
        /// Initialize, Update and Execute, so these declarations fix no ids for them.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    
    /// <summary>
    /// The AppLookupCmdClass coclass exposes the following interfaces:
    /// - AppLookupCmd
    /// - _ICommandEvents
    /// - ICommand
    /// - ICommand2
    /// - ICommandCPSink
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AE1BD8E1-24E2-11D3-8163-00C04F81E113")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class AppLookupCmdClass : ICommand, AppLookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        
        /// <summary>
        /// AppLookupCmdClass implements _ICommandEvents_Event, so casting an instance to that
        /// interface lets managed handlers be attached. The runtime hooks them up through the
        /// object's connection point for _ICommandEvents, the interface named in
        /// ComSourceInterfaces.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        /// <summary>
        /// Update has DispId 16 and, like Execute, neither takes nor returns data, so nothing comes
        /// back to the caller except a thrown exception on failure.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        [DispIdAttribute(5)]
        public virtual extern int Status { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Event handlers and these three callbacks are separate paths: events flow from the object
        /// out to managed handlers, while OnOK, OnCancel and OnInitDialog are calls made into the
        /// object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    
    /// <summary>
    /// The AppModeCmdClass coclass exposes the following interfaces:
    /// - AppModeCmd
    /// - ICommand
    /// - ICommand2
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("EF76573D-EE0B-11D3-AAAF-00C04F6803D1")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class AppModeCmdClass : ICommand, AppModeCmd, ICommand2
    {
        
        /// <summary>
        /// AppModeCmdClass implements only ICommand, AppModeCmd and ICommand2. It has Initialize,
        /// Update, Execute and Status but no OnOK, OnCancel or OnInitDialog, and with no
        /// ComSourceInterfaces it offers no events to subscribe to.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        /// <summary>
        /// Execute keeps DispId 17 here, the same id declared on Execute in every command class in
        /// this file.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        /// <summary>
        /// Status is read and written through the COM object as in the other command classes. With
        /// ClassInterfaceType.None, COM reaches it through the implemented interfaces, not through
        /// a generated class interface.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }
    }
    
    /// <summary>
    /// The AttachDocCmdClass coclass exposes the following interfaces:
    /// - AttachDocCmd
    /// - _ICommandEvents
    /// - ICommand
    /// - ICommand2
    /// - ICommandCPSink
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3BE31C58-7293-11D3-AA2B-00C04F6803D1")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class AttachDocCmdClass : ICommand, AttachDocCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        
        /// <summary>
        /// As in the other command classes, the In attribute on Context only limits the marshaling
        /// direction. The object still receives a live reference to the same COM object the caller
        /// passed.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        [DispIdAttribute(5)]
        public virtual extern int Status { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// If a callback's argument is null, it crosses to the object as a null IDispatch pointer.
        /// What the object does with that is not decided in this declaration.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    
    /// <summary>
    /// The AuthorLookupCmdClass coclass exposes the following interfaces:
    /// - AuthorLookupCmd
    /// - _ICommandEvents
    /// - ICommand
    /// - ICommand2
    /// - ICommandCPSink
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C985EC2A-7A82-11D2-A6E4-0060083A942D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class AuthorLookupCmdClass : ICommand, AuthorLookupCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        
        /// <summary>
        /// AuthorLookupCmdClass differs from AddEmailToContactsCmdClass only in its Guid. Swapping
        /// one for the other changes which registered COM object is created and nothing else on the
        /// managed side.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        /// <summary>
        /// Status holds no managed copy, so each read is a separate call to the COM object, and
        /// repeated reads in a loop pay that cost every time.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    
    /// <summary>
    /// The BrowseFoldersCmdClass coclass exposes the following interfaces:
    /// - BrowseFoldersCmd
    /// - _ICommandEvents
    /// - ICommand
    /// - ICommand2
    /// - ICommandCPSink
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("53C371BC-88ED-11D4-8105-00C04F610E2C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class BrowseFoldersCmdClass : ICommand, BrowseFoldersCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        
        /// <summary>
        /// BrowseFoldersCmdClass follows the same Guid-selected creation path as the other command
        /// classes. TypeLibTypeFlags.FCanCreate marks it as creatable in its type library.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        [DispIdAttribute(5)]
        public virtual extern int Status { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        /// <summary>
        /// Like every callback in this file, OnInitDialog takes its IDispatch argument as a single
        /// pointer passed by value, not by ref, so no other reference is handed back to the caller.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// The CancelableClass coclass exposes the following interfaces:
    /// - Cancelable
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("99C7044C-CE1F-11D5-8185-00C04F610E2C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CancelableClass : ICancelable, Cancelable
    {
        
        /// <summary>
        /// Start and End, with DispIds 1 and 2, are the only members of CancelableClass. It
        /// implements ICancelable and Cancelable but lists no event source, so unlike the command
        /// classes it raises nothing to managed handlers.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        public virtual extern void Start();
        
        /// <summary>
        /// End takes a single bool, passed in only, and returns nothing. Start takes nothing at
        /// all, so any link between a Start and its End is kept, if at all, inside the COM object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        public virtual extern void End([In()] bool Succeeded);
    }
    
    /// <summary>
    /// The CheckedoutInfoCmdClass coclass exposes the following interfaces:
    /// - CheckedoutInfoCmd
    /// - _ICommandEvents
    /// - ICommand
    /// - ICommand2
    /// - ICommandCPSink
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("714A4B94-1849-11D3-AD2D-00C04F6803D0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CheckedoutInfoCmdClass : ICommand, CheckedoutInfoCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        
        /// <summary>
        /// CheckedoutInfoCmdClass and CheckedoutInfoDlgClass below are separate COM classes with
        /// different Guids and members: this one has the full command set, the other only Show.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        [DispIdAttribute(5)]
        public virtual extern int Status { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The IDispatch argument is a reference to the caller's own object, so the COM side can
        /// call back into it while OnOK runs.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    
    /// <summary>
    /// The CheckedoutInfoDlgClass coclass exposes the following interfaces:
    /// - CheckedoutInfoDlg
    /// - _ICheckedoutInfoDlgEvents
    /// - INRTHelp
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("714A4B93-1849-11D3-AD2D-00C04F6803D0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICheckedoutInfoDlgEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CheckedoutInfoDlgClass : ICheckedoutInfoDlg, CheckedoutInfoDlg, _ICheckedoutInfoDlgEvents_Event, INRTHelp
    {
        
        /// <summary>
        /// Show, with DispId 1, is the only member declared on CheckedoutInfoDlgClass, and
        /// ParentWindow travels as a 32-bit int, in only. Events from this class come through
        /// _ICheckedoutInfoDlgEvents, not _ICommandEvents.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        public virtual extern void Show([In()] int ParentWindow);
    }
    
    /// <summary>
    /// The CheckinCmdClass coclass exposes the following interfaces:
    /// - CheckinCmd
    /// - _ICommandEvents
    /// - ICommand
    /// - ICommand2
    /// - ICommandCPSink
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("740C51C0-4837-11D2-A6DD-0060083A942D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICommandEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CheckinCmdClass : ICommand, CheckinCmd, _ICommandEvents_Event, ICommand2, ICommandCPSink
    {
        
        /// <summary>
        /// CheckinCmdClass has the same seven members as the other command classes with callbacks.
        /// As with all of them, creating it with new throws if its Guid is not registered on the
        /// machine.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] ContextItems Context);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(16)]
        public virtual extern void Update();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        public virtual extern void Execute();
        /// <summary>
        /// Setting Status is one interop call to the COM object; any check on the value happens
        /// there, not in this declaration.
        /// </summary>
        [DispIdAttribute(5)]
        public virtual extern int Status { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }
    
    /// <summary>
    /// The CheckinDlgClass coclass exposes the following interfaces:
    /// - _ICheckinDlgEvents
    /// - CheckinDlg
    /// - INRTHelp
    /// - ICheckinDlgSaveAsFormat
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("740C51BE-4837-11D2-A6DD-0060083A942D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IMANEXTLib._ICheckinDlgEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CheckinDlgClass : ICheckinDlg, CheckinDlg, _ICheckinDlgEvents_Event, INRTHelp, ICheckinDlgSaveAsFormat
    {

        
        /// <summary>
        /// CheckinDlgClass mirrors CheckedoutInfoDlgClass, with Show at DispId 1 taking an int
        /// ParentWindow passed in only. Its events come from _ICheckinDlgEvents, and it also
        /// implements ICheckinDlgSaveAsFormat.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(1)]
        public virtual extern void Show([In()] int ParentWindow);
    }
}
#pragma warning restore 1591
