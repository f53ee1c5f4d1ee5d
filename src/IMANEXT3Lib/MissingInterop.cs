// Types that the coclasses and event providers of IMANEXT3Lib use and that the tree does not declare.
// The source interfaces carry the IIDs their providers look up; the other IIDs are new (UUID v5 of "urn:veltetix:interop:" + full type name).
namespace IMANEXT3Lib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A dispinterface: COM fires these events through IDispatch::Invoke with DispIds 1 to 4, so
    /// sinks are matched by DispId, and those numbers must stay as they are, while method order and
    /// names don't count.
    /// </summary>
    [ComImport, Guid("31679F04-3EBD-11D2-A6DD-0060083A942D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _ICommandEvents
    {
        [DispId(1)] void PreOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [DispId(2)] void PostOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [DispId(3)] void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        /// <summary>
        /// The same four names appear on IMANEXT2Lib.ICommandEventSink, but that one is
        /// IUnknown-based and reached by slot, so a sink for one isn't a sink for the other.
        /// </summary>
        [DispId(4)] void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    /// <summary>
    /// One delegate per event with the same parameter as the matching interface method, so a
    /// handler fits straight into the sink helper's field.
    /// </summary>
    [ComVisible(false)] public delegate void _ICommandEvents_PreOnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)] public delegate void _ICommandEvents_PostOnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)] public delegate void _ICommandEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)] public delegate void _ICommandEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

    /// <summary>
    /// ComEventInterface links this event interface to _ICommandEvents and to the provider class
    /// that implements adding and removing its handlers.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_ICommandEvents), typeof(_ICommandEvents_EventProvider))] public interface _ICommandEvents_Event { }

    /// <summary>
    /// The object handed to COM as the event sink; with no class interface, COM sees only
    /// _ICommandEvents on it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICommandEvents_SinkHelper : _ICommandEvents
    {
        /// <summary>
        /// A null delegate field means no handler, and the matching method then returns at once.
        /// </summary>
        public _ICommandEvents_PreOnOKEventHandler m_PreOnOKDelegate;
        public _ICommandEvents_PostOnOKEventHandler m_PostOnOKDelegate;
        public _ICommandEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _ICommandEvents_OnInitDialogEventHandler m_OnInitDialogDelegate;
        /// <summary>
        /// m_dwCookie is neither read nor set in this class; it is storage for whoever connects the
        /// sink.
        /// </summary>
        public int m_dwCookie;

        public void PreOnOK(object pMyInterface) { if (m_PreOnOKDelegate != null) m_PreOnOKDelegate(pMyInterface); }
        public void PostOnOK(object pMyInterface) { if (m_PostOnOKDelegate != null) m_PostOnOKDelegate(pMyInterface); }
        public void OnCancel(object pMyInterface) { if (m_OnCancelDelegate != null) m_OnCancelDelegate(pMyInterface); }
        public void OnInitDialog(object pMyInterface) { if (m_OnInitDialogDelegate != null) m_OnInitDialogDelegate(pMyInterface); }

        /// <summary>
        /// Internal, so only this assembly creates these sinks.
        /// </summary>
        internal _ICommandEvents_SinkHelper() { }
    }

    /// <summary>
    /// Dialog events at DispIds 1 to 4; OnChange alone takes a second argument naming the changed
    /// attribute.
    /// </summary>
    [ComImport, Guid("FAB05274-EC51-11D2-AD32-00C04F6803D0"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IDialogEvents
    {
        [DispId(1)] void OnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [DispId(2)] void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [DispId(3)] void OnInitDialog([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        /// <summary>
        /// field is an IManage.AttributeID enum, marshaled as its integer value.
        /// </summary>
        [DispId(4)] void OnChange([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);
    }

    [ComVisible(false)] public delegate void _IDialogEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)] public delegate void _IDialogEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)] public delegate void _IDialogEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    /// <summary>
    /// Matches OnChange's two parameters, so a handler receives both the object and the attribute.
    /// </summary>
    [ComVisible(false)] public delegate void _IDialogEvents_OnChangeEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);

    [ComVisible(false), ComEventInterface(typeof(_IDialogEvents), typeof(_IDialogEvents_EventProvider))] public interface _IDialogEvents_Event { }

    /// <summary>
    /// Forwards each of the four dialog events to its delegate when one is set, and otherwise does
    /// nothing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IDialogEvents_SinkHelper : _IDialogEvents
    {
        public _IDialogEvents_OnOKEventHandler m_OnOKDelegate;
        public _IDialogEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _IDialogEvents_OnInitDialogEventHandler m_OnInitDialogDelegate;
        public _IDialogEvents_OnChangeEventHandler m_OnChangeDelegate;
        public int m_dwCookie;

        public void OnOK(object pMyInterface) { if (m_OnOKDelegate != null) m_OnOKDelegate(pMyInterface); }
        public void OnCancel(object pMyInterface) { if (m_OnCancelDelegate != null) m_OnCancelDelegate(pMyInterface); }
        public void OnInitDialog(object pMyInterface) { if (m_OnInitDialogDelegate != null) m_OnInitDialogDelegate(pMyInterface); }
        public void OnChange(object pMyInterface, IManage.AttributeID field) { if (m_OnChangeDelegate != null) m_OnChangeDelegate(pMyInterface, field); }

        internal _IDialogEvents_SinkHelper() { }
    }

    /// <summary>
    /// The first three DispIds mirror _ICommandEvents, but DispId 4 is DocumentBeforeOpen where
    /// _ICommandEvents has OnInitDialog, so a handler bound by DispId 4 gets a different event on
    /// each.
    /// </summary>
    [ComImport, Guid("889BC754-7EB0-46D0-B220-ADF932E2F746"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _INewOpenCommandEvents
    {
        [DispId(1)] void PreOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [DispId(2)] void PostOnOK([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [DispId(3)] void OnCancel([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
        [DispId(4)] void DocumentBeforeOpen([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    }

    [ComVisible(false)] public delegate void _INewOpenCommandEvents_PreOnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)] public delegate void _INewOpenCommandEvents_PostOnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)] public delegate void _INewOpenCommandEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
    [ComVisible(false)] public delegate void _INewOpenCommandEvents_DocumentBeforeOpenEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

    /// <summary>
    /// Pairs the open-command events with their provider the same way as the command events above.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_INewOpenCommandEvents), typeof(_INewOpenCommandEvents_EventProvider))] public interface _INewOpenCommandEvents_Event { }

    /// <summary>
    /// Same forwarding scheme, with DocumentBeforeOpen in place of OnInitDialog.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _INewOpenCommandEvents_SinkHelper : _INewOpenCommandEvents
    {
        public _INewOpenCommandEvents_PreOnOKEventHandler m_PreOnOKDelegate;
        public _INewOpenCommandEvents_PostOnOKEventHandler m_PostOnOKDelegate;
        public _INewOpenCommandEvents_OnCancelEventHandler m_OnCancelDelegate;
        public _INewOpenCommandEvents_DocumentBeforeOpenEventHandler m_DocumentBeforeOpenDelegate;
        public int m_dwCookie;

        public void PreOnOK(object pMyInterface) { if (m_PreOnOKDelegate != null) m_PreOnOKDelegate(pMyInterface); }
        public void PostOnOK(object pMyInterface) { if (m_PostOnOKDelegate != null) m_PostOnOKDelegate(pMyInterface); }
        public void OnCancel(object pMyInterface) { if (m_OnCancelDelegate != null) m_OnCancelDelegate(pMyInterface); }
        public void DocumentBeforeOpen(object pMyInterface) { if (m_DocumentBeforeOpenDelegate != null) m_DocumentBeforeOpenDelegate(pMyInterface); }

        internal _INewOpenCommandEvents_SinkHelper() { }
    }

    /// <summary>
    /// NewOpenCmd draws its events from _INewOpenCommandEvents and has no ICommandCPSink, while
    /// NonIntegratedCheckInCmd uses the ordinary command events and adds ICommandCPSink.
    /// </summary>
    [ComImport, Guid("F1B719E1-B785-5BFD-9FE3-F415BD87737A"), CoClass(typeof(NewOpenCmdClass))] public interface NewOpenCmd : IMANEXTLib.ICommand, _INewOpenCommandEvents_Event, IMANEXTLib.ICommand2 { }
    [ComImport, Guid("8428F247-A76F-5147-888F-F621301FEBAB"), CoClass(typeof(NonIntegratedCheckInCmdClass))] public interface NonIntegratedCheckInCmd : IMANEXTLib.ICommand, _ICommandEvents_Event, IMANEXTLib.ICommand2, IMANEXTLib.ICommandCPSink { }
}
