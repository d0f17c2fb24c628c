using System.Linq;
using IXDATOR;
using IXDATOR.Enums;
using Xunit;

public class LeagueTests
{
    static League NewLeague()
    {
        return LeagueFactory.CreateStartLeague(2024);
    }

    [Fact]
    public void StartLeagueHasTeamsConferencesRostersStaffAndSchedule()
    {
        League league = NewLeague();
        Assert.Same(league, LeagueProvider.CurrentLeague);
        Assert.True(league.Teams.Count >= 25);
        Assert.Equal(2, league.Conferences.Count);
        Assert.All(league.Conferences, c => Assert.Equal(2, c.Divisions.Count));
        Assert.All(league.Teams, t => Assert.True(t.Players.Count >= 50));
        Assert.All(league.Teams, t => Assert.NotNull(t.TeamStaff.HeadCoach));
        Assert.Single(league.Schedules);
        Assert.Equal(2, league.Schedule.BowlGames.Count(g => g.BowlGameType == BowlType.SemiFinal));
        Assert.Single(league.Schedule.BowlGames, g => g.BowlGameType == BowlType.NationalChampionship);
        Assert.All(league.Teams, t => Assert.Equal(LeagueFactory.RegularSeasonWeeks, league.Schedule.Games.Count(g => g.GameType == GameType.RegularSeason && (g.HomeTeamID == t.TeamID || g.AwayTeamID == t.TeamID))));
    }
}
