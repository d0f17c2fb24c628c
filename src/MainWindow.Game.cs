using System.Linq;
using System.Windows.Forms;
using IXDATOR;

public partial class MainWindow
{
    private ToolStripMenuItem simulateWeekItem;
    private ToolStripMenuItem playGameItem;

    partial void AddGameMenus()
    {
        simulateWeekItem = AddMenuItem("Game", "Simulate week", (s, e) => { SimulateWeek(); RefreshView(); });
        playGameItem = AddMenuItem("Game", "Play game", (s, e) => { PlayGame(); RefreshView(); });
    }

    /// <summary>
    /// Simulates the current week's unplayed games and ranks the teams; once the week's games are
    /// all played it moves on to the next week, up to the schedule's last (after the regular
    /// season's last week the bowl games start).
    /// </summary>
    public static void SimulateWeek()
    {
        League league = LeagueContext.GameSettings;
        if (league == null)
        {
            return;
        }
        foreach (Game game in league.Schedule.Games.Where(g => g.WeekNumber == league.CurrentWeek && g.HasntBeenPlayed && g.HomeTeam != null && g.AwayTeam != null).ToList())
        {
            PlayResolver.SimulateGame(game);
        }
        league.UpdateRankings();
        if (league.Schedule.Games.Any(g => g.WeekNumber == league.CurrentWeek && g.HasntBeenPlayed) || league.CurrentWeek == league.Schedule.Games.Max(g => g.WeekNumber))
        {
            return;
        }
        if (league.CurrentWeek == league.NumberofWeeks)
        {
            league.StartBowlGames();
        }
        league.CurrentWeek++;
    }

    /// <summary>
    /// Plays the next unplayed game of the shown team (or the user's team, the one the computer
    /// does not run) on the play-calling screen, the user calling that team's plays.
    /// </summary>
    private void PlayGame()
    {
        League league = LeagueContext.GameSettings;
        if (league == null)
        {
            return;
        }
        int teamId = ShownTeamId != 0 ? ShownTeamId : league.Teams.First(t => !t.CPURun).TeamID;
        Game game = league.Schedule.Games.Where(g => g.HasntBeenPlayed && g.HomeTeam != null && g.AwayTeam != null).OrderBy(g => g.WeekNumber)
            .FirstOrDefault(g => g.HomeTeamID == teamId || g.AwayTeamID == teamId);
        if (game == null)
        {
            return;
        }
        (game.AwayTeamID == teamId ? game.AwayTeam : game.HomeTeam).CallPlays = true;
        LeagueContext.GameForm = new GameForm();
        // The engine's wait for a call keeps this window live, so neither item starts a game
        // until this one ends.
        simulateWeekItem.Enabled = playGameItem.Enabled = false;
        try
        {
            PlayResolver.RunGame(game);
        }
        finally
        {
            simulateWeekItem.Enabled = playGameItem.Enabled = true;
        }
    }
}
