using System.Linq;
using System.Windows.Forms;
using IXDATOR;
using Xunit;

public class PlayGameTests
{
    static int presses;

    /// <summary>
    /// Clicks Game > Play game on the start league, pressing the form's button with the given
    /// text whenever the form waits for a call (going for it on fourth down), and checks that the
    /// user's game ended with a winner and was recorded; returns it, the presses counted.
    /// </summary>
    static Game PlayGame(string button)
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        // The user runs the away team of the week's last game instead of the first team.
        league.Teams.Single(t => !t.CPURun).CPURun = true;
        Game game = league.Schedule.Games.Last(g => g.WeekNumber == 1);
        game.AwayTeam.CPURun = false;
        var menu = (ToolStripMenuItem)new MainWindow().MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Game");
        presses = 0;
        using (var timer = new Timer { Interval = 1 })
        {
            timer.Tick += (s, e) =>
            {
                GameForm form = LeagueContext.GameForm;
                if (form != null && form.Visible && form.GetSelectedPlay() == null)
                {
                    presses++;
                    // On fourth down the user goes for it: the side's last play, against the punt return unit.
                    ListBox plays = form.Controls.OfType<ListBox>().Single();
                    if (plays.SelectedItem.ToString() == "Punt - Punt")
                    {
                        plays.SelectedIndex = plays.Items.Count - 1;
                    }
                    form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                    timer.Enabled = button == "Call play";
                }
            };
            timer.Start();
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Play game").PerformClick();
        }
        Assert.True(LeagueContext.GameForm.IsDisposed);
        Assert.True(game.Simmed && game.HomeScore != game.AwayScore);
        Team winner = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
        Team loser = winner == game.HomeTeam ? game.AwayTeam : game.HomeTeam;
        Assert.Equal(1, winner.Wins);
        Assert.Equal(1, loser.Losses);
        Assert.Equal(game.HomeScore, game.HomeTeam.SeasonStats.PointsFor);
        Assert.Equal(game.AwayScore, game.AwayTeam.SeasonStats.PointsFor);
        Assert.True(game.HomeTeam.Players.Concat(game.AwayTeam.Players).Sum(p => p.GameStats.Tackles) > 0);
        return game;
    }

    [Fact]
    public void CallingEveryPlayEndsTheUsersGameWithAWinner()
    {
        Game game = PlayGame("Call play");
        Assert.True(presses > 50);
        // The user kicks off with the kickoff unit the form lists first.
        Assert.Contains(game.GamePlayData, p => p.DisplayTeamID == game.AwayTeamID && p.PlayText.Any(l => l.Contains("kicks off")));
    }

    [Fact]
    public void StoppingAtTheFirstCallLetsTheComputerFinishTheGame()
    {
        PlayGame("Stop calling plays");
        Assert.Equal(1, presses);
    }
}
