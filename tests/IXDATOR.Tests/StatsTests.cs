/*
 * Checks the league's sorting, lookup and stats-table queries against leagues built by
 * LeagueFactory, with stats filled in by reflection. Players of a conference, players of a given
 * list and teams are sorted by string keys. Each result is first compared with its source as a set
 * of ids, then walked pair by pair with AssertOrdered, which reads the sort path through Key. Id
 * lookups are tested across rosters, recruits, transfers and retired players, and
 * PlayerStatsToDataTable is tested for its columns, filters, qualification bars and playoff or
 * career sources, ending with the main window's Stats menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;
using Xunit;

public class StatsTests
{
    static League NewLeague()
    {
        return LeagueFactory.CreateStartLeague(2024);
    }

    /// <summary>
    /// Built lazily by SharedLeague and reused by every theory row that calls it.
    /// </summary>
    static League shared;

    /// <summary>One league for the sort theories, which only give stats the same values again; made current on each use.</summary>
    static League SharedLeague()
    {
        if (shared == null)
            shared = NewLeague();
        LeagueContext.GameSettings = shared;
        return shared;
    }

    /// <summary>Gives every int stat of each player's season and game stats a value of its own.</summary>
    static void Fill(IEnumerable<Player> players)
    {
        // Only writable int properties are filled, so derived or non-int stats keep their values.
        var props = typeof(PlayerStats).GetProperties().Where(a => a.PropertyType == typeof(int) && a.CanWrite).ToList();
        int i = 0;
        foreach (Player p in players)
        {
            for (int j = 0; j < props.Count; j++)
            {
                // The moduli keep values small and repeating, which gives many ties for the
                // tie-break to settle; for example, player 1 and property 2 get (37 + 22) % 29 = 1
                // for the season and (13 + 14) % 31 = 27 for the game.
                props[j].SetValue(p.SeasonStats, (i * 37 + j * 11) % 29, null);
                props[j].SetValue(p.GameStats, (i * 13 + j * 7) % 31, null);
            }
            i++;
        }
    }

    /// <summary>"Season.X" and "Game.X" read a stat; any other path reads a member of the object.</summary>
    static object Key(object o, string path)
    {
        string[] parts = path.Split('.');
        // A two-part path switches to the stats object first; "Season" works for teams and players
        // alike, but any other prefix casts to Player and reads GameStats.
        if (parts.Length == 2)
            o = parts[0] == "Season" ? (o is Team ? ((Team)o).SeasonStats : ((Player)o).SeasonStats) : ((Player)o).GameStats;
        string name = parts[parts.Length - 1];
        // Reflection throws here if the name is not a property of the object's runtime type.
        return o.GetType().GetProperty(name).GetValue(o, null);
    }

    /// <summary>The list runs in order of the key, and where keys tie, in order of the tie-break member.</summary>
    static void AssertOrdered<T>(List<T> list, string path, bool descending, string tieBreak)
    {
        for (int k = 1; k < list.Count; k++)
        {
            // Comparer.Default compares the boxed values, so ints, strings and enums all work; c
            // is negative when the earlier item's key is smaller.
            int c = Comparer.Default.Compare(Key(list[k - 1], path), Key(list[k], path));
            Assert.True(descending ? c >= 0 : c <= 0, path + " out of order at " + k);
            // Ties are always checked in ascending order, whatever the direction of the main key.
            if (c == 0 && tieBreak != null)
                Assert.True(Comparer.Default.Compare(Key(list[k - 1], tieBreak), Key(list[k], tieBreak)) <= 0, tieBreak + " out of order at " + k);
        }
    }

    static List<Player> InConference(League league, Conference conf)
    {
        // Membership comes from the player's CollegeConference name, not from his team.
        return league.AllActivePlayers.Where(a => a.CollegeConference == conf.Name).ToList();
    }

    // Players of a conference

    [Theory]
    [InlineData("Position", true, "Position")]
    [InlineData("Rating", true, "PlayerValue")]
    [InlineData("Year", false, "Class")]
    [InlineData("Pause", true, "Game.PassingAttempts")]
    [InlineData("Length", false, "Game.RushingAttempts")]
    [InlineData("Athl", true, "Game.Catches")]
    [InlineData("Otbl", false, "Game.Tackles")]
    [InlineData("GdSec", true, "Season.PassingYards")]
    [InlineData("Recog", false, "Season.RushingYards")]
    [InlineData("Pspd", true, "Season.ReceivingYards")]
    [InlineData("Bspd", false, "Season.Tackles")]
    [InlineData("Tackle", true, "Season.Tackles")]
    [InlineData("Back", true, "Season.Safeties")]
    [InlineData("Back", false, "Season.PassingInterceptions")]
    [InlineData("Catch", false, "Season.Interceptions")]
    [InlineData("Carry", true, "Season.PassingCompletions")]
    [InlineData("Carry", false, "Season.PassingTouchdowns")]
    public void ConferencePlayersSortByEachKeyHighestFirst(string key, bool season, string path)
    {
        League league = SharedLeague();
        Conference conf = league.Conferences[1];
        List<Player> players = InConference(league, conf);
        Fill(players);
        // Appending StatType.Season picks the season branch, where the same key can follow a
        // different stat, as the Back and Carry rows show.
        List<Player> sorted = league.GetPlayersSortedList(season ? key + StatType.Season : key, false, conf);
        // Comparing both lists ordered by id shows that the sort neither dropped nor added
        // players.
        Assert.Equal(players.OrderBy(a => a.PlayerID), sorted.OrderBy(a => a.PlayerID));
        // Every key here puts the highest value first and breaks ties by last name from A to Z.
        AssertOrdered(sorted, path, true, "LastName");
    }

    [Fact]
    public void ConferencePlayersByLastNameRunZToAInTheSeasonBranchAndAToZOtherwise()
    {
        League league = NewLeague();
        Conference conf = league.Conferences[0];
        // The season branch of the last-name key runs Z to A and the other branch A to Z; no
        // tie-break is checked.
        AssertOrdered(league.GetPlayersSortedList("LastNameSeason", false, conf), "LastName", true, null);
        AssertOrdered(league.GetPlayersSortedList("LastName", false, conf), "LastName", false, null);
        Assert.Equal(InConference(league, conf).Count, league.GetPlayersSortedList("LastName", false, conf).Count);
    }

    [Fact]
    public void ConferenceBlockRanksOnlyHighApyInTheSeasonBranchAndNoQuarterbacksOtherwise()
    {
        League league = NewLeague();
        Conference conf = league.Conferences[0];
        List<Player> players = InConference(league, conf);
        Fill(players);
        // Only these two players get a large Apy, and the season branch of Block is expected to
        // keep exactly them.
        players[3].Apy = 9000000;
        players[8].Apy = 12000000;
        List<Player> season = league.GetPlayersSortedList("BlockSeason", false, conf);
        Assert.Equal(new[] { players[3], players[8] }.OrderBy(a => a.PlayerID), season.OrderBy(a => a.PlayerID));
        AssertOrdered(season, "Season.PointsFor", true, "LastName");

        // Without the season suffix, Block keeps every player except quarterbacks and still orders
        // by Season.PointsFor.
        List<Player> plain = league.GetPlayersSortedList("Block", false, conf);
        Assert.Equal(players.Count(a => a.Position != Position.QB), plain.Count);
        Assert.DoesNotContain(plain, a => a.Position == Position.QB);
        AssertOrdered(plain, "Season.PointsFor", true, "LastName");
    }

    [Fact]
    public void ConferenceStatColumnKeepsOnlyQualifiedPassersWhenAsked()
    {
        League league = NewLeague();
        Conference conf = league.Conferences[0];
        List<Player> players = InConference(league, conf);
        Fill(players);
        // Zeroing all attempts first leaves the three set below as the only passers, which makes
        // 15 the top count.
        foreach (Player p in players)
            p.SeasonStats.PassingAttempts = 0;
        // The bar is 65% of the top count, truncated: 0.65 * 15 = 9.75 gives 9.
        players[0].SeasonStats.PassingAttempts = 15;
        players[1].SeasonStats.PassingAttempts = 9;
        // Player 1 meets the bar of 9 exactly and player 2 misses it by one, so the bar is
        // inclusive.
        players[2].SeasonStats.PassingAttempts = 8;
        // The key is the column text of RushingYardsPG; the order it gives is checked against the
        // paths below.
        string column = StatisticText.StatDatumText[StatisticDatum.RushingYardsPG];

        List<Player> season = league.GetPlayersSortedList(column + "Season", true, conf);
        Assert.Equal(new[] { players[0], players[1] }.OrderBy(a => a.PlayerID), season.OrderBy(a => a.PlayerID));
        AssertOrdered(season, "Season.PassingInterceptions", true, "LastName");

        // The non-season branch keeps every player, sorted by passing rating, when the flag is
        // false, and keeps the same two passers when it is true.
        List<Player> plain = league.GetPlayersSortedList(column, false, conf);
        Assert.Equal(players.Count, plain.Count);
        AssertOrdered(plain, "Season.PassingRating", true, "LastName");
        Assert.Equal(2, league.GetPlayersSortedList(column, true, conf).Count);
    }

    [Fact]
    public void ConferencePlayersGiveAnEmptyListForAnUnknownKeyOrNoPlayersAndThrowWithoutAConference()
    {
        League league = NewLeague();
        Conference conf = league.Conferences[0];
        Assert.Empty(league.GetPlayersSortedList("Nothing", false, conf));
        Assert.Empty(league.GetPlayersSortedList("NothingSeason", false, conf));
        // An "...Average" key goes to the season branch, where no column ends in "Average".
        Assert.Empty(league.GetPlayersSortedList("RatingAverage", false, conf));
        // A conference with no players gives an empty list rather than an error.
        Assert.Empty(league.GetPlayersSortedList("LastName", false, new Conference { Name = "Empty" }));
        // A null conference is dereferenced and throws.
        Assert.Throws<NullReferenceException>(() => league.GetPlayersSortedList("LastName", false, null));
    }

    // Players of a list

    [Theory]
    [InlineData("Name", "FullName")]
    [InlineData("Position", "Position")]
    [InlineData("PlayerValue", "PlayerValue")]
    [InlineData("SeasonPassCompletionPercentage", "Season.PassingCompletionPercentage")]
    [InlineData("GamePassingAttempts", "Game.PassingAttempts")]
    [InlineData("GameRushingAttempts", "Game.RushingAttempts")]
    [InlineData("GameReceptions", "Game.Catches")]
    [InlineData("GameFGAttempted", "Game.FGAttempted")]
    [InlineData("GameFGMade", "Game.FGMade")]
    [InlineData("SeasonPassingYards", "Season.PassingYards")]
    [InlineData("SeasonRushingYards", "Season.RushingYards")]
    [InlineData("SeasonReceivingYards", "Season.ReceivingYards")]
    [InlineData("SeasonTackles", "Season.Tackles")]
    [InlineData("SeasonSacks", "Season.Sacks")]
    [InlineData("SeasonInterceptions", "Season.Interceptions")]
    public void ListPlayersSortByEachKeyAscendingOrDescending(string key, string path)
    {
        League league = SharedLeague();
        // The team's own roster list is passed in, so the last assert can check that it was not
        // reordered.
        List<Player> players = league.Teams[2].Players;
        Fill(players);
        List<Player> before = players.ToList();
        // Name sorts by FullName, whose ties are not checked against last name.
        string tieBreak = key == "Name" ? null : "LastName";

        // A plain key sorts ascending; the same key with Descending appended puts the highest
        // first.
        List<Player> up = league.GetPlayersSortedList(key, players);
        Assert.Equal(players.OrderBy(a => a.PlayerID), up.OrderBy(a => a.PlayerID));
        AssertOrdered(up, path, false, tieBreak);
        List<Player> down = league.GetPlayersSortedList(key + "Descending", players);
        Assert.Equal(players.Count, down.Count);
        AssertOrdered(down, path, true, tieBreak);
        // The source list keeps its order, so the sort works on a copy.
        Assert.Equal(before, players);
    }

    [Fact]
    public void ListPlayersSortDescendingForRevAndGiveAnEmptyListForUnknownKeysMissingStatsOrNoPlayers()
    {
        League league = NewLeague();
        List<Player> players = league.Teams[0].Players;
        // "NameRev" becomes "NameDescending".
        Assert.Equal(players.OrderByDescending(p => p.FullName), league.GetPlayersSortedList("NameRev", players));
        Assert.Empty(league.GetPlayersSortedList("Nothing", players));
        Assert.Empty(league.GetPlayersSortedList("NothingDescending", players));
        Assert.Empty(league.GetPlayersSortedList("Name", new List<Player>()));
        // A null player list gives an empty result rather than throwing.
        Assert.Empty(league.GetPlayersSortedList("Name", null));
        players[4].SeasonStats = null;
        // One player without season stats empties the result for a season key, while a game key
        // below still returns every player.
        Assert.Empty(league.GetPlayersSortedList("SeasonTackles", players));
        Assert.Equal(players.Count, league.GetPlayersSortedList("GameFGMade", players).Count);
        // A null key throws even when there are no players to sort.
        Assert.Throws<NullReferenceException>(() => league.GetPlayersSortedList(null, new List<Player>()));
    }

    // Teams

    [Theory]
    [InlineData(940301259, "TeamName")]
    [InlineData(940240546, "School")]
    [InlineData(940291633, "Season.PassingYards")]
    [InlineData(940291664, "Season.RushingYards")]
    [InlineData(940291699, "Season.ReceivingYards")]
    [InlineData(940250567, "Season.Tackles")]
    [InlineData(940250621, "Season.Sacks")]
    [InlineData(940250421, "Season.Safeties")]
    [InlineData(940250389, "Season.Interceptions")]
    [InlineData(940240737, "Season.PassingTouchdowns")]
    [InlineData(940240705, "Season.FGMade")]
    [InlineData(940240517, "Season.PointsFor")]
    public void TeamsSortByEachKeyOfTheTableWithAndWithoutAConference(int id, string path)
    {
        League league = SharedLeague();
        // Team season stats get (TeamID * 7 + name length) % 11, so teams tie often and the
        // TeamName tie-break gets exercised; for example, team 3 and a 9-letter property get (21 +
        // 9) % 11 = 8.
        var props = typeof(PlayerStats).GetProperties().Where(a => a.PropertyType == typeof(int) && a.CanWrite).ToList();
        foreach (Team t in league.Teams)
            foreach (var prop in props)
                prop.SetValue(t.SeasonStats, (t.TeamID * 7 + prop.Name.Length) % 11, null);
        // Each id resolves through StringResolver.esa to the key the teams table uses for the
        // paired path.
        string key = StringResolver.esa(id);
        // Only the name key sorts A to Z; the others put the highest first.
        bool descending = path != "TeamName";

        // A null conference sorts every team in the league.
        List<Team> all = league.GetTeamsSortedList(key, null);
        Assert.Equal(league.Teams.OrderBy(a => a.TeamID), all.OrderBy(a => a.TeamID));
        AssertOrdered(all, path, descending, "TeamName");

        Conference conf = league.Conferences[1];
        List<Team> some = league.GetTeamsSortedList(key, conf);
        // With a conference, only teams whose Conference name matches are returned.
        Assert.Equal(league.Teams.Where(a => a.Conference == conf.Name).OrderBy(a => a.TeamID), some.OrderBy(a => a.TeamID));
        AssertOrdered(some, path, descending, "TeamName");
    }

    [Fact]
    public void TeamsGiveAnEmptyListForKeysTheTablesDoNotHold()
    {
        League league = NewLeague();
        // known is the key the theory above pairs with TeamName; the next two keys append a
        // resolved suffix to it.
        string known = StringResolver.esa(940301259);
        Assert.Empty(league.GetTeamsSortedList("Nothing", null));
        // A key with the other table's ending builds that table on first use; under the
        // hidden-string stand-in its stripped key is never one of the table's keys.
        Assert.Empty(league.GetTeamsSortedList(known + StringResolver.esa(940250871), null));
        // After the first suffixed lookup, PrimarySortIndex holds 12 entries, the same count as
        // the keys the teams theory sorts by.
        Assert.Equal(12, LookupTables.PrimarySortIndex.Count);
        Assert.Empty(league.GetTeamsSortedList(known + StringResolver.esa(940250847), null));
        // With no teams, even a known key returns an empty list.
        league.Teams.Clear();
        Assert.Empty(league.GetTeamsSortedList(known, null));
    }

    // Players by id

    [Fact]
    public void PlayerIsFoundByIdInRostersRecruitsTransfersAndRetiredPlayers()
    {
        League league = NewLeague();
        Player rostered = league.Teams[5].Players[7];
        Player recruit = PlayerGenerator.GenerateRecruit(Position.QB);
        Player transfer = PlayerGenerator.GenerateRecruit(Position.WR);
        Player retired = PlayerGenerator.Generate(Position.LB, PlayerClass.Senior);
        // Each extra player sits in only one source (a new RecruitingClass, Transfers or
        // RetiredPlayers), so each assert below tests that one source.
        league.RecruitingClass = new RecruitingClass();
        league.RecruitingClass.Recruits.Add(recruit);
        league.Transfers.Add(transfer);
        league.RetiredPlayers.Add(retired);

        Assert.Same(rostered, league.GetPlayerByID(rostered.PlayerID));
        Assert.Same(recruit, league.GetPlayerByID(recruit.PlayerID));
        Assert.Same(transfer, league.GetPlayerByID(transfer.PlayerID));
        Assert.Same(retired, league.GetPlayerByID(retired.PlayerID));
        // Ids 0 and -1 match nothing and give null.
        Assert.Null(league.GetPlayerByID(0));
        Assert.Null(league.GetPlayerByID(-1));

        // GetRecruitOrTransferByID searches only recruits and transfers, so rostered and retired
        // players give null.
        Assert.Same(recruit, league.GetRecruitOrTransferByID(recruit.PlayerID));
        Assert.Same(transfer, league.GetRecruitOrTransferByID(transfer.PlayerID));
        Assert.Null(league.GetRecruitOrTransferByID(rostered.PlayerID));
        Assert.Null(league.GetRecruitOrTransferByID(retired.PlayerID));
        Assert.Null(league.GetRecruitOrTransferByID(0));
    }

    [Fact]
    public void PlayerByIdTakesTheFirstSourceAndSkipsMissingRecruitsAndTransfers()
    {
        League league = NewLeague();
        Player rostered = league.Teams[1].Players[0];
        Player twin = PlayerGenerator.GenerateRecruit(Position.K);
        // The twin shares the rostered player's id, so the player returned shows the search order:
        // GetPlayerByID looks in rosters before transfers.
        twin.PlayerID = rostered.PlayerID;
        league.Transfers.Add(twin);
        Assert.Same(rostered, league.GetPlayerByID(rostered.PlayerID));
        Assert.Same(twin, league.GetRecruitOrTransferByID(rostered.PlayerID));

        Player retired = PlayerGenerator.Generate(Position.P, PlayerClass.Senior);
        league.RetiredPlayers.Add(retired);
        // With RecruitingClass and Transfers set to null, both lookups must skip those sources
        // rather than throw.
        league.RecruitingClass = null;
        league.Transfers = null;
        Assert.Same(retired, league.GetPlayerByID(retired.PlayerID));
        Assert.Null(league.GetRecruitOrTransferByID(retired.PlayerID));
    }

    // The stats table

    static List<int> Ids(DataTable table)
    {
        // The id column's name ends in a colon and a space, and ids are sorted so that row order
        // does not matter.
        return table.Rows.Cast<DataRow>().Select(r => (int)r["Player ID: "]).OrderBy(a => a).ToList();
    }

    static List<int> Ids(IEnumerable<Player> players)
    {
        return players.Select(a => a.PlayerID).OrderBy(a => a).ToList();
    }

    static DataTable Table(League league, string type, int teamId = 0, bool historical = false, bool qualified = false, string playerType = null, bool playoffs = false, bool mustPass = false, Conference conf = null)
    {
        // The fourth argument is always null in these tests.
        return league.PlayerStatsToDataTable(type, teamId, historical, null, qualified, playerType, playoffs, mustPass, conf);
    }

    [Theory]
    [InlineData("Passing", "Att", "PassingAttempts")]
    [InlineData("Rushing", "Yds", "RushingYards")]
    [InlineData("Receiving", "Rec", "Catches")]
    [InlineData("Blocking", "Pancakes", "Pancakes")]
    [InlineData("Defense", "Tkl", "Tackles")]
    [InlineData("Special Teams", "KR", "KickoffReturns")]
    [InlineData("Kicking", "FGM", "FGMade")]
    [InlineData("Punts", "Punts", "Punts")]
    public void StatsTableOfEachTypeHasARowPerActivePlayerWithHisSeasonStats(string type, string column, string stat)
    {
        League league = NewLeague();
        Player p = league.Teams[3].Players[2];
        // Sets one season stat by the name paired with the column, so the row check below reads it
        // back through that column.
        typeof(PlayerStats).GetProperty(stat).SetValue(p.SeasonStats, 41, null);
        // An inactive rostered player must not get a row.
        league.Teams[4].Players[0].IsActive = false;

        DataTable table = Table(league, type);
        Assert.Equal(type, table.TableName);
        Assert.Equal(Ids(league.Teams.SelectMany(a => a.Players).Where(a => a.IsActive)), Ids(table));
        DataRow row = table.Rows.Cast<DataRow>().Single(r => (int)r["Player ID: "] == p.PlayerID);
        Assert.Equal(41, row[column]);
        Assert.Equal(p.FullName, row["Player"]);
        Assert.Equal(league.Teams[3].Abbreviation, row["Team"]);
    }

    [Fact]
    public void StatsTableOfAnUnknownTypeHasOnlyThePlayerColumns()
    {
        League league = NewLeague();
        DataTable table = Table(league, "Nothing", qualified: true);
        // An unknown type adds no stat columns, leaving the 6 player columns, and has no bar, so
        // qualified keeps every active player.
        Assert.Equal(6, table.Columns.Count);
        Assert.Equal(league.AllActivePlayers.Count, table.Rows.Count);
    }

    [Fact]
    public void StatsTableKeepsOneTeamOneConferenceOrThePlayersThatPassTheFilter()
    {
        League league = NewLeague();
        Team team = league.Teams[6];
        Conference conf = league.Conferences[0];
        // A team id keeps only that team's players, and a conference keeps players whose
        // CollegeConference matches.
        Assert.Equal(Ids(team.Players), Ids(Table(league, "Rushing", teamId: team.TeamID)));
        Assert.Equal(Ids(league.AllActivePlayers.Where(a => a.CollegeConference == conf.Name)), Ids(Table(league, "Rushing", conf: conf)));
        team.Players[0].PassesFilter = false;
        team.Players[1].PassesFilter = false;
        // mustPass drops the two players whose PassesFilter is false, in the historical table as
        // well.
        Assert.Equal(Ids(team.Players.Skip(2)), Ids(Table(league, "Rushing", teamId: team.TeamID, mustPass: true)));
        Assert.Equal(team.Players.Count - 2, Table(league, "Defense", teamId: team.TeamID, historical: true, mustPass: true).Rows.Count);
    }

    [Fact]
    public void QualifiedStatsTableKeepsPlayersAboveSixtyPercentOfTheTopCount()
    {
        League league = NewLeague();
        Team team = league.Teams[0];
        // The bar is 60% of the top count, truncated: 0.6 * 25 = 15, and a player must pass it.
        team.Players[0].SeasonStats.RushingAttempts = 25;
        team.Players[1].SeasonStats.RushingAttempts = 16;
        team.Players[2].SeasonStats.RushingAttempts = 15;
        // Player 0 with 25 and player 1 with 16 pass, while player 2 with exactly 15 does not, so
        // this bar is strict.
        Assert.Equal(Ids(team.Players.Take(2)), Ids(Table(league, "Rushing", qualified: true)));
        team.Players[3].SeasonStats.XPMade = 10;
        team.Players[4].SeasonStats.Punts = 10;
        // The kicking table is expected to keep exactly the player with 10 extra points made and
        // the one with 10 punts.
        Assert.Equal(Ids(team.Players.Skip(3).Take(2)), Ids(Table(league, "Kicking", qualified: true)));
        // A passer qualifies by his own stats: 15 attempts per game.
        team.Players[5].SeasonStats.PassingAttempts = 30;
        team.Players[5].SeasonStats.Games = 2;
        team.Players[6].SeasonStats.PassingAttempts = 29;
        team.Players[6].SeasonStats.Games = 2;
        // 30 attempts over 2 games is 15 per game and qualifies; 29 over 2 is 14.5 and does not.
        Assert.Equal(Ids(team.Players.Skip(5).Take(1)), Ids(Table(league, "Passing", qualified: true)));
        // A type with no bar keeps everyone.
        Assert.Equal(league.AllActivePlayers.Count, Table(league, "Punts", qualified: true).Rows.Count);
    }

    [Fact]
    public void PlayoffStatsTableReadsAndQualifiesOnPlayoffStats()
    {
        League league = NewLeague();
        Player p = league.Teams[2].Players[4];
        Player q = league.Teams[9].Players[1];
        p.PlayoffStats.Catches = 5;
        q.SeasonStats.Catches = 50;
        DataTable table = Table(league, "Receiving", playoffs: true, qualified: true);
        // p's 5 playoff catches make him the only qualifier, and q's 50 season catches are
        // ignored, so the bar is taken from playoff stats alone.
        Assert.Equal(new List<int> { p.PlayerID }, Ids(table));
        // The Rec column shows the playoff value, not the season one.
        Assert.Equal(5, table.Rows[0]["Rec"]);
    }

    [Fact]
    public void HistoricalStatsTableChoosesActiveRetiredOrAllPlayersAndReadsCareerStats()
    {
        League league = NewLeague();
        Player retired = PlayerGenerator.Generate(Position.RB, PlayerClass.Senior);
        retired.IsActive = false;
        retired.CareerStats.RushingYards = 3000;
        retired.CareerBowlStats.RushingYards = 300;
        league.RetiredPlayers.Add(retired);
        List<int> active = Ids(league.AllActivePlayers);

        // Without a player type, the historical table lists active and retired players together,
        // the same as "All".
        Assert.Equal(Ids(league.AllActivePlayers.Concat(new[] { retired })), Ids(Table(league, "Rushing", historical: true)));
        Assert.Equal(Ids(Table(league, "Rushing", historical: true)), Ids(Table(league, "Rushing", historical: true, playerType: "All")));
        Assert.Equal(active, Ids(Table(league, "Rushing", historical: true, playerType: "Active")));
        DataTable table = Table(league, "Rushing", historical: true, playerType: "Retired");
        Assert.Equal(new List<int> { retired.PlayerID }, Ids(table));
        // Historical rows read CareerStats, and with playoffs they read CareerBowlStats, as the
        // 300 below shows.
        Assert.Equal(3000, table.Rows[0]["Yds"]);
        Assert.Equal(300, Table(league, "Rushing", historical: true, playerType: "Retired", playoffs: true).Rows[0]["Yds"]);
        // An unrecognised player type gives no rows.
        Assert.Empty(Ids(Table(league, "Rushing", historical: true, playerType: "Other")));
    }

    [Fact]
    public void QualifiedHistoricalStatsTableQualifiesOnCareerOrBowlStats()
    {
        League league = NewLeague();
        Player a = league.Teams[1].Players[1];
        Player b = league.Teams[7].Players[3];
        a.CareerStats.Tackles = 100;
        b.CareerStats.Tackles = 59;
        b.CareerBowlStats.Tackles = 10;
        // For career tackles the top count of 100 sets a bar of 60, which b's 59 misses; for bowl
        // tackles b's 10 is the only count, so he alone qualifies.
        Assert.Equal(new List<int> { a.PlayerID }, Ids(Table(league, "Defense", historical: true, qualified: true)));
        Assert.Equal(new List<int> { b.PlayerID }, Ids(Table(league, "Defense", historical: true, qualified: true, playoffs: true)));
        a.CareerStats.PassingAttempts = 15;
        a.CareerStats.Games = 1;
        // 15 career attempts in 1 game is 15 per game, enough to qualify as a passer.
        Assert.Equal(new List<int> { a.PlayerID }, Ids(Table(league, "Passing", historical: true, qualified: true)));
    }

    [Fact]
    public void MainWindowMenuShowsTheStatsTableOfEachTypeInAGrid()
    {
        League league = NewLeague();
        MainWindow window = new MainWindow();
        // The window is shown so that its menu clicks can open owned forms.
        window.Show();
        ToolStripMenuItem menu = window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(a => a.Text == "Stats");
        foreach (ToolStripItem item in menu.DropDownItems)
            item.PerformClick();
        // Each Stats menu item opens exactly one owned form.
        Assert.Equal(menu.DropDownItems.Count, window.OwnedForms.Length);
        DataGridView grid = (DataGridView)window.OwnedForms[0].Controls[0];
        // Each form's first control is a grid bound to a DataTable, and the first table lists
        // every active player.
        Assert.Equal(league.AllActivePlayers.Count, ((DataTable)grid.DataSource).Rows.Count);

        window.ShowTeam(league.Teams[2].TeamID);
        // After ShowTeam, ShowStats is expected to list only that team's players.
        DataGridView shown = (DataGridView)window.ShowStats("Kicking", false).Controls[0];
        Assert.Equal(Ids(league.Teams[2].Players), Ids((DataTable)shown.DataSource));
        // Owned forms are closed before the window so that none stays open for later tests.
        foreach (Form f in window.OwnedForms)
            f.Close();
        window.Close();
    }
}
