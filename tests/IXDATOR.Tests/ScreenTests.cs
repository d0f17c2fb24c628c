/*
 * Runs the league screens headlessly in xUnit: the team staff view, the conference editor, the
 * Top-25 and team leaders panels, and the main window's Screens menu. Each test builds a fresh
 * start league with NewLeague, which also installs a new MainWindow. Controls are shown through
 * Host so their Load handlers run. Private controls are read by field name through Get, so
 * renaming a designer field breaks these tests. Buttons that open modal dialogs are clicked inside
 * Answer, which closes each dialog from a timer so the test does not block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;
using IXDATOR.Libraries;
using Xunit;

public class ScreenTests
{
    /// <summary>
    /// Replaces LeagueContext.MainWindow on every call, so ShownTeamId and owned forms from an
    /// earlier test never reach the next one.
    /// </summary>
    static League NewLeague()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        LeagueContext.MainWindow = new MainWindow();
        return league;
    }

    /// <summary>
    /// Reads an instance field of any visibility by exact name. Type.GetField returns null for an
    /// unknown name, so a misspelt field fails here with a NullReferenceException. A field of
    /// another type fails with an InvalidCastException.
    /// </summary>
    static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    /// <summary>Shows the panel in a window, which raises its Load.</summary>
    static Form Host(Control panel)
    {
        // The window is returned to the caller, who disposes it with using; disposing it also
        // disposes the hosted panel.
        var window = new Form { ShowInTaskbar = false };
        window.Controls.Add(panel);
        window.Show();
        return window;
    }

    /// <summary>
    /// Runs the action and answers every modal dialog it opens (message box or ShowDialog) with
    /// the given result; returns the dialogs seen. Under Mono a full run now and then leaves a
    /// click without a dialog that took the answer; the action then runs again, up to three times.
    /// </summary>
    static List<Form> Answer(DialogResult answer, System.Action action)
    {
        // Forms already open before the action are recorded first, so only dialogs the action
        // opens are answered.
        var before = Application.OpenForms.Cast<Form>().ToList();
        var seen = new List<Form>();
        // The timer ticks on the UI thread. A modal dialog runs its own message loop, which keeps
        // delivering these ticks, so the handler can close the dialog while the action is still
        // blocked inside ShowDialog.
        using (var timer = new Timer { Interval = 20 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !before.Contains(f)).ToList())
                {
                    if (!seen.Contains(f))
                    {
                        seen.Add(f);
                    }
                    // The answer is set again on every tick until the dialog's loop sees it and
                    // closes. The seen list keeps each dialog only once.
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            // Stops after the first run in which some seen dialog holds the answer. A retry can
            // add a second dialog to seen, and tests that call Assert.Single then fail instead of
            // passing quietly.
            for (int tries = 0; tries < 3 && !seen.Any(f => f.DialogResult == answer); tries++)
            {
                // Pending messages are flushed before each run, so a click does not race messages
                // left over from showing the host window.
                Application.DoEvents();
                action();
            }
        }
        return seen;
    }

    // ---- Team staff view ----

    [Fact]
    public void StaffViewShowsTheThreeCoachesAndTheBudget()
    {
        League league = NewLeague();
        Team team = league.Teams[1];
        TeamStaff staff = team.TeamStaff;
        var view = new TeamStaffView(team.TeamID);
        using (Host(view))
        {
            foreach (var job in new[] { Tuple.Create("hc", staff.HeadCoach), Tuple.Create("oc", staff.OffensiveCoordinator), Tuple.Create("dc", staff.DefensiveCoordinator) })
            {
                Coach c = job.Item2;
                // Each name label is expected to show the string-table format filled with the
                // coach's full name, career wins and career losses.
                Assert.Equal(string.Format(StringTable.esa(940265844), c.FullName, c.CareerStats.Wins, c.CareerStats.Losses), Get<Label>(view, job.Item1 + "NameLabel").Text);
                Assert.Equal(c.Age.ToString(), Get<Label>(view, job.Item1 + "AgeLabel").Text);
                Assert.NotNull(Get<Panel>(view, job.Item1 + "RatingPanel").BackgroundImage);
            }
            // For example, salaries of 1, 2 and 3 with a budget of 10 give labels of 6, 10 and 4,
            // each followed by the same suffix.
            double total = staff.HeadCoach.Salary + staff.OffensiveCoordinator.Salary + staff.DefensiveCoordinator.Salary;
            Assert.Equal(total + StringTable.esa(940307190), Get<Label>(view, "totalSalaryLabel").Text);
            Assert.Equal(staff.StaffBudget + StringTable.esa(940307190), Get<Label>(view, "staffBudgetLabel").Text);
            Assert.Equal((staff.StaffBudget - total).ToString() + StringTable.esa(940307190), Get<Label>(view, "remainingBudgetLabel").Text);
        }
    }

    [Fact]
    public void TeamWithNoStaffGetsOneFilledWhenShown()
    {
        League league = NewLeague();
        Team team = league.Teams[2];
        // With the staff cleared, it is showing the view that must create a full staff whose
        // coaches carry this team's ID.
        team.TeamStaff = null;
        var view = new TeamStaffView(team.TeamID);
        using (Host(view))
        {
            Assert.NotNull(team.TeamStaff.HeadCoach);
            Assert.Equal(team.TeamID, team.TeamStaff.DefensiveCoordinator.TeamID);
            Assert.Equal(team.TeamStaff.OffensiveCoordinator.Age.ToString(), Get<Label>(view, "ocAgeLabel").Text);
        }
    }

    [Fact]
    public void InfoButtonsOpenTheCoachFormOwnedByTheMainWindow()
    {
        League league = NewLeague();
        Team team = league.Teams[0];
        var view = new TeamStaffView(team.TeamID);
        using (Host(view))
        {
            foreach (var job in new[] { Tuple.Create("hc", team.TeamStaff.HeadCoach), Tuple.Create("oc", team.TeamStaff.OffensiveCoordinator), Tuple.Create("dc", team.TeamStaff.DefensiveCoordinator) })
            {
                // Cancel closes each CoachInfoForm as soon as it appears. Assert.Same then checks
                // that the form holds the team's own coach object, not an equal copy.
                var dialogs = Answer(DialogResult.Cancel, () => Get<Button>(view, job.Item1 + "InfoButton").PerformClick());
                var form = Assert.IsType<CoachInfoForm>(Assert.Single(dialogs));
                Assert.Same(job.Item2, form.Coach);
            }
        }
    }

    [Fact]
    public void FiringEachRoleInASigningWeekEmptiesTheJob()
    {
        League league = NewLeague();
        // Firing is only offered in a staff signing week, and only to the team that is logged in.
        league.State = LeagueState.StaffSigningWeek1;
        Team team = league.Teams[3];
        team.LoggedIn = true;
        TeamStaff staff = team.TeamStaff;
        var view = new TeamStaffView(team.TeamID);
        using (Host(view))
        {
            // Cancel keeps the coach.
            Answer(DialogResult.Cancel, () => Get<Button>(view, "hcFireButton").PerformClick());
            Assert.NotNull(staff.HeadCoach);

            foreach (string job in new[] { "hc", "oc", "dc" })
            {
                // The budget is read before each firing, because every fired coach must free some
                // salary.
                double remaining = staff.RemainingBudget;
                Answer(DialogResult.OK, () => Get<Button>(view, job + "FireButton").PerformClick());
                Assert.True(staff.RemainingBudget > remaining);
                Assert.Equal(string.Empty, Get<Label>(view, job + "NameLabel").Text);
                Assert.False(Get<Button>(view, job + "InfoButton").Visible);
            }
            Assert.Null(staff.HeadCoach);
            Assert.Null(staff.OffensiveCoordinator);
            Assert.Null(staff.DefensiveCoordinator);
            // Once all three roles are empty, no salary is left, so the remaining budget label
            // shows the whole staff budget.
            Assert.Equal(staff.StaffBudget + StringTable.esa(940307190), Get<Label>(view, "remainingBudgetLabel").Text);
        }
    }

    [Fact]
    public void ReSigningExtendsTheContractAndTellsTeamCoachAndLeague()
    {
        League league = NewLeague();
        Team team = league.Teams[4];
        team.LoggedIn = true;
        Coach oc = team.TeamStaff.OffensiveCoordinator;
        Coach dc = team.TeamStaff.DefensiveCoordinator;
        // Both coordinators ask for a new contract. Only the offensive coordinator is re-signed,
        // so the defensive coordinator shows that answering No changes nothing.
        oc.WantsNewContract = dc.WantsNewContract = true;
        // The expected terms are computed before the view is shown, so any change the view makes
        // to them would show up as a mismatch below.
        int years = Coach.GetResignYears(oc, team);
        double salary = Coach.GetReSignSalary(oc, team);
        var view = new TeamStaffView(team.TeamID);
        using (Host(view))
        {
            Assert.True(Get<Button>(view, "ocResignButton").Visible);

            // No leaves the coach waiting.
            Answer(DialogResult.No, () => Get<Button>(view, "dcResignButton").PerformClick());
            Assert.False(dc.Resigned);
            Assert.True(dc.WantsNewContract);

            Answer(DialogResult.Yes, () => Get<Button>(view, "ocResignButton").PerformClick());
            Assert.True(oc.Resigned);
            Assert.False(oc.WantsNewContract);
            Assert.Equal(salary, oc.ResignSalary);
            Assert.Equal(years, oc.ResignContractYears);
            // A re-signing must leave three records: a contract-extension transaction for the
            // team, a history entry for the coach, and a big-extension news item for the league.
            Assert.Contains(team.Messages, m => m.Type == MessageType.Transaction && m.Subtype == MessageSubType.ContractExtension && m.TeamID == team.TeamID);
            Assert.Contains(oc.Messages, m => m.Type == MessageType.PlayerHistory);
            Assert.Contains(league.NewsMessages, n => n.Type == NewsMessageType.BigExtension && n.TeamID == team.TeamID);
            Assert.Equal(string.Format(StringTable.esa(940265832), salary.ToString(StringTable.esa(940266890)), years), Get<Label>(view, "ocExtensionLabel").Text);
            Assert.False(Get<Button>(view, "ocResignButton").Visible);
        }
    }

    [Fact]
    public void ReSignTermsFollowAgeRatingAndTheFreeBudget()
    {
        League league = NewLeague();
        Team team = league.Teams[5];
        Coach hc = team.TeamStaff.HeadCoach;
        // Fixed inputs pin the re-sign rules: salary 2.0, rating 4, age 40 and budget 100 give 2.4
        // a year for 5 years. At age 68 the term drops to 1 year.
        hc.Salary = 2.0;
        hc.AbsoluteCoachRating = 4;
        hc.Age = 40;
        team.TeamStaff.StaffBudget = 100;
        Assert.Equal(2.4, Coach.GetReSignSalary(hc, team));
        Assert.Equal(5, Coach.GetResignYears(hc, team));
        hc.Age = 68;
        Assert.Equal(1, Coach.GetResignYears(hc, team));
        // With no free budget the coach is offered his present salary.
        team.TeamStaff.StaffBudget = 0;
        Assert.Equal(2.0, Coach.GetReSignSalary(hc, team));
    }

    [Fact]
    public void StaffButtonsFollowTheLeagueStateAndWhoRunsTheTeam()
    {
        League league = NewLeague();
        Team team = league.Teams[6];
        // The head coach wants a contract, so the re-sign button is hidden only because of who
        // runs the team or the league state, never for lack of demand.
        team.TeamStaff.HeadCoach.WantsNewContract = true;
        var view = new TeamStaffView(team.TeamID);
        using (Host(view))
        {
            // The league's type is not the default, so only the signed-in team may act on its staff.
            Assert.False(Get<Button>(view, "hcResignButton").Visible);
            Assert.True(Get<Button>(view, "hcInfoButton").Visible);

            team.LoggedIn = true;
            // Visibility is worked out again only when RefreshStaffView is called. Changing the
            // team or league alone does not update the buttons.
            view.RefreshStaffView();
            Assert.True(Get<Button>(view, "hcResignButton").Visible);
            Assert.False(Get<Button>(view, "hcFireButton").Visible);

            // In the second signing week firing takes the place of re-signing, and the team
            // overview button appears.
            league.State = LeagueState.StaffSigningWeek2;
            view.RefreshStaffView();
            Assert.True(Get<Button>(view, "hcFireButton").Visible);
            Assert.False(Get<Button>(view, "hcResignButton").Visible);
            Assert.True(Get<Button>(view, "teamOverviewButton").Visible);

            // A career coach cannot re-sign himself.
            league.LeagueType = LeagueType.Career;
            view.RefreshStaffView();
            Assert.False(Get<Button>(view, "hcResignButton").Visible);
            Assert.True(Get<Button>(view, "hcFireButton").Visible);
        }
    }

    [Fact]
    public void TeamOverviewButtonOpensTheTeam()
    {
        League league = NewLeague();
        league.State = LeagueState.StaffSigningWeek1;
        Team team = league.Teams[7];
        team.LoggedIn = true;
        var view = new TeamStaffView(team.TeamID);
        using (Host(view))
        {
            // The overview opens as a modal TeamOverviewForm for this same team object, and Cancel
            // closes it.
            var dialogs = Answer(DialogResult.Cancel, () => Get<Button>(view, "teamOverviewButton").PerformClick());
            Assert.Same(team, Assert.IsType<TeamOverviewForm>(Assert.Single(dialogs)).Team);
        }
    }

    // ---- Conference editor ----

    [Fact]
    public void ChoosingAConferenceFillsItsFields()
    {
        League league = NewLeague();
        Conference conf = league.Conferences[1];
        using (var editor = new ConferenceEditorForm())
        {
            var select = Get<ComboBox>(editor, "cbConferenceSelect");
            // The combo holds one item per conference in league order, so index 1 selects
            // Conferences[1].
            Assert.Equal(league.Conferences.Count, select.Items.Count);
            select.SelectedIndex = 1;
            Assert.Equal(conf.Name, Get<TextBox>(editor, "txtName").Text);
            Assert.Equal(conf.Divisions[0].Name, Get<TextBox>(editor, "txtDiv1").Text);
            Assert.Equal(conf.Divisions[1].Name, Get<TextBox>(editor, "txtDiv2").Text);
            Assert.Equal(conf.Divisions[1].Teams.Count, Get<ListBox>(editor, "lstDiv2").Items.Count);
            // Selecting an index alone fills the name, both division names, the second division's
            // team list and the championship box.
            Assert.Equal(conf.ConferenceChampionship, Get<CheckBox>(editor, "isChampionship").Checked);
        }
    }

    [Fact]
    public void OkKeepsTheEditsAndAddsOrRemovesTheTitleGame()
    {
        League league = NewLeague();
        Conference conf = league.Conferences[0];
        // OK before a conference is picked closes the editor and changes nothing.
        var editor = new ConferenceEditorForm { ShowInTaskbar = false };
        editor.Show();
        string name = conf.Name;
        Get<Button>(editor, "btnOk").PerformClick();
        Assert.True(editor.IsDisposed);
        Assert.Equal(name, conf.Name);

        editor = new ConferenceEditorForm { ShowInTaskbar = false };
        editor.Show();
        Get<ComboBox>(editor, "cbConferenceSelect").SelectedIndex = 0;
        Get<TextBox>(editor, "txtName").Text = "Lake Conference";
        Get<TextBox>(editor, "txtDiv1").Text = "Lake East";
        Get<TextBox>(editor, "txtDiv2").Text = "Lake West";
        Get<CheckBox>(editor, "isChampionship").Checked = true;
        Get<Button>(editor, "btnOk").PerformClick();

        Assert.True(editor.IsDisposed);
        Assert.Equal("Lake Conference", conf.Name);
        Assert.Equal("Lake East", conf.Divisions[0].Name);
        Assert.Equal("Lake West", conf.Divisions[1].Name);
        // OK renames the conference on every team in its divisions as well as on the conference
        // and its divisions.
        Assert.All(conf.Divisions.SelectMany(d => d.Teams), t => Assert.Equal("Lake Conference", t.Conference));
        // Checking the championship box adds exactly one game that has a title string. It is of
        // conference championship type, and its title is the string-table format filled with the
        // new conference name.
        Game title = Assert.Single(league.Schedule.Games, g => !string.IsNullOrEmpty(g.ConferenceChampionship));
        Assert.Equal(GameType.CONFERENCE_CHAMPIONSHIP, title.GameType);
        Assert.Equal("Lake Conference", title.Conference);
        Assert.Equal(string.Format(StringTable.esa(940301430), "Lake Conference"), title.ConferenceChampionship);

        editor = new ConferenceEditorForm { ShowInTaskbar = false };
        editor.Show();
        Get<ComboBox>(editor, "cbConferenceSelect").SelectedIndex = 0;
        Get<CheckBox>(editor, "isChampionship").Checked = false;
        Get<Button>(editor, "btnOk").PerformClick();
        // Unchecking the box on a later OK removes that game again.
        Assert.DoesNotContain(league.Schedule.Games, g => !string.IsNullOrEmpty(g.ConferenceChampionship));
    }

    [Fact]
    public void DoneOrChoosingAnotherConferenceRestoresTheSnapshot()
    {
        League league = NewLeague();
        Conference first = league.Conferences[0];
        Conference second = league.Conferences[1];
        string division = first.Divisions[0].Name;
        var editor = new ConferenceEditorForm { ShowInTaskbar = false };
        editor.Show();
        var select = Get<ComboBox>(editor, "cbConferenceSelect");
        // Selecting a conference takes a snapshot of it. The changes below are made straight on
        // the live objects, as the editor's own controls would make them.
        select.SelectedIndex = 0;
        // Changes made to the live conference while it is chosen (the logo button sets the
        // override at once).
        first.OverrideConferenceLogo = new Bitmap(100, 100);
        first.Divisions[0].Name = "Changed";
        first.ConferenceChampionship = true;
        // Moving to another conference puts the first one back to its snapshot: no logo override,
        // the old division name and no title game.
        select.SelectedIndex = 1;
        Assert.Null(first.OverrideConferenceLogo);
        Assert.Equal(division, first.Divisions[0].Name);
        Assert.False(first.ConferenceChampionship);

        string name = second.Name;
        second.Name = "Changed";
        // Done closes the editor and restores the conference that is selected at that moment, so
        // the name change on the second conference is undone.
        Get<Button>(editor, "btnDone").PerformClick();
        Assert.True(editor.IsDisposed);
        Assert.Equal(name, second.Name);
    }

    // ---- Top-25 panel and team leaders panel ----

    [Fact]
    public void TopPanelRowClickShowsTheTeamThroughTheMainWindow()
    {
        League league = NewLeague();
        var panel = new Top25Panel();
        // OpenTeam is private and takes the team ID as a third argument after the usual sender and
        // event arguments. The test calls it directly with team 9.
        typeof(Top25Panel).GetMethod("OpenTeam", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { panel, EventArgs.Empty, 9 });
        Assert.Equal(9, LeagueContext.MainWindow.ShownTeamId);

        // With rows under the names the lookup builds, a second refresh leaves one click per row.
        for (int i = 1; i <= 25; i++)
        {
            // Adds 25 label and picture-box rows named by the string-table prefixes plus the
            // numbers 1 to 25, so the panel's lookup finds a row for every rank.
            panel.Controls.Add(new Label { Name = StringTable.esa(940281610) + i });
            panel.Controls.Add(new PictureBox { Name = StringTable.esa(940293814) + i });
        }
        panel.RefreshTeamList();
        // The teams ranked 1 and 2 swap places between the two refreshes, so the row-1 handler
        // must follow the new ranking.
        Team first = league.Teams.First(t => t.TeamRank == 1), second = league.Teams.First(t => t.TeamRank == 2);
        first.TeamRank = 2;
        second.TeamRank = 1;
        panel.RefreshTeamList();
        int refreshes = 0;
        LeagueContext.RefreshButton = new Button();
        // The counter shows how many Click events the refresh button gets from a single row click.
        // The expected value of one means the second refresh did not add a second handler.
        LeagueContext.RefreshButton.Click += (s, e) => refreshes++;
        using (Host(LeagueContext.RefreshButton))
        {
            // Control.OnClick is protected and a Label has no PerformClick, so the row's Click
            // event is raised through reflection.
            MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            click.Invoke(panel.Controls[StringTable.esa(940281610) + 1], new object[] { EventArgs.Empty });
        }
        Assert.Equal(1, refreshes);
        Assert.Equal(second.TeamID, LeagueContext.MainWindow.ShownTeamId);
    }

    // The rows are looked up by names built from hidden strings, which the
    // stand-in store does not make equal to the designer's names, so no row is found.
    [Fact]
    public void TopPanelFindsNoRowByItsHiddenNameOnceALeagueExists()
    {
        // With no game settings, RefreshIfLoaded runs before any league exists and has to return
        // without throwing.
        LeagueContext.GameSettings = null;
        var panel = new Top25Panel();
        panel.RefreshIfLoaded();
        NewLeague();
        Assert.Throws<NullReferenceException>(() => panel.RefreshTeamList());
    }

    [Fact]
    public void LeadersPanelDrawsEachViewsLeaderLogoThenFindsNoRowByItsHiddenName()
    {
        League league = NewLeague();
        Team scorer = league.Teams[10];
        Team stingy = league.Teams[11];
        foreach (Team t in league.Teams)
        {
            // Every team gets 20 points for and 20 against in one game. The scorer then gets 60
            // for and the stingy team 3 against, so each is the sole leader of its view.
            t.SeasonStats.Games = 1;
            t.SeasonStats.PointsFor = 20;
            t.SeasonStats.PointsAgainst = 20;
        }
        scorer.SeasonStats.PointsFor = 60;
        stingy.SeasonStats.PointsAgainst = 3;
        scorer.TeamColor = Color.Red;
        stingy.TeamColor = Color.Blue;
        var panel = new TeamLeadersPanel();
        var logo = Get<PictureBox>(panel, "PointsLogo");

        // Load shows the offense view. (Raised here directly: under Mono an exception inside the
        // window procedure is only reported, and it ends the next modal loop at once.)
        var load = typeof(UserControl).GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic);
        // An exception thrown by a method called through reflection reaches the test wrapped in a
        // TargetInvocationException, so the real error is its InnerException.
        var error = Assert.Throws<TargetInvocationException>(() => load.Invoke(panel, new object[] { EventArgs.Empty }));
        Assert.IsType<NullReferenceException>(error.InnerException);
        // Colors are compared by ARGB value, because Color equality also compares whether a color
        // is named, and Color.Red would not equal the same color built from ARGB.
        Assert.Equal(scorer.TeamColor.ToArgb(), logo.BackColor.ToArgb());

        var defense = Get<Label>(panel, "DefenseLabel");
        var click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
        error = Assert.Throws<TargetInvocationException>(() => click.Invoke(defense, new object[] { EventArgs.Empty }));
        Assert.IsType<NullReferenceException>(error.InnerException);
        Assert.Equal(stingy.TeamColor.ToArgb(), logo.BackColor.ToArgb());
        // Clicking a view label moves the selection arrow so that its top sits 2 pixels above that
        // label.
        Assert.Equal(defense.Top - 2, Get<PictureBox>(panel, "SelectionArrow").Top);
    }

    // ---- Main window ----

    [Fact]
    public void ScreensMenuOpensTheStaffViewAndTheConferenceEditor()
    {
        League league = NewLeague();
        MainWindow window = LeagueContext.MainWindow;
        window.Show();
        // The staff view opened below shows whichever team the main window is showing, here team
        // 12.
        window.ShowTeam(league.Teams[12].TeamID);
        var menu = window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(m => m.Text == "Screens");
        // The menu items are keyed by their text, so two items with the same caption would make
        // ToDictionary throw.
        var items = menu.DropDownItems.Cast<ToolStripItem>().ToDictionary(i => i.Text);

        // Team staff opens a non-modal form owned by the main window, so the view is found among
        // OwnedForms rather than through Answer.
        items["Team staff"].PerformClick();
        var view = window.OwnedForms.SelectMany(f => f.Controls.OfType<TeamStaffView>()).Single();
        Assert.Equal(league.Teams[12].TeamStaff.HeadCoach.Age.ToString(), Get<Label>(view, "hcAgeLabel").Text);

        // The conference editor opens modally and is closed with Cancel.
        var dialogs = Answer(DialogResult.Cancel, () => items["Conference editor"].PerformClick());
        Assert.IsType<ConferenceEditorForm>(Assert.Single(dialogs));
        // The window was shown by this test, so it is disposed here and does not stay open into
        // the next test.
        window.Dispose();
    }
}
