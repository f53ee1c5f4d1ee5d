namespace VelteTix.Core.Worksite.Commands
{
/// <summary>
/// This class encapsulates settings related to the show browser dialog commands.
/// </summary>
public class ShowBrowserDialogCmdSettings : IShowBrowserDialogCmdSettings
  {
    /// <summary>
    /// The handle is stored as an int rather than an IntPtr.
    /// </summary>
    private int _windowHandle;
    private string _dialogTitle;
    private string _defaultLocation;
    /// <summary>
    /// Defaults to false, so only single selection is allowed unless this is set.
    /// </summary>
    private bool _multiFileSelection;

    /// <summary>
    /// Gets or sets the window handle for the host window.
    /// </summary>
    public int WindowHandle
    {
      get { return _windowHandle; }
      set { _windowHandle = value; }
    }

    /// <summary>
    /// Gets or sets the dialog title.
    /// </summary>
    public string DialogTitle
    {
      get { return _dialogTitle; }
      set { _dialogTitle = value; }
    }

    /// <summary>
    /// Gets or sets the default location for the open dialog.
    /// </summary>
    public string DefaultLocation
    {
      get { return _defaultLocation; }
      set { _defaultLocation = value; }
    }

    /// <summary>
    /// Indicates whether or not multiple file selections are allowed.
    /// </summary>
    public bool MultiFileSelection
    {
      get { return _multiFileSelection; }
      set { _multiFileSelection = value;  }
    }
  }
}
