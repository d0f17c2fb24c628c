/*
 * Drives the end-of-year stages through the main window's League menu and checks what each Next
 * stage click does to the league: players aging and retiring, coach contracts rolling over, signed
 * recruits being placed, training camp gains and the start of the next season. Each test builds a
 * start league, usually sets it to EndOfYearAwards, and opens a MainWindow that acts on that
 * league without being handed it. It then clicks Next stage a set number of times and inspects
 * objects it kept references to. From the awards state, one click reaches SigningDay, two
 * EndOfSeason, four StaffSigningWeek2, five BeginningOfSeason and six RegularSeason of the next
 * year. Every test closes its window at the end.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;
using Xunit;

public class OffseasonTests
{
    /// <summary>A start league at the year's awards, as the final's year-end step leaves it.</summary>
    static League AtAwards()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        // Only the state is set and nothing of the awards step itself runs, so rosters, staffs and
        // contracts are as the factory made them.
        league.State = LeagueState.EndOfYearAwards;
        return league;
    }

    /// <summary>
    /// Finds a League menu item by its exact text; First throws when the menu or the item is
    /// missing, so a renamed entry stops the calling test instead of clicking nothing.
    /// </summary>
    static ToolStripMenuItem Item(MainWindow window, string text)
    {
        ToolStripMenuItem menu = window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(a => a.Text == "League");
        // Opening the menu sets the item's state; it is closed again so that no drop-down is left
        // open on a closed window (under Mono its next paint throws and ends the message loop).
        menu.ShowDropDown();
        menu.HideDropDown();
        return menu.DropDownItems.Cast<ToolStripMenuItem>().First(a => a.Text == text);
    }

    /// <summary>Opens the League menu and clicks Next stage, as many times as asked.</summary>
    static void Next(MainWindow window, int clicks)
    {
        // The item is looked up again for every click, so each click sees the Enabled state left
        // by the stage just reached; PerformClick raises no Click on a disabled item.
        for (int i = 0; i < clicks; i++)
            Item(window, "Next stage").PerformClick();
    }

    [Fact]
    public void IntoEndOfSeasonSeniorsLeaveOthersMoveUpAndContractsRollOver()
    {
        League league = AtAwards();
        // Checks the factory's starting rule before anything is changed: a head coach wants a new
        // contract exactly when one contract year is left.
        Assert.All(league.Teams.Select(a => a.TeamStaff.HeadCoach), c => Assert.Equal(c.ContractYears == 1, c.WantsNewContract));
        Team t = league.Teams[2];
        Player senior = t.Players.First(a => a.Experience == 3);
        Player junior = t.Players.First(a => a.Experience == 2);
        // Three coaches on one team cover the rollover cases: 4 years drops to 3, 2 drops to 1 and
        // the coach starts wanting a new contract, and a re-signed coordinator takes his re-sign
        // terms of 3 years at 1.75 with Resigned cleared.
        Coach hc = t.TeamStaff.HeadCoach, oc = t.TeamStaff.OffensiveCoordinator, dc = t.TeamStaff.DefensiveCoordinator;
        hc.ContractYears = 4;
        oc.ContractYears = 2;
        dc.Resigned = true;
        dc.ResignSalary = 1.75;
        dc.ResignContractYears = 3;
        MainWindow window = new MainWindow();
        window.Show();

        // Retirement waits for the second click; at SigningDay the senior is still on the roster.
        Next(window, 1);
        Assert.Equal(LeagueState.SigningDay, league.State);
        Assert.Contains(senior, t.Players);
        Next(window, 1);

        Assert.Equal(LeagueState.EndOfSeason, league.State);
        Assert.DoesNotContain(senior, t.Players);
        // A retired senior stays in RetiredPlayers, inactive and with team ID 0, rather than being
        // dropped.
        Assert.Contains(senior, league.RetiredPlayers.Where(a => !a.IsActive && a.TeamID == 0));
        // Experience 2 becomes 3, and the class follows it to Senior.
        Assert.Equal(3, junior.Experience);
        Assert.Equal(PlayerClass.Senior, junior.Class);
        Assert.Equal(new[] { 3, 1, 3 }, new[] { hc.ContractYears, oc.ContractYears, dc.ContractYears });
        Assert.Equal(new[] { false, true, false }, new[] { hc.WantsNewContract, oc.WantsNewContract, dc.WantsNewContract });
        Assert.Equal(1.75, dc.Salary);
        Assert.False(dc.Resigned);
        window.Close();
    }

    [Fact]
    public void IntoEndOfSeasonTheSeasonsSignedRecruitsStayFreshmenOnTheirRosters()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        MainWindow window = new MainWindow();
        window.Show();
        UserTeamTests.Item(window, "Recruiting", "New recruiting class").PerformClick();
        // Setting the week to the last one makes this single recruiting run the final week, the
        // one in which recruits sign, so the signed list below is not empty.
        league.CurrentWeek = league.NumberofWeeks;
        BackgroundWorker worker = window.RunRecruitingWeek();
        // RunRecruitingWeek hands back its BackgroundWorker, and messages are pumped until it is
        // idle so that its completion has run before the asserts.
        while (worker.IsBusy)
            Application.DoEvents();
        List<Player> signed = league.RecruitingClass.Recruits.Where(a => a.TeamID != 0).ToList();
        Assert.NotEmpty(signed);
        // The state jumps straight to the awards, so two clicks reach EndOfSeason.
        league.State = LeagueState.EndOfYearAwards;

        Next(window, 2);

        Assert.Equal(LeagueState.EndOfSeason, league.State);
        Assert.All(signed, a => Assert.Contains(a, league.GetTeamByID(a.TeamID).Players));
        // The end-of-season aging that moves other players up leaves these signed recruits at
        // experience 0 and Freshman.
        Assert.All(signed, a => Assert.Equal(new[] { 0, (int)PlayerClass.Freshman }, new[] { a.Experience, (int)a.Class }));
        window.Close();
    }

    [Fact]
    public void ACoachWhoseContractRunsOutLeavesAtEndOfSeasonAndTheNextGameFillsHisJob()
    {
        League league = AtAwards();
        Team t = league.Teams[3];
        Coach leaving = t.TeamStaff.HeadCoach;
        // One year left and no re-signing is the case in which the coach leaves his job.
        leaving.ContractYears = 1;
        leaving.Resigned = false;
        MainWindow window = new MainWindow();
        window.Show();

        Next(window, 2);
        // The job stays empty through the offseason stages.
        Assert.Null(t.TeamStaff.HeadCoach);
        // Four more clicks from EndOfSeason reach RegularSeason, and the Game menu's Simulate week
        // then fills the job with a different coach.
        Next(window, 4);
        UserTeamTests.Item(window, "Game", "Simulate week").PerformClick();

        Assert.NotNull(t.TeamStaff.HeadCoach);
        Assert.NotSame(leaving, t.TeamStaff.HeadCoach);
        window.Close();
    }

    [Fact]
    public void IntoBeginningOfSeasonTrainingCampGainsShowOnTheTrainingCampPage()
    {
        League league = AtAwards();
        MainWindow window = new MainWindow();
        window.Show();
        Next(window, 4);
        Assert.Equal(LeagueState.StaffSigningWeek2, league.State);
        // Ratings are recorded at StaffSigningWeek2, the stage just before camp, keyed by player
        // object.
        Dictionary<Player, int> before = league.AllActivePlayers.ToDictionary(a => a, a => a.PlayerRating);

        Next(window, 1);

        Assert.Equal(LeagueState.BeginningOfSeason, league.State);
        // The recorded gain must equal the actual rating change, so a camp that changed ratings
        // without recording the gain, or recorded a gain it never applied, fails here.
        Assert.All(before, a => Assert.Equal(a.Key.PlayerRating - a.Value, a.Key.TrainingCampGains));
        Player best = league.AllActivePlayers.OrderByDescending(a => a.TrainingCampGains).First();
        Player worst = league.AllActivePlayers.OrderBy(a => a.TrainingCampGains).First();
        // At least one gain and one loss are required, so camp can lower ratings as well as raise
        // them.
        Assert.True(best.TrainingCampGains > 0 && worst.TrainingCampGains < 0);
        // The page the League > Training Camp Results menu shows (the viewer cannot hand its text back under Mono).
        string html = league.TrainingCampResultsHTML(HtmlFormat.standard, false, 0);
        foreach (Player p in new[] { best, worst })
            Assert.Contains("<td>" + p.ShortName + "</td><td>" + p.Position + "</td><td>" + p.TeamAbbreviation + "</td><td>" + p.Age + "</td><td>" + p.TrainingCampGains + "</td></tr>", html);
        window.Close();
    }

    [Fact]
    public void IntoNextSeasonWeekOneWithASecondScheduleAndSeasonStatsStartedOver()
    {
        League league = AtAwards();
        Team t = league.Teams[5];
        // The team's 9 wins are set only on the season record and must come back as career wins,
        // while the player's 120 yards are set on both records and the career figure must stay 120
        // and not double.
        t.SeasonStats.Wins = 9;
        Player p = t.Players.First(a => a.Experience == 0);
        p.SeasonStats.PassingYards = p.CareerStats.PassingYards = 120;
        MainWindow window = new MainWindow();
        window.Show();
        Next(window, 5);
        // Five clicks reach BeginningOfSeason, and the season number has not moved yet.
        Assert.Equal(2024, league.CurrentSeason);

        Next(window, 1);

        Assert.Equal(LeagueState.RegularSeason, league.State);
        // The sixth click starts 2025 at week 1 and adds a schedule beside the old one, which
        // makes two.
        Assert.Equal(new[] { 2025, 1, 2 }, new[] { league.CurrentSeason, league.CurrentWeek, league.Schedules.Count });
        Assert.Equal(2025, league.Schedule.Season);
        // In week 1 every team plays exactly once, so the number of games is half the team count.
        Assert.Equal(league.Teams.Count / 2, league.Schedule.Games.Count(g => g.WeekNumber == 1));
        Assert.Equal(new[] { 0, 9 }, new[] { t.SeasonStats.Wins, t.CareerStats.Wins });
        Assert.Equal(new[] { 0, 120 }, new[] { p.SeasonStats.PassingYards, p.CareerStats.PassingYards });
        // Next stage is disabled once the regular season has started.
        Assert.False(Item(window, "Next stage").Enabled);
        window.Close();
    }
}
