// What only this build (018) of TelriVio has: the display manager's delegates, moved here from TelriVio.cs, Delegates.cs and
// Delegates.Native.cs so that the one TelriVio assembly (017_TelriVio/TelriVio.csproj) compiles them beside 017's classes.
namespace TelriVio
{
    using System.Runtime.InteropServices;

    public delegate void DisplayChanged(string display, string[] visibleApps, string[] visibleFrames );
    public delegate void DisplayConfigurationChanged(string displayConfig);
    /// <summary>
    /// One-byte bool marshalling matches a native C++ bool.
    /// </summary>
    public delegate void OnMirrorModeChangedDelegateNative([MarshalAs(UnmanagedType.U1)] bool mode);
    public delegate void MirrorModeChanged([MarshalAs(UnmanagedType.U1)] bool bMirrorMode);
    public unsafe delegate void OnDisplayChangedDelegateNative(QString* szDisplay, QStringList* szVisibleApps, QStringList* szVisibleFrames);
    public unsafe delegate void OnDisplayConfigurationChangedDelegateNative(QString* szDisplayConfig);
}
