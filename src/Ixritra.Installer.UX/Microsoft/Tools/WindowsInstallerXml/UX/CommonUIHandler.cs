namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    using System.Management;
    using System.Windows;
    using System.Windows.Interop;
    using System.Windows.Markup;
    using System.Windows.Shell;
    using System.Windows.Threading;
    using Ixritra.Installer;

    /// <summary>
    /// Installation state.
    /// </summary>
    public enum InstallationState
    {
        /// <summary>
        /// We do not know what the state of this product is yet.
        /// </summary>
        Initializing,

        /// <summary>
        /// This product is not installed.
        /// </summary>
        DetectedAbsent,

        /// <summary>
        /// This product is currently installed.
        /// </summary>
        DetectedPresent,

        /// <summary>
        /// A newer version of this product is currently installed.
        /// </summary>
        DetectedNewer,

        /// <summary>
        /// This product is being applied.
        /// </summary>
        Applying,

        /// <summary>
        /// This product has been installed.
        /// </summary>
        Applied,

        /// <summary>
        /// A failure occurred while trying to install/uninstall this product.
        /// </summary>
        Failed,
    }

    /// <summary>
    /// Same as Win32 Error values.
    /// </summary>
    public enum Error : int
    {
        /// <summary>
        /// The operation was canceled by the user.
        /// </summary>
        UserCancelled = 1223,
    }

    /// <summary>
    /// Extension types
    /// </summary>
    public enum ExtensionType : int
    {
        /// <summary>
        /// The viewer extension.
        /// </summary>
        Viewer = 0,

        /// <summary>
        /// The educational extension.
        /// </summary>
        Educational = 1,

        /// <summary>
        /// The special extension.
        /// </summary>
        Special = 2,

        /// <summary>
        /// Not defined.
        /// </summary>
        None = 3,
    }


    /// <summary>
    /// Changes the progress state of a taskbar item.
    /// </summary>
    /// <param name="title">The Title of the Taskbar Item for which the State should apply.</param>
    /// <param name="state">The new State of the Taskbar Item.</param>
    public delegate void ChangeTaskBarState(string title, TaskbarItemProgressState state);

    /// <summary>
    /// Check on Apllications that have open file locks on the files we need to ovewrite.
    /// </summary>
    public delegate void CheckForOpenApplicationsAndFileLocks();
}
