/*
 * Drives one simulated season of the start league through the main window's Game > Simulate week
 * menu item and checks what each phase leaves behind: weekly ranks, home-game balance, semifinal
 * seeding, the Senior Bowl all-star rosters, the national championship and season awards, and the
 * week counter once games run out or are refused. The Season fixture clicks through the whole year
 * once and records the values that later clicks overwrite. Each test then reads that shared
 * league, while the first and last tests also build fresh leagues and windows of their own.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;
using Xunit;

/// <summary>
/// xUnit creates a single Season for this class and passes it to each test's constructor, so the
/// full year is simulated once and every test sees the league in its final state, whatever order
/// the tests run in.
/// </summary>
public class SeasonTests : IClassFixture<SeasonTests.Season>
{
    /// <summary>The start league's season, simulated week by week through Game > Simulate week.</summary>
    public class Season
    {
        public readonly League League = LeagueFactory.CreateStartLeague(2024);
        public readonly MainWindow Window = new MainWindow();
        public readonly bool SemisOpenBeforeLastWeek;
        public readonly List<int> TopFourAfterRegularSeason;
        public readonly LeagueState StateAfterRegularSeason;

        /// <summary>
        /// The order matters: the semifinal check must run while one regular-season week is still
        /// unplayed, and the top four and the state must be captured right after that week, before
        /// further clicks change ranks and state.
        /// </summary>
        public Season()
        {
            // Stops once CurrentWeek reaches NumberofWeeks; the single click after the loop then
            // plays the last regular-season week.
            while (League.CurrentWeek < League.NumberofWeeks)
                UserTeamTests.Item(Window, "Game", "Simulate week").PerformClick();
            // Both team ids still being 0 means no semifinal has been filled in yet.
            SemisOpenBeforeLastWeek = Semis(League).All(g => g.HomeTeamID == 0 && g.AwayTeamID == 0);
            UserTeamTests.Item(Window, "Game", "Simulate week").PerformClick();
            // TeamRank 1 is the best, so sorting ascending and taking four gives seeds 1 to 4 in
            // order.
            TopFourAfterRegularSeason = League.Teams.OrderBy(t => t.TeamRank).Take(4).Select(t => t.TeamID).ToList();
            StateAfterRegularSeason = League.State;
            // The bowl week, the final, and one more click after the schedule's last game.
            for (int i = 0; i < 3; i++)
                UserTeamTests.Item(Window, "Game", "Simulate week").PerformClick();
        }
    }

    readonly Season season;
    readonly League league;

    public SeasonTests(Season season)
    {
        this.season = season;
        // Tests in this class also build fresh leagues, so each test points
        // LeagueContext.GameSettings back at the season's league before it runs.
        league = LeagueContext.GameSettings = season.League;
    }

    static List<Game> Semis(League league)
    {
        return league.Schedule.Games.Where(g => g.BowlGameType == BowlType.SemiFinal).ToList();
    }

    [Fact]
    public void RanksFollowTheWeeksResults()
    {
        League fresh = LeagueFactory.CreateStartLeague(2024);
        // The new window's click is expected to play fresh's first week, since every assertion
        // reads fresh.
        UserTeamTests.Item(new MainWindow(), "Game", "Simulate week").PerformClick();
        // After one week every team has 0 or 1 wins; with 20 teams, for example, the 10 winners
        // must hold ranks 1 to 10 and the 10 losers ranks 11 to 20.
        Assert.All(fresh.Teams, t => Assert.Equal(t.Wins == 1, t.TeamRank <= fresh.Teams.Count / 2));
        Assert.All(fresh.Teams, t => Assert.Equal(t.TeamRank, t.PowerRanking));
    }

    [Fact]
    public void TeamsPlayHalfAtHomeAndTheTopFourFillTheSemifinalsWhenTheRegularSeasonEnds()
    {
        Assert.All(league.Teams, t => Assert.InRange(league.Schedule.Games.Count(g => g.GameType == GameType.RegularSeason && g.HomeTeamID == t.TeamID), 5, 7));
        Assert.True(season.SemisOpenBeforeLastWeek);
        List<int> top = season.TopFourAfterRegularSeason;
        // Reads the two semifinals as home, away, home, away: seed 1 hosts seed 4 and seed 2 hosts
        // seed 3, in schedule order.
        Assert.Equal(new[] { top[0], top[3], top[1], top[2] }, Semis(league).SelectMany(g => new[] { g.HomeTeamID, g.AwayTeamID }));
    }

    [Fact]
    public void BowlWeekPicksTheBestSeniorsForTheAllStarTeamsWhoPlayTheSeniorBowl()
    {
        // The state was captured just after the last regular-season week, so the bowl phase must
        // already have begun.
        Assert.Equal(LeagueState.BowlGames, season.StateAfterRegularSeason);
        AssertBestSeniors(league.Schedule.SeniorBowlNorth, league.Conferences[0]);
        AssertBestSeniors(league.Schedule.SeniorBowlSouth, league.Conferences[1]);
        // Assert.Single fails unless exactly one Senior Bowl game exists, and that game must
        // already have been played.
        Game bowl = Assert.Single(league.Schedule.Games, g => g.GameType == GameType.SeniorBowl);
        Assert.False(bowl.HasntBeenPlayed);
        Assert.Equal(league.Schedule.SeniorBowlNorth, bowl.HomeTeam.Players.Select(p => p.PlayerID));
        Assert.Equal(league.Schedule.SeniorBowlSouth, bowl.AwayTeam.Players.Select(p => p.PlayerID));
        // The all-star home team is built for the game and is not one of the league's teams.
        Assert.DoesNotContain(bowl.HomeTeam, league.Teams);
        // PrepareGame's Senior Bowl branch lends each all-star team a league team's staff.
        Assert.Contains(league.Teams, t => t.TeamStaff == bowl.HomeTeam.TeamStaff);
    }

    static void AssertBestSeniors(List<int> roster, Conference conference)
    {
        // Only seniors on this conference's division teams count, so Single below fails for an id
        // from the other conference, for a non-senior or for an unknown id.
        List<Player> seniors = conference.Divisions.SelectMany(d => d.Teams).SelectMany(t => t.Players).Where(p => p.Class == PlayerClass.Senior).ToList();
        List<Player> picked = roster.Select(id => seniors.Single(p => p.PlayerID == id)).ToList();
        // A count of distinct positions equal to both BasePositions.Length and the roster size
        // means exactly one player per base position.
        Assert.Equal(AppUtilities.BasePositions.Length, picked.Select(p => p.Position).Distinct().Count());
        Assert.Equal(AppUtilities.BasePositions.Length, picked.Count);
        // Each pick must match the top rating at his position; on a tie, any of the tied seniors
        // is accepted.
        Assert.All(picked, p => Assert.Equal(seniors.Where(s => s.Position == p.Position).Max(s => s.PlayerRating), p.PlayerRating));
    }

    [Fact]
    public void FinalEndsTheYearAndRecordSeasonAwardsNamesAKickerAndLeavesOutACategoryWithNoPlayer()
    {
        Assert.False(league.Schedule.Games.Single(g => g.BowlGameType == BowlType.NationalChampionship).HasntBeenPlayed);
        Assert.Equal(LeagueState.EndOfYearAwards, league.State);
        // One category takes freshman RBs; none is left to play in it.
        foreach (Player rb in league.AllActivePlayers.Where(p => p.Position == Position.RB && p.Class == PlayerClass.Freshman))
            rb.Class = PlayerClass.Sophomore;
        UserTeamTests.Item(season.Window, "League", "Record Season Awards").PerformClick();
        // Exactly one active player holds the kicker award, and he must be a kicker.
        Assert.Equal(Position.K, league.AllActivePlayers.Single(p => p.Awards.Contains("2024 Kicker_of_the_Year")).Position);
        Assert.DoesNotContain(league.AllActivePlayers, p => p.Awards.Contains("2024 Running_Back_of_the_Year"));
    }

    [Fact]
    public void WeekStaysPutAfterTheLastGameAndWhenTheTrialCheckRefusesTheGames()
    {
        // The constructor's last click came after the schedule's final game, so the week must stay
        // at the last game week instead of moving past it.
        Assert.Equal(league.Schedule.Games.Max(g => g.WeekNumber), league.CurrentWeek);

        League fresh = LeagueFactory.CreateStartLeague(2024);
        // Adding schedules for two past seasons sets up the case in which the trial check refuses
        // to play the week.
        fresh.Schedules.Add(new Schedule { Season = 2022 });
        fresh.Schedules.Add(new Schedule { Season = 2023 });
        // Closes each refusal message as it shows.
        Timer closer = new Timer { Interval = 50 };
        // A Windows Forms Timer ticks on the UI thread, and a modal dialog's message loop keeps
        // pumping, so each tick closes any modal form that is open and lets PerformClick return.
        closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
        closer.Start();
        UserTeamTests.Item(new MainWindow(), "Game", "Simulate week").PerformClick();
        closer.Stop();
        // A refused week leaves the counter at 1 and every week-1 game unplayed.
        Assert.Equal(1, fresh.CurrentWeek);
        Assert.All(fresh.Schedule.Games.Where(g => g.WeekNumber == 1), g => Assert.True(g.HasntBeenPlayed));
    }
}
