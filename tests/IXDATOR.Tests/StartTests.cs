using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;
using Xunit;

public class StartTests
{
    // Mono's TrackVisitedState setter walks DataGridView.Rows without a null check, so the
    // constructor throws there before the column joins a grid; the colour rules are read without it.
    [Fact]
    public void LinkColumnKeepsOneColourAndTracksNoVisits()
    {
        var column = (LinkColorColumn)FormatterServices.GetUninitializedObject(typeof(LinkColorColumn));
        Assert.False(column.IsTrackingVisited());
        Assert.Equal(ColorTranslator.FromHtml(StringTable.esa(940270121)), column.GetDefaultLinkColor());
    }

    [Fact]
    public void PayloadEventArgsCarryWhatTheyWereGiven()
    {
        var source = new Payload();
        var args = new PayloadEventArgs(source, 42L, 7);
        Assert.Same(source, args.GetSource());
        Assert.Equal(42L, args.GetTicks());
        Assert.Equal(7, args.GetCode());
    }

    [Fact]
    public void MainWindowShowsAndClearsATeam()
    {
        var window = new MainWindow();
        LeagueContext.MainWindow = window;
        window.ShowTeam(5);
        Assert.Equal(5, window.ShownTeamId);
        LeagueContext.RefreshButton.PerformClick();
        window.ClearShownTeam();
        Assert.Equal(0, window.ShownTeamId);
    }
}
