/*
 * Exercises the game engine against a freshly generated 2024 start league. Tests cover simulating
 * a week from the main window's menu, one game's play log, stats, records and players of the game,
 * bowl progression, coin-toss deferral, both overtime formats, the ShouldPlayOn stopping rule,
 * senior-bowl staffing, and the statistical spread of run and pass plays snapped many times.
 * Several tests write PlayResolver's static state directly: coin-toss settings, quarter, line of
 * scrimmage, clock and the overtime flags reached by reflection. That state outlives the test, so
 * anything a later game must not inherit is put back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;
using Xunit;

public class EngineTests
{
    /// <summary>
    /// Each call builds a new league and makes it the current one. The menu test depends on that:
    /// it opens MainWindow without passing a league, then checks this league's schedule.
    /// </summary>
    static League NewLeague()
    {
        return LeagueFactory.CreateStartLeague(2024);
    }

    /// <summary>
    /// Flattens every play's text lines in play order, so index 0 is the first line the game
    /// logged.
    /// </summary>
    static List<string> Text(Game game)
    {
        return game.GamePlayData.SelectMany(p => p.PlayText).ToList();
    }

    /// <summary>
    /// Looks the field up by name, public or private, so tests can set the overtime bookkeeping
    /// that ShouldPlayOn reads. A misspelt name gives a null FieldInfo, and SetValue then throws
    /// NullReferenceException.
    /// </summary>
    static void SetStatic(string name, object value)
    {
        typeof(PlayResolver).GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, value);
    }

    // Plays the start league's games with the format until one goes to overtime.
    static Game OvertimeGame(OvertimeFormat format)
    {
        League league = NewLeague();
        league.LeagueOvertimeFormat = format;
        // Only regular-season games are tried, in schedule order. The test depends on at least one
        // of them going to overtime under the chosen format, and otherwise fails with the
        // exception below.
        foreach (Game game in league.Schedule.Games.Where(g => g.GameType == GameType.RegularSeason))
        {
            PlayResolver.SimulateGame(game);
            if (game.Overtime)
            {
                return game;
            }
        }
        throw new InvalidOperationException("no game went to overtime");
    }

    [Fact]
    public void SimulateWeekPlaysTheWeeksGamesIntoTheStandingsAndMovesOn()
    {
        League league = NewLeague();
        // Menus are found by their visible text, so renaming "Game" or "Simulate week" breaks this
        // test before anything is simulated.
        var menu = (ToolStripMenuItem)new MainWindow().MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Game");
        menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Simulate week").PerformClick();
        List<Game> week = league.Schedule.Games.Where(g => g.WeekNumber == 1).ToList();
        // No week-one game may end tied, which lets the next line expect exactly one win or loss
        // per team.
        Assert.All(week, g => Assert.True(g.Simmed && g.HomeScore != g.AwayScore));
        Assert.All(week.SelectMany(g => new[] { g.HomeTeam, g.AwayTeam }), t => Assert.Equal(1, t.Wins + t.Losses));
        // With no ties, each game adds exactly one win, so the league's win total equals the
        // number of week-one games.
        Assert.Equal(week.Count, league.Teams.Sum(t => t.Wins));
        Assert.Equal(2, league.CurrentWeek);
        Assert.All(league.Schedule.Games.Where(g => g.WeekNumber == 2), g => Assert.True(g.HasntBeenPlayed));
    }

    [Fact]
    public void SimulatedGameKeepsPlayByPlayStatsRecordsAndPlayersOfTheGame()
    {
        League league = NewLeague();
        Game game = league.Schedule.Games[0];
        PlayResolver.SimulateGame(game);
        Team winner = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
        Team loser = winner == game.HomeTeam ? game.AwayTeam : game.HomeTeam;

        List<string> text = Text(game);
        // The first logged line must hold a fixed StringTable text, so whatever opens the log has
        // to be written before the first play.
        Assert.Contains(StringTable.esa(940232638), text[0]);
        Assert.Contains(text, l => l.Contains("kicks off"));
        Assert.Contains(text, l => l.Contains("punts"));
        Assert.True(game.GamePlayData.Count > 60);

        List<Player> players = game.HomeTeam.Players.Concat(game.AwayTeam.Players).ToList();
        Assert.True(players.Sum(p => p.GameStats.PassingAttempts) > 0 && players.Sum(p => p.GameStats.RushingAttempts) > 0 && players.Sum(p => p.GameStats.Tackles) > 0);
        // This is the team's first game, so its season passing yards must equal the sum of its
        // players' game passing yards; any double counting shows up here.
        Assert.Equal(game.HomeTeam.Players.Sum(p => p.GameStats.PassingYards), game.HomeTeam.SeasonStats.PassingYards);
        Assert.Equal(game.HomeTeam.SeasonStats.PassingYards, game.AwayTeam.SeasonStats.PassingYardsAgainst);
        Assert.Equal(game.HomeScore, game.HomeTeam.SeasonStats.PointsFor);
        Assert.Equal(1, winner.SeasonStats.Wins);
        Assert.Equal(1, winner.TeamStaff.HeadCoach.SeasonStats.Wins);
        // VersusTeamLosses is indexed by the opponent's TeamID, here the winner's.
        Assert.Equal(1, loser.VersusTeamLosses[winner.TeamID]);
        Assert.All(winner.Players, p => Assert.Equal(1, p.SeasonStats.Wins));

        Player offense = players.Single(p => p.PlayerID == game.OffensivePlayerOfTheGame);
        Assert.Equal(1, offense.GameStats.PlayerOfGame);
        // The test relies on AppUtilities.AwardPositions containing the defensive player of the
        // game's position and not the offensive one's.
        Assert.DoesNotContain(offense.Position, AppUtilities.AwardPositions);
        Assert.Contains(players.Single(p => p.PlayerID == game.DefensivePlayerOfTheGame).Position, AppUtilities.AwardPositions);
        Assert.NotEmpty(offense.Messages);
        Assert.NotEmpty(league.Records.Values);
        Assert.NotNull(game.HomeStats);
    }

    [Fact]
    public void SemifinalWinnersMeetInTheFinalWhoseWinnerIsChampion()
    {
        League league = NewLeague();
        league.StartBowlGames();
        List<Game> semis = league.Schedule.Games.Where(g => g.BowlGameType == BowlType.SemiFinal).ToList();
        Game final = league.Schedule.Games.Single(g => g.BowlGameType == BowlType.Championship);
        semis.ForEach(PlayResolver.SimulateGame);
        Func<Game, int> winner = g => g.HomeScore > g.AwayScore ? g.HomeTeamID : g.AwayTeamID;
        // This is a sequence comparison, so order matters: the first semifinal's winner must be
        // the final's home team and the second's the away team.
        Assert.Equal(semis.Select(winner), new[] { final.HomeTeamID, final.AwayTeamID });
        Assert.All(semis.SelectMany(g => new[] { g.HomeTeam, g.AwayTeam }), t => Assert.Equal(1, t.SeasonStats.MadePlayoffs));
        // A bowl game counts once in each player's record.
        Assert.All(semis.SelectMany(g => g.HomeTeam.Players.Concat(g.AwayTeam.Players)), p => Assert.Equal(1, p.SeasonStats.Wins + p.SeasonStats.Losses));

        PlayResolver.SimulateGame(final);
        Team champion = league.GetTeamByID(winner(final));
        Assert.Equal(champion.TeamID, league.Schedule.ChampionshipWinner);
        Assert.Equal(1, champion.BowlStats.Championships);
        // With one title in one season, Championships_Years must be exactly "2024" for every
        // player in AllPlayers, not only the active roster.
        Assert.All(champion.AllPlayers, p => Assert.Equal("2024", p.CareerStats.Championships_Years));
    }

    [Theory]
    [InlineData(PossessionSide.Home)]
    [InlineData(PossessionSide.Away)]
    public void ATossWinnerWhoDefersKicksOffAndReceivesTheSecondHalfKickoff(PossessionSide winner)
    {
        League league = NewLeague();
        Game game = league.Schedule.Games.First(g => g.HomeTeam.CPURun && g.AwayTeam.CPURun);
        // RunGame is handed a fresh GameForm through LeagueContext before it starts.
        LeagueContext.GameForm = new GameForm();
        PlayResolver.CoinTossWinner = winner;
        PlayResolver.CoinTossChoice = CoinTossChoice.Defer;
        // The finally block resets both toss settings to None so later games in the run toss
        // normally, even if RunGame throws.
        try
        {
            PlayResolver.RunGame(game);
        }
        finally
        {
            PlayResolver.CoinTossWinner = PossessionSide.None;
            PlayResolver.CoinTossChoice = CoinTossChoice.None;
        }
        int secondHalf = game.GamePlayData.FindIndex(p => p.PlayText.Any(l => l.Contains("3rd Quarter")));
        // Finds the first play at or after the given index whose text mentions a kickoff and takes
        // its DisplayTeamID as the kicking team; the second half is searched from the play
        // announcing the 3rd quarter.
        Func<int, int> kicker = from => game.GamePlayData.Skip(from).First(p => p.PlayText.Any(l => l.Contains("kicks off"))).DisplayTeamID;
        int deferring = winner == PossessionSide.Home ? game.HomeTeamID : game.AwayTeamID;
        Assert.Equal(deferring, kicker(0));
        Assert.NotEqual(deferring, kicker(secondHalf));
    }

    [Fact]
    public void SuddenDeathOvertimeEndsWithTheFirstScore()
    {
        Game game = OvertimeGame(OvertimeFormat.SuddenDeath);
        Assert.Contains(Text(game), l => l.Contains(StringTable.esa(940232460)));
        // Regulation ends level, so the final margin is the size of the one deciding overtime
        // score.
        Assert.Contains(Math.Abs(game.HomeScore - game.AwayScore), new[] { 2, 6, 7 });
        // Overtime is counted as quarter 5, and the static quarter keeps the value the last
        // simulated game left.
        Assert.Equal(5, PlayResolver.CurrentQuarter);
    }

    [Fact]
    public void TwoPossessionOvertimeGivesBothTeamsTheBall()
    {
        Game game = OvertimeGame(OvertimeFormat.TwoPossessionGuaranteed);
        int start = game.GamePlayData.FindIndex(p => p.PlayText.Any(l => l.Contains(StringTable.esa(940232460))));
        // Collects the distinct teams shown on every play after the overtime marker; both teams
        // must appear, so the first score cannot end a two-possession overtime.
        List<int> offenses = game.GamePlayData.Skip(start + 1).Select(p => p.DisplayTeamID).Distinct().ToList();
        Assert.Contains(game.HomeTeamID, offenses);
        Assert.Contains(game.AwayTeamID, offenses);
        Assert.NotEqual(game.HomeScore, game.AwayScore);
    }

    [Fact]
    public void ShouldPlayOnStopsOnlyOnAnOvertimeLeadItsFormatAccepts()
    {
        League league = NewLeague();
        Game game = league.Schedule.Games[0];
        game.OffensiveTeam = game.HomeTeam;
        game.HomeScore = 7;
        PlayResolver.CurrentQuarter = 4;
        // In regulation a lead never stops play, so quarter 4 with a 7-0 home lead still plays on.
        Assert.True(PlayResolver.ShouldPlayOn(game));

        PlayResolver.CurrentQuarter = 5;
        league.LeagueOvertimeFormat = OvertimeFormat.SuddenDeath;
        // Under sudden death any overtime lead ends the game.
        Assert.False(PlayResolver.ShouldPlayOn(game));

        league.LeagueOvertimeFormat = OvertimeFormat.TwoPossessionGuaranteed;
        SetStatic("OvertimeStartingTeamId", game.HomeTeamID);
        SetStatic("OvertimeFirstPossession", true);
        SetStatic("OvertimeOpponentHadBall", false);
        // The home team started overtime and leads on its first possession before the opponent has
        // had the ball, so the game must continue.
        Assert.True(PlayResolver.ShouldPlayOn(game));
        SetStatic("OvertimeFirstPossession", false);
        SetStatic("OvertimeOpponentHadBall", true);
        // Once the opponent has had the ball and the home lead stands, play stops.
        Assert.False(PlayResolver.ShouldPlayOn(game));

        game.AwayScore = 7;
        // Level again at 7-7, the game goes on whatever the possession flags say.
        Assert.True(PlayResolver.ShouldPlayOn(game));
    }

    [Fact]
    public void SeniorBowlTeamsBorrowStaffAndPlanFromTwoTeamsWithNoPlayerOnTheirRoster()
    {
        League league = NewLeague();
        // The roster is copied before the two all-star teams are added. Without the copy, the
        // Single lookups below would also match south and north themselves, since each shares its
        // own TeamStaff.
        List<Team> teams = league.Teams.ToList();
        Team south = new Team(900) { School = "South" };
        Team north = new Team(901) { School = "North" };
        south.Players.AddRange(teams.Take(2).SelectMany(t => t.Players));
        north.Players.AddRange(teams.Skip(2).Take(2).SelectMany(t => t.Players));
        league.Teams.Add(south);
        league.Teams.Add(north);
        // The all-star rosters pool the players of the first two and the next two league teams, so
        // a borrowed staff has to come from a team that supplied none of them.
        Game game = new Game(south, north, GameType.SeniorBowl, 13);

        PlayResolver.SimulateGame(game);
        Team homeSource = teams.Single(t => t.TeamStaff == south.TeamStaff);
        Team awaySource = teams.Single(t => t.TeamStaff == north.TeamStaff);
        Assert.DoesNotContain(homeSource, teams.Take(2));
        Assert.DoesNotContain(awaySource, teams.Skip(2).Take(2));
        Assert.NotSame(homeSource, awaySource);
        // The home side takes its game plan from the same team that lent its staff.
        Assert.Same(homeSource.ActiveGamePlan, south.ActiveGamePlan);
        Assert.NotEqual(game.HomeScore, game.AwayScore);
        // An all-star game must leave the pooled team's season stats untouched.
        Assert.Equal(0, south.SeasonStats.Games);
    }

    // Snaps many plays from midfield; returns each play's record and the seconds it took.
    static List<Tuple<PlayData, int>> Snap(Game game, string type, Action<Game, Play, Play> resolve)
    {
        // Offensive plays of the requested type come from the home team's formations and defensive
        // plays from any away formation. Both are cycled with a modulo, so an empty offense list
        // makes i % 0 throw DivideByZeroException.
        List<Play> offense = game.HomeTeam.OffensiveFormations.SelectMany(f => f.Plays).Where(p => p.Type == type).ToList();
        List<Play> defense = game.AwayTeam.DefensiveFormations.SelectMany(f => f.Plays).ToList();
        var plays = new List<Tuple<PlayData, int>>();
        for (int i = 0; i < 1500; i++)
        {
            game.OffensiveTeam = game.HomeTeam;
            game.DefensiveTeam = game.AwayTeam;
            // Every snap restarts from the same spot and a 900-second clock, so the time each play
            // used is simply 900 minus what is left.
            PlayResolver.LineOfScrimmageY = 150;
            PlayResolver.ClockSecondsRemaining = 900;
            resolve(game, offense[i % offense.Count], defense[i % defense.Count]);
            // Player game stats are never reset between snaps, so after the loop they hold the
            // totals of all 1500 plays.
            plays.Add(Tuple.Create(game.GamePlayData.Last(), 900 - PlayResolver.ClockSecondsRemaining));
        }
        return plays;
    }

    [Fact]
    public void RunPlaysGainGroundRunTheClockAndDrawFlagsAndFumbles()
    {
        League league = NewLeague();
        Game game = league.Schedule.Games[0];
        // Plays of the type named by this StringTable entry are resolved with ResolveRunPlay.
        List<Tuple<PlayData, int>> snaps = Snap(game, StringTable.esa(940307131), PlayResolver.ResolveRunPlay);
        List<PlayData> plays = snaps.Select(s => s.Item1).ToList();
        Assert.True(snaps.Where(s => !s.Item1.Penalty).Average(s => s.Item2) >= 1);
        Assert.Contains(plays, p => p.Penalty);
        Assert.Contains(plays, p => p.Fumble);
        List<Player> offense = game.HomeTeam.Players;
        // Penalty snaps add no rushing attempt, while every other snap, fumbles included, adds
        // exactly one.
        Assert.Equal(plays.Count(p => !p.Penalty), offense.Sum(p => p.GameStats.RushingAttempts));
        Assert.True(offense.Sum(p => p.GameStats.RushingYards) > 0);
        Assert.Equal(plays.Count(p => p.Fumble), offense.Sum(p => p.GameStats.Fumbles));
        // Every fumble must be credited to some away player as a forced fumble.
        Assert.Equal(offense.Sum(p => p.GameStats.Fumbles), game.AwayTeam.Players.Sum(p => p.GameStats.ForcedFumbles));
    }

    [Fact]
    public void PassPlaysAreCaughtDroppedPickedOffOrSacked()
    {
        League league = NewLeague();
        Game game = league.Schedule.Games[0];
        List<Tuple<PlayData, int>> snaps = Snap(game, StringTable.esa(940307084), PlayResolver.ResolvePlay);
        List<PlayData> plays = snaps.Select(s => s.Item1).ToList();
        // Unlike the run test's average, every pass snap without a penalty must use at least one
        // second.
        Assert.All(snaps.Where(s => !s.Item1.Penalty), s => Assert.True(s.Item2 > 0));
        Assert.Contains(plays, p => p.Incompletion);
        Assert.Contains(plays, p => p.Interception);
        Assert.Contains(plays, p => p.Sack);
        Assert.Contains(plays, p => p.Penalty);
        List<Player> offense = game.HomeTeam.Players;
        int completions = offense.Sum(p => p.GameStats.PassingCompletions);
        Assert.Equal(offense.Sum(p => p.GameStats.Catches), completions);
        // Attempts must exceed completions because some of the 1500 throws fall incomplete or are
        // intercepted.
        Assert.True(completions > 0 && offense.Sum(p => p.GameStats.PassingAttempts) > completions);
        Assert.Equal(plays.Count(p => p.Interception), offense.Sum(p => p.GameStats.PassingInterceptions));
        // Each interception counts once against the passer and once for an away defender.
        Assert.Equal(offense.Sum(p => p.GameStats.PassingInterceptions), game.AwayTeam.Players.Sum(p => p.GameStats.Interceptions));
    }
}
