using System.Windows.Forms;

/// <summary>
/// The running program's state.
/// </summary>
public static partial class LeagueContext
{
    /// <summary>The main window.</summary>
    public static MainWindow MainWindow;

    /// <summary>The main window's refresh button (may be null).</summary>
    public static Button RefreshButton;
}
