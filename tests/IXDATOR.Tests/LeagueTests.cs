/*
 * Checks the league's HTML pages and season-end bookkeeping on a 2024 start league whose results
 * are planted by hand rather than simulated. Play adds a finished game to the schedule and updates
 * both teams' season totals, and Named renames a roster player so its row can be found in the
 * markup. Most assertions count or locate substrings, so they depend on the exact HTML each
 * builder writes. Pages covered are standings, playoff seeding, all-time standings, power
 * rankings, training camp, recruiting, awards and all-star rosters. Other tests cover award
 * recording with prestige changes, benchmark averages, lookups, player sorting and team
 * construction. The prestige test swaps AppUtilities' private random for one that always draws its
 * minimum and restores the original afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;
using Xunit;

public class LeagueTests
{
    static League NewLeague()
    {
        return LeagueFactory.CreateStartLeague(2024);
    }

    /// <summary>
    /// Every planted game is a week-one regular-season game. Only the two teams' season stats
    /// change; player and coach stats are left as they were.
    /// </summary>
    static Game Play(League league, Team home, Team away, int homeScore, int awayScore)
    {
        // As the game engine records a result: the score in the schedule, the totals in the season stats.
        Game g = new Game(home, away, GameType.RegularSeason, 1) { HomeScore = homeScore, AwayScore = awayScore };
        league.Schedule.Games.Add(g);
        Record(home.SeasonStats, homeScore, awayScore);
        Record(away.SeasonStats, awayScore, homeScore);
        return g;
    }

    /// <summary>
    /// A tie adds a game and points but neither a win nor a loss. For example, scored 10 and
    /// allowed 9 gives one win.
    /// </summary>
    static void Record(PlayerStats s, int scored, int allowed)
    {
        s.Games++;
        s.Wins += scored > allowed ? 1 : 0;
        s.Losses += scored < allowed ? 1 : 0;
        s.PointsFor += scored;
        s.PointsAgainst += allowed;
    }

    static int Count(string html, string part)
    {
        // Counts non-overlapping matches from how much the text shrinks. For example, "abab" with
        // part "ab" shrinks from 4 to 0 characters, and 4 / 2 = 2. An empty part makes Replace
        // throw ArgumentException.
        return (html.Length - html.Replace(part, string.Empty).Length) / part.Length;
    }

    static Player Named(Team t, Position pos, string last)
    {
        // Always picks the first player at that position, so renaming the same position twice
        // renames the same player. The first name Zed appears as "Z." in the short-name cells the
        // tests search for.
        Player p = t.Players.First(a => a.Position == pos);
        p.FirstName = "Zed";
        p.LastName = last;
        return p;
    }

    [Fact]
    public void StartLeagueHasTeamsConferencesRostersStaffAndSchedule()
    {
        League league = NewLeague();
        // Creating the start league also makes it the current league, which MainWindow and the
        // HTML builders read.
        Assert.Same(league, LeagueProvider.CurrentLeague);
        Assert.True(league.Teams.Count >= 25);
        Assert.All(league.Conferences, c => Assert.Equal(2, c.Divisions.Count));
        Assert.All(league.Teams, t => Assert.True(t.Players.Count >= 50 && t.TeamStaff.HeadCoach != null));
        Assert.Equal(2, league.Schedule.BowlGames.Count(g => g.BowlGameType == BowlType.SemiFinal));
        Assert.Single(league.Schedule.BowlGames, g => g.BowlGameType == BowlType.NationalChampionship);
        // Every team must play exactly one regular-season game in each of the RegularSeasonWeeks
        // weeks' worth of games.
        Assert.All(league.Teams, t => Assert.Equal(LeagueFactory.RegularSeasonWeeks, league.Schedule.Games.Count(g => g.GameType == GameType.RegularSeason && (g.HomeTeamID == t.TeamID || g.AwayTeamID == t.TeamID))));
    }

    [Fact]
    public void MainWindowMenuShowsEachLeaguePage()
    {
        // The league is built only to become the current one that MainWindow shows.
        NewLeague();
        MainWindow window = new MainWindow();
        window.Show();
        ToolStripMenuItem menu = window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(a => a.Text == "League");
        foreach (ToolStripItem item in menu.DropDownItems.Cast<ToolStripItem>().Where(a => a.Text != "Next stage"))
            item.PerformClick();
        // Each clicked item must open exactly one owned form, so the count is every item except
        // the one skipped.
        Assert.Equal(menu.DropDownItems.Count - 1, window.OwnedForms.Length);
        Assert.All(window.OwnedForms, f => Assert.IsType<HtmlViewer>(f.Controls[0]));
        window.Close();
    }

    [Fact]
    public void PlayoffStandingsSeedDivisionWinnersThenWildcardsAndListEachTeamOnce()
    {
        League league = NewLeague();
        List<Team> north = league.Conferences[0].Divisions[0].Teams;
        List<Team> west = league.Conferences[0].Divisions[1].Teams;
        Play(league, north[1], north[0], 30, 10);
        Play(league, west[2], west[0], 21, 14);
        // north[1] and north[3] both end 1-0, but only north[1]'s win is inside the conference,
        // since north[3] beat a team from conference 1.
        Play(league, north[3], league.Conferences[1].Divisions[0].Teams[0], 28, 0);

        // Building the page also writes the seeds into the schedule, which the assertions below
        // read back.
        string html = league.PlayoffStandingsHTML(HtmlFormat.standard);

        Schedule s = league.Schedule;
        // Division winners are seeded in division order. There are only two divisions, so the
        // third division seed stays 0.
        Assert.Equal(new[] { north[1].TeamID, west[2].TeamID }, new[] { s.NFCDivision1, s.NFCDivision2 });
        Assert.Equal(0, s.NFCDivision3);
        // north[3] loses the division to north[1] and takes the first wildcard.
        Assert.Equal(north[3].TeamID, s.NFCWildcard1);
        // Conference 1 still gets a division winner although most of its teams have played no
        // game.
        Assert.NotEqual(0, s.AFCDivision1);
        // The closing quote is part of the pattern so that a team with ID 1 does not also match
        // links for 12 or 13.
        Assert.All(league.Teams, t => Assert.Equal(1, Count(html, "pgID=" + t.TeamID + "\"")));
        Assert.True(html.IndexOf("pgID=" + s.NFCWildcard1 + "\"") < html.IndexOf("pgID=" + north[0].TeamID + "\""));
    }

    [Fact]
    public void ConferenceStandingsShowOnlyThatConferenceByDivision()
    {
        League league = NewLeague();
        Conference c = league.Conferences[1];
        Team leader = c.Divisions[0].Teams[3];
        Play(league, leader, c.Divisions[0].Teams[0], 14, 7);

        // A new Conference carrying only the name is passed in, so the builder must match the
        // conference by name, not by reference.
        string html = league.StandingsHTML(HtmlFormat.standard, new Conference { Name = c.Name });

        Assert.Contains("<th colspan=11>" + c.Divisions[1].Name + "</th>", html);
        Assert.All(c.Divisions.SelectMany(d => d.Teams), t => Assert.Contains("pgID=" + t.TeamID + "\"", html));
        Assert.All(league.Conferences[0].Divisions.SelectMany(d => d.Teams), t => Assert.DoesNotContain("pgID=" + t.TeamID + "\"", html));
        // The 1-0 leader must be listed above the team it beat, although the leader comes later in
        // the division's list.
        Assert.True(html.IndexOf("pgID=" + leader.TeamID + "\"") < html.IndexOf("pgID=" + c.Divisions[0].Teams[0].TeamID + "\""));
        // The row is ten cells after the team cell, eleven columns in all, matching the colspan of
        // the division headings.
        Assert.Contains("<td>1</td><td>0</td><td>1.000</td><td>14</td><td>7</td><td>1-0</td><td>0-0</td><td>1-0</td><td>1-0</td><td>W1</td>", html);
        // A name that no conference has gives a page without any team links.
        Assert.DoesNotContain("pgID=", league.StandingsHTML(HtmlFormat.standard, new Conference { Name = "None" }));
    }

    [Fact]
    public void StandingsOrderByConferenceWinsThenWinsThenRating()
    {
        League league = NewLeague();
        List<Team> conf = league.Conferences[0].Divisions.SelectMany(d => d.Teams).ToList();
        Team a = conf[0], b = conf[1], c = conf[2], d = conf[3];
        Team other = league.Conferences[1].Divisions[0].Teams[0];
        Play(league, a, b, 10, 9);
        // Neither d nor b wins, so both stay at zero wins.
        Play(league, c, d, 30, 10);
        Play(league, c, other, 7, 3);

        List<Team> order = Team.GetOrderedTeamListByStandings(new List<Team> { a, b, c, d });

        // c and a each have one conference win, because c's win over other is outside the
        // conference; c ranks first on total wins, 2 to 1. b and d are level on both counts, so
        // the rating decides and puts b first.
        Assert.Equal(new[] { c, a, b, d }, order);
    }

    [Fact]
    public void AllTimeStandingsSortByCareerWinPercentageWithHeadingsForFbsOnly()
    {
        League league = NewLeague();
        Conference c = league.Conferences[0];
        Team best = c.Divisions[1].Teams[2];
        // Career totals include earlier seasons from StatsCollection, so best's planted 10-2
        // record from 2023 counts.
        best.StatsCollection.Add(new PlayerStats(2023) { Wins = 10, Losses = 2 });
        c.Divisions[1].Teams[0].StatsCollection.Add(new PlayerStats(2023) { Wins = 2, Losses = 10 });

        string html = league.HistoricalStandingsHTML(HtmlFormat.standard, c);

        Assert.True(html.IndexOf("pgID=" + best.TeamID + "\"") < html.IndexOf("pgID=" + c.Divisions[1].Teams[0].TeamID + "\""));
        // 10 wins in 12 games is 0.8333, printed as ".833" with no leading zero after the ties
        // column.
        Assert.Contains("<td>10</td><td>2</td><td>0</td><td>.833</td>", html);
        Assert.DoesNotContain("<tr><tr>", html);
        Assert.Contains("NC WINS", html);
        league.LeagueFormat = LeagueFormat.Open;
        // The "NC WINS" heading is written only when the league format is not Open.
        Assert.DoesNotContain("NC WINS", league.HistoricalStandingsHTML(HtmlFormat.standard, c));
    }

    [Fact]
    public void PowerRankingsListTheTop25FullAndShort()
    {
        League league = NewLeague();
        Team last = league.Teams.OrderBy(t => t.TeamRank).Last();
        Team first = league.Teams.First(t => t.TeamRank == 1);
        // Only this one game is planted, so the top team's row shows 1-0 with 35 points for and 0
        // against.
        Play(league, first, last, 35, 0);

        string full = league.TeamPowerRankingsHTML(HtmlFormat.standard, false);
        string shortList = league.TeamPowerRankingsShortHTML(HtmlFormat.external, false);

        // Only 25 teams appear, so the last-ranked team never gets a "name (record)" entry.
        Assert.Equal(25, Count(full, "</td></tr>"));
        Assert.DoesNotContain(last.TeamName + " (", full);
        Assert.Contains("<td>1</td><td>" + first.TeamLogo_Small_HTML_External + "</td>", full);
        Assert.Contains("<td>1</td><td>0</td><td>1.000</td><td>35</td><td>0</td>", full);
        Assert.Contains("<td>1</td><td>" + first.TeamLogo_Small_HTML_Internal + "</td><td align=\"left\">" + first.TeamName + " (1-0)</td>", shortList);
        // One "</tr>" belongs to the heading row, which leaves 25 team rows.
        Assert.Equal(25, Count(shortList, "</tr>") - 1);
    }

    [Fact]
    public void TrainingCampResultsForTheLeagueAndOneTeam()
    {
        League league = NewLeague();
        Team t = league.Teams[4];
        // Planted gains cover a rise, a fall, no change, and -999, which the page leaves out.
        Named(t, Position.QB, "Gainer").TrainingCampGains = 7;
        Named(t, Position.RB, "Loser").TrainingCampGains = -5;
        Named(t, Position.WR, "Steady").TrainingCampGains = 0;
        Named(t, Position.TE, "Skipped").TrainingCampGains = -999;

        // A team ID of 0 asks for the whole league; any other ID asks for that team alone.
        string all = league.TrainingCampResultsHTML(HtmlFormat.standard, false, 0);
        string one = league.TrainingCampResultsHTML(HtmlFormat.standard, false, t.TeamID);

        Assert.Contains("TOP PERFORMERS", all);
        Assert.Contains("<td>Z. Gainer</td><td>QB</td><td>" + t.Abbreviation + "</td>", all);
        Assert.Contains("<td>Z. Loser</td><td>RB</td><td>" + t.Abbreviation + "</td>", all);
        // The league page gives every team its own five-column heading; the one-team page gives
        // just one.
        Assert.Equal(league.Teams.Count, Count(all, "<th colspan=5"));
        Assert.DoesNotContain("TOP PERFORMERS", one);
        Assert.Equal(1, Count(one, "<th colspan=5"));
        Assert.Contains("Z. Steady", one);
        Assert.DoesNotContain("Z. Skipped", one);
        // The -999 player is the only row dropped, so a gain of 0 is still listed.
        Assert.Equal(t.Players.Count - 1, Count(one, "</td></tr>"));
    }

    [Fact]
    public void RecruitingResultsForTheLeagueAndOneTeam()
    {
        League league = NewLeague();
        Team t = league.Teams[2];
        Team from = league.Teams[7];
        Player star = Named(t, Position.QB, "Star");
        star.Experience = 0;
        star.StarRating = 5;
        Player moved = Named(t, Position.WR, "Moved");
        moved.Experience = 0;
        moved.Transfer = true;
        moved.PreviousTeamID = from.TeamID;
        // Players with no experience count as incoming recruits, the renamed star and transfer
        // included.
        int incoming = t.Players.Count(a => a.Experience == 0);

        string all = league.RecruitingResultsHTML(HtmlFormat.standard, false, 0);
        string one = league.RecruitingResultsHTML(HtmlFormat.standard, false, t.TeamID);

        // One row per team plus one heading row.
        Assert.Equal(league.Teams.Count, Count(all, "</tr>") - 1);
        // Rank, then the team, then seven counts: one heading a cell.
        string heading = all.Substring(0, all.IndexOf("</tr>"));
        Assert.True(heading.IndexOf(">Rank<") < heading.IndexOf(">TEAM<"));
        Assert.Equal(9, Count(heading, "<th "));
        // Checks the team's row through five counts: incoming players, three fixed values, then
        // players with no experience rated four stars or more.
        Assert.Contains("pgID=" + t.TeamID + "\">" + t.TeamName + "</a></td><td>" + incoming + "</td><td>0</td><td>1</td><td>0</td><td>" + t.Players.Count(a => a.Experience == 0 && a.StarRating >= 4) + "</td>", all);
        Assert.Equal(incoming, Count(one, "</tr>") - 1);
        // A StarRating of 5 is drawn as five asterisks after the hometown and rating cells.
        Assert.Contains("<td>Z. Star</td><td>QB</td><td>" + star.HomeTown + "</td><td>" + star.PlayerRating + "</td><td>*****</td>", one);
        // The transfer link's href is the previous team's name.
        Assert.Contains("<a href='" + from.TeamName + "'>Transfer</a>", one);
    }

    /// <summary>Gives one player of each position (and a freshman RB) a season to be judged on.</summary>
    static List<Player> Candidates(League league)
    {
        List<Player> list = new List<Player>();
        // Values count down from 100 in BasePositions order, so the first base position gets the
        // highest value and every later one ranks below it.
        int value = 100;
        foreach (Position pos in AppUtilities.BasePositions)
        {
            Player p = league.Teams[1].Players.First(a => a.Position == pos);
            p.SeasonStats.PerformanceValue = value--;
            p.Class = PlayerClass.Senior;
            list.Add(p);
        }
        Player freshman = league.Teams[3].Players.First(a => a.Position == Position.RB);
        freshman.Class = PlayerClass.Freshman;
        freshman.SeasonStats.PerformanceValue = 1;
        list.Add(freshman);
        return list;
    }

    [Fact]
    public void SeasonAwardsShowTopThreeOrNoAwards()
    {
        League league = NewLeague();
        // A fresh league has no season performances, so the page reports that no awards will be
        // given.
        Assert.Contains("No_Awards_To_Be_Given", league.AwardsHTML(HtmlFormat.standard, false));
        List<Player> candidates = Candidates(league);

        string html = league.AwardsHTML(HtmlFormat.standard, false);

        Assert.Contains("<th colspan=20>Overall_Offensive_Player_of_the_Year</th>", html);
        Assert.Contains(candidates[0].SeasonStats.PerformanceDisplay(candidates[0], false, false), html);
        // Counting rows from the defensive heading onward and subtracting those from the special
        // teams heading onward leaves the rows between them: the three defensive nominees.
        Assert.Equal(3, Count(html.Substring(html.IndexOf("Defensive_Player_of_the_Year")), "<tr class=tableRow") - Count(html.Substring(html.IndexOf("Special_Teams_Player_of_the_Year")), "<tr class=tableRow"));
        // Passing false only renders the page; no award is recorded on any player.
        Assert.Empty(candidates.SelectMany(p => p.Awards));
    }

    [Fact]
    public void RecordingAwardsGivesWinnersAndChangesPrestigeWithMailAndNews()
    {
        League league = NewLeague();
        List<Player> candidates = Candidates(league);
        // Every team starts at 95, so any prestige change shows up as a difference from 95.
        foreach (Team t in league.Teams)
            t.Prestige = 95;
        // The season's best player is a linebacker: the overall award is his, the overall offensive one a QB's.
        Player linebacker = candidates.First(p => p.Position == Position.LB);
        linebacker.SeasonStats.PerformanceValue = 500;

        league.AwardsHTML(HtmlFormat.standard, true);

        Assert.Contains("2024 Overall_Player_of_the_Year", linebacker.Awards);
        Assert.Contains("2024 Overall_Offensive_Player_of_the_Year", candidates[0].Awards);
        // The kicker judged is team 1's first kicker, the one Candidates gave a season value.
        Assert.Contains("2024 Kicker_of_the_Year", league.Teams[1].Players.First(a => a.Position == Position.K).Awards);
        Assert.Contains("2024 Running_Back_of_the_Year", candidates.Last().Awards);
        // Every team drops from 95 to 92, a change of 3, which the board mail and news text below
        // both carry.
        Assert.All(league.Teams, t => Assert.Equal(92, t.Prestige));
        // Team 0 receives exactly one message, sent by the board.
        IXDATOR.Message mail = league.Teams[0].Messages.Single();
        Assert.Equal(Constants.BoardTranslation, mail.From);
        Assert.Equal(string.Format(Constants.BoardDrop, 3), mail.Text);
        // The league gets a single news item for the prestige change.
        NewsMessage news = league.NewsMessages.Single();
        Assert.Equal(Constants.NewsPrestigalChange, news.ArticleHeader);
        Assert.Contains(Constants.PrestigeLossSign + "3" + Constants.PrestigeLabel + league.Teams[0].TeamName, news.ArticleText);
    }

    /// <summary>Draws the lowest value every time, so the prestige rolls can be worked out.</summary>
    class LowestRandom : Random
    {
        /// <summary>
        /// Only these two overloads are pinned; Next() and Next(int) still draw at random.
        /// </summary>
        public override int Next(int minValue, int maxValue) { return minValue; }
        public override double NextDouble() { return 0; }
    }

    [Fact]
    public void AHomeLossCostsPrestigeAgainstAWeakerVisitorAndNotAgainstAStrongerOne()
    {
        League league = NewLeague();
        // Candidates gives the season enough performances for awards to be recorded at all.
        Candidates(league);
        Team lostToStronger = league.Teams[20], lostToWeaker = league.Teams[21];
        lostToStronger.Prestige = lostToWeaker.Prestige = 85;
        // Both home teams start from the same prestige and power ranking, so their results differ
        // only through their visitors.
        lostToStronger.PowerRanking = lostToWeaker.PowerRanking = 1;
        league.Teams[22].Prestige = 99;
        league.Teams[23].Prestige = 50;
        Play(league, lostToStronger, league.Teams[22], 0, 60);
        Play(league, lostToWeaker, league.Teams[23], 0, 60);
        FieldInfo random = typeof(AppUtilities).GetField("random", BindingFlags.Static | BindingFlags.NonPublic);
        object drawn = random.GetValue(null);
        // The private static random field is swapped for the minimum-drawing one, and the finally
        // block restores it even if recording throws.
        random.SetValue(null, new LowestRandom());
        try
        {
            league.AwardsHTML(HtmlFormat.standard, true);
        }
        finally
        {
            random.SetValue(null, drawn);
        }

        // A winless 0-60 season at 85 costs 13, doubled to 26: one step plus the roll. The loss
        // to a visitor 35 below costs 3 more, 32 in all: a second step.
        Assert.Equal(83, lostToStronger.Prestige);
        Assert.Equal(82, lostToWeaker.Prestige);
    }

    [Fact]
    public void RecordingAwardsWithoutPrestigeChangeOnlyGivesAwards()
    {
        League league = NewLeague();
        Candidates(league);
        // With PrestigeChange.None, recording the awards must leave every team's prestige alone
        // and post no news.
        league.PrestigeChangeSetting = PrestigeChange.None;
        int before = league.Teams[0].Prestige;

        league.AwardsHTML(HtmlFormat.standard, true);

        Assert.Equal(before, league.Teams[0].Prestige);
        Assert.Empty(league.NewsMessages);
    }

    [Fact]
    public void AllStarRostersListNorthAndSouthIds()
    {
        League league = NewLeague();
        Player north = Named(league.Teams[0], Position.LB, "Northman");
        Player south = Named(league.Teams[1], Position.CB, "Southman");
        Named(league.Teams[2], Position.CB, "Homebody");
        league.Schedule.SeniorBowlNorth.Add(north.PlayerID);
        // The all-star lists hold player IDs, not players.
        league.Schedule.SeniorBowlSouth.Add(south.PlayerID);

        string html = league.ProBowlHTML(HtmlFormat.standard);

        // North players are listed before the South heading and South players after it; a player
        // on neither list does not appear.
        Assert.True(html.IndexOf("Z. Northman") < html.IndexOf("South_All_Star_Team"));
        Assert.True(html.IndexOf("Z. Southman") > html.IndexOf("South_All_Star_Team"));
        Assert.DoesNotContain("Homebody", html);
    }

    [Fact]
    public void PositionBenchmarksAverageActivePlayersElseAllPlayers()
    {
        League league = NewLeague();
        // The benchmarks are cleared first, so the values come from this league rather than
        // whatever an earlier league left behind.
        LeagueProvider.PositionBenchmarks.Clear();
        // With no active kickers, the kicker benchmark must fall back to the average over all
        // kickers.
        foreach (Player k in league.AllPlayers.Where(a => a.Position == Position.K))
            k.IsActive = false;

        double qb = league.GetBenchmark(Position.QB, PlayerRating.Arm);

        Assert.Equal(league.AllActivePlayers.Where(a => a.Position == Position.QB).Average(a => a.Attributes.Arm), qb);
        Assert.Equal(league.AllPlayers.Where(a => a.Position == Position.K).Average(a => a.Attributes.KickDistance), league.GetBenchmark(Position.K, PlayerRating.KickDistance));
    }

    [Fact]
    public void ConferenceDivisionAndScheduleLookups()
    {
        League league = NewLeague();
        Conference c = league.GetConferenceByName(league.Conferences[1].Name);

        Assert.Same(league.Conferences[1], c);
        // Name lookup is case-sensitive. The test assumes the conference name has lowercase
        // letters, so its upper-cased form matches nothing.
        Assert.Null(league.GetConferenceByName(c.Name.ToUpper()));
        Assert.Same(c.Divisions[1], League.GetDivisionByName(c, c.Divisions[1].Name));
        Assert.Null(League.GetDivisionByName(c, "Nowhere"));
        Assert.Same(league.Schedule, league.GetScheduleBySeason(2024));
        // An unknown season gives null rather than throwing.
        Assert.Null(league.GetScheduleBySeason(1999));
    }

    [Fact]
    public void PlayersSortByEachKeyFamilyBothWays()
    {
        NewLeague();
        Player a = new Player { FirstName = "Al", LastName = "Bee", Position = Position.WR };
        Player b = new Player { FirstName = "Cy", LastName = "Dee", Position = Position.QB };
        a.SeasonStats.PassingYards = 50;
        b.SeasonStats.PassingYards = 10;
        a.GameStats.Tackles = 1;
        b.GameStats.Tackles = 3;
        b.Skills.QB = 90;
        List<Player> list = new List<Player> { a, b };

        // A "Desc" suffix reverses a key's order; for example, "PY" puts 10 yards before 50 and
        // "PYDesc" puts 50 first.
        Assert.Equal(new[] { a, b }, Team.GetPlayersSortedList("Name", list));
        Assert.Equal(new[] { b, a }, Team.GetPlayersSortedList("NameDescending", list));
        Assert.Equal(new[] { b, a }, Team.GetPlayersSortedList("Position", list));
        // By "Player Value" ascending, a comes before b; the descending recruit key puts b first.
        Assert.Equal(new[] { a, b }, Team.GetPlayersSortedList("Player Value", list));
        Assert.Equal(new[] { b, a }, Team.GetPlayersSortedList("Player Recruit ValueDesc", list));
        Assert.Equal(new[] { b, a }, Team.GetPlayersSortedList("PY", list));
        Assert.Equal(new[] { a, b }, Team.GetPlayersSortedList("PYDesc", list));
        Assert.Equal(new[] { b, a }, Team.GetPlayersSortedList("Game TacklesDesc", list));
        // Sorting returns a new list and leaves the one passed in unchanged.
        Assert.Equal(new[] { a, b }, list);
    }

    [Fact]
    public void SortingPlayersByAnUnknownKeyThrows()
    {
        List<Player> list = new List<Player> { new Player() };
        // An unknown key throws a plain Exception, and its message spells the "Desc" suffix out as
        // "Descending".
        Assert.Equal("Couldn't sort by this value: HeightDescending", Assert.Throws<Exception>(() => Team.GetPlayersSortedList("HeightDesc", list)).Message);
        Assert.Equal("Couldn't sort by this value: Height", Assert.Throws<Exception>(() => Team.GetPlayersSortedList("Height", list)).Message);
    }

    [Fact]
    public void NewTeamSavesItsLogosFromThePlaceholderArt()
    {
        League league = NewLeague();
        // Old files for team 77 are deleted first, so the asserts only pass if the constructor
        // writes the logos.
        foreach (string f in Directory.GetFiles(league.LogoPath, "77*"))
            File.Delete(f);

        // Constructing the team saves a normal, a small and a large logo under the league's logo
        // path.
        Team t = new Team(77);

        Assert.True(File.Exists(Path.Combine(league.LogoPath, "77.png")));
        Assert.True(File.Exists(Path.Combine(league.LogoPath, "77_small.png")));
        Assert.True(File.Exists(Path.Combine(league.LogoPath, "77_large.png")));
        // The small logo is 25 pixels wide and the large one 300.
        Assert.Equal(25, t.TeamLogo_Small.Width);
        Assert.Equal(300, t.TeamLogo_Large.Width);
        // BowlStats takes the current league's season.
        Assert.Equal(2024, t.BowlStats.Season);
        Assert.Equal(5, t.OffensiveFormations.Count);
    }

    [Fact]
    public void PlaceholderTeamsGetFixedNamesAndNoSeasonBowlStats()
    {
        NewLeague();
        // IDs -1000, -1001 and 0 are special teams that get fixed names instead of generated ones.
        Team list = new Team(-1000);
        Team eliminated = new Team(-1001);
        Team retired = new Team(0);

        Assert.Equal(new[] { "*PLAYERLIST*", "*PL*" }, new[] { list.School, list.Abbreviation });
        Assert.Equal(new[] { "COACH ELIMINATED", "CE" }, new[] { eliminated.School, eliminated.Abbreviation });
        Assert.Equal("*RETIRED INDEPENDENT*", retired.School);
        // Team 0's BowlStats season stays 0, while its SeasonStats still takes the current season.
        Assert.Equal(0, retired.BowlStats.Season);
        Assert.Equal(2024, retired.SeasonStats.Season);
    }
}
