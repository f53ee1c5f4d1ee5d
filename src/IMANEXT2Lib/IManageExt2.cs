/*
 * Declares managed delegate types whose signatures match the callbacks of the dispatch event
 * interfaces declared alongside, so that those callbacks can be handled as .NET events. Each
 * delegate receives the calling dialog or command as an IDispatch-marshaled object. The change
 * callbacks also receive the IManage.AttributeID of the field that changed. ComVisible(false)
 * keeps these delegate types out of what COM clients see, so they exist only for managed code.
 */
using System.Runtime.InteropServices;
namespace IMANEXT2Lib
{
    /// <summary>
    /// MarshalAs(UnmanagedType.IDispatch) makes the argument arrive as an IDispatch pointer wrapped
    /// in a runtime callable wrapper, so a handler reaches its members by casting it to the
    /// expected interface or through late binding.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICommandEvents_PreOnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);


    /// <summary>
    /// Has the same signature as the PreOnOK handler above, so the two delegates differ only in the
    /// event each one is bound to.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICommandEvents_PostOnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);


    [ComVisible(false)]
    public delegate void _IDbSelectionDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

    [ComVisible(false)]
    public delegate void _IDbSelectionDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);


    [ComVisible(false)]
    public delegate void _IDbSelectionDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

    [ComVisible(false)]
    public delegate void _IDialogEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

    [ComVisible(false)]
    public delegate void _IDialogEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

    [ComVisible(false)]
    public delegate void _IDialogEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

    /// <summary>
    /// Unlike the other dialog handlers, this one takes a second argument naming the field whose
    /// value changed, matching _IDialogEvents.OnChange, which has DispId 4.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDialogEvents_OnChangeEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);


    [ComVisible(false)]
    public delegate void _INewProfileDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);


    [ComVisible(false)]
    public delegate void _INewProfileDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);


    [ComVisible(false)]
    public delegate void _INewProfileDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);


    [ComVisible(false)]
    public delegate void _INewProfileDlgEvents_OnChangeEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface, IManage.AttributeID field);


    /// <summary>
    /// Matches _INewProfileDlgEvents.PostOnInitDialog, which has DispId 5, the only
    /// post-initialization callback in that interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _INewProfileDlgEvents_PostOnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);


    [ComVisible(false)]
    public delegate void _IPortableDbSelDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

    [ComVisible(false)]
    public delegate void _IPortableDbSelDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);


    [ComVisible(false)]
    public delegate void _IPortableDbSelDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

    [ComVisible(false)]
    public delegate void _IServerSelectionDlgEvents_OnOKEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

    [ComVisible(false)]
    public delegate void _IServerSelectionDlgEvents_OnCancelEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);

    [ComVisible(false)]
    public delegate void _IServerSelectionDlgEvents_OnInitDialogEventHandler([MarshalAs(UnmanagedType.IDispatch)] object pMyInterface);
}
