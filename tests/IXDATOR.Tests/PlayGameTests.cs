using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IXDATOR;
using Xunit;

public class PlayGameTests
{
    static int presses;
    static int playedByMenuMidGame;
    static List<string> kickoffLists;

    /// <summary>
    /// Clicks Game > Play game on the start league, pressing the form's button with the given
    /// text whenever the form waits for a call (going for it on fourth down, and calling a kickoff's
    /// last listed play), and checks that the user's game ended with a winner and was recorded and
    /// that the Game menu's items started nothing while the form waited; returns it, the presses
    /// and the kickoff requests' lists recorded.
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
        kickoffLists = new List<string>();
        using (var timer = new Timer { Interval = 1 })
        {
            timer.Tick += (s, e) =>
            {
                GameForm form = LeagueContext.GameForm;
                if (form != null && form.Visible && form.GetSelectedPlay() == null)
                {
                    if (++presses == 1)
                    {
                        int played = league.Schedule.Games.Count(g => !g.HasntBeenPlayed);
                        menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Simulate week").PerformClick();
                        playedByMenuMidGame = league.Schedule.Games.Count(g => !g.HasntBeenPlayed) - played;
                    }
                    // On fourth down the user goes for it: the side's last play, against the punt return unit.
                    ListBox plays = form.Controls.OfType<ListBox>().Single();
                    bool kickoff = form.Controls.OfType<Label>().Single().Text.EndsWith("Offense (Kickoff)");
                    if (kickoff)
                    {
                        kickoffLists.Add(string.Join(", ", plays.Items.Cast<object>()));
                    }
                    if (plays.SelectedItem.ToString() == "Punt - Punt" || kickoff)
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
        Assert.Equal(0, playedByMenuMidGame);
        Assert.Equal(1, league.Schedule.Games.Count(g => !g.HasntBeenPlayed));
        Assert.Equal(new[] { 1, 1 }, new[] { league.Teams.Sum(t => t.Wins), league.Teams.Sum(t => t.Losses) });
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
        // At each of the user's kickoffs the form lists only the kickoff unit, and the call kicks off.
        Assert.NotEmpty(kickoffLists);
        Assert.All(kickoffLists, l => Assert.Equal("Kickoff - Kickoff", l));
        Assert.Equal(kickoffLists.Count, game.GamePlayData.Count(p => p.DisplayTeamID == game.AwayTeamID && p.PlayText.Any(l => l.Contains("kicks off"))));
    }

    [Fact]
    public void StoppingAtTheFirstCallLetsTheComputerFinishTheGame()
    {
        PlayGame("Stop calling plays");
        Assert.Equal(1, presses);
    }
}
