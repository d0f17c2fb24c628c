/*
 * These tests build a fresh start league and drive the real main window. They treat Teams[0] as
 * the user's team, find menu items by their visible text, click them, and read private fields of
 * the opened forms through reflection. The recruiting tests run weeks either directly through
 * RecruitingService or through the window's background worker. They then check the offers, points,
 * messages and rosters those runs leave behind.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;
using Xunit;

/// <summary>The user's team as the start signs it in: its staff, its recruits and the player card.</summary>
public class UserTeamTests
{
    /// <summary>
    /// Finds the top-level menu by exact text and then the drop-down entry under it. Single throws
    /// when there is no match or more than one, so renamed or duplicated menu text fails the test
    /// here. The cast throws if a top-level item is not a ToolStripMenuItem.
    /// </summary>
    internal static ToolStripItem Item(MainWindow window, string menu, string text)
    {
        var top = window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == menu);
        return top.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
    }

    static T Get<T>(object owner, string name)
    {
        // Reads a private instance field declared on the owner's runtime type. GetField returns
        // null for a misspelt name, which makes GetValue throw, and a wrong T throws
        // InvalidCastException.
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    [Fact]
    public void StaffViewOfTheUsersTeamShowsReSignForACoachWhoWantsANewContract()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        league.Teams[0].TeamStaff.HeadCoach.WantsNewContract = true;
        var window = new MainWindow();
        window.Show();
        Item(window, "Screens", "Team staff").PerformClick();
        // The view is searched only among forms the window owns, so the menu click must open an
        // owned form that holds a TeamStaffView as a direct child.
        TeamStaffView view = window.OwnedForms.SelectMany(f => f.Controls.OfType<TeamStaffView>()).Single();
        Assert.True(Get<Button>(view, "hcResignButton").Visible);
        window.Close();
    }

    [Fact]
    public void RecruitCardOffersTheFirstRecruitAScholarshipThatAWeekCounts()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team user = league.Teams[0];
        // A school this prestigious has a recruiting modifier for recruits of any star rating.
        user.Prestige = 95;
        var window = new MainWindow();
        window.Show();
        // Before any recruiting class the item opens nothing.
        Item(window, "Players", "Recruit card").PerformClick();
        Assert.Empty(window.OwnedForms.OfType<PlayerCardForm>());
        Item(window, "Recruiting", "New recruiting class").PerformClick();
        Item(window, "Players", "Recruit card").PerformClick();
        PlayerCardForm card = window.OwnedForms.OfType<PlayerCardForm>().Single();
        Player recruit = league.RecruitingClass.Recruits[0];
        Assert.Same(recruit, Get<Player>(card, "currentPlayer"));

        // A click at the Offer button's centre lands on it, not on the view panel below it.
        Control offerButton = Get<Control>(card, "pictureBox6");
        // GetChildAtPoint returns the topmost child at that point. A button at Left 100 and Width
        // 40 gives x = 100 + 20 = 120.
        Assert.Same(offerButton, card.GetChildAtPoint(new Point(offerButton.Left + offerButton.Width / 2, offerButton.Top + offerButton.Height / 2)));
        PlayerCardTests.Click(card, "pictureBox6");
        Assert.True(user.RecruitingCenter.TargetPlayers.Single(t => t.PlayerID == recruit.PlayerID).ScholarshipOffer);
        SchoolOffer offer = recruit.Offers.Single(o => o.TeamID == user.TeamID);
        Assert.True(offer.ScholarshipOffer && offer.ActiveRecruiting);
        double before = offer.RctPts;
        // One weekly run must raise the offer's points and leave its persistence at exactly 1.
        RecruitingService.RunWeeklyRecruiting(null);
        Assert.True(offer.RctPts > before);
        Assert.Equal(1, offer.Persistence);

        // This button moves the card to the next recruit in class order, here Recruits[1].
        PlayerCardTests.Click(card, "pictureBox17");
        Assert.Same(league.RecruitingClass.Recruits[1], Get<Player>(card, "currentPlayer"));
        window.Close();
    }

    [Fact]
    public void RecruitsTheRosterCutsReleasedStayOffTheRoster()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team user = league.Teams[0];
        Player recruit = PlayerCardTests.Recruit(league);
        recruit.TeamID = user.TeamID;
        user.ReleasedPlayers.Add(recruit);
        league.CurrentWeek = league.NumberofWeeks;
        var window = new MainWindow();
        string title = window.Text;

        var worker = window.RunRecruitingWeek();
        // The loop pumps messages so the worker's completion handlers can run on this thread. The
        // two-minute cap turns a hung worker into a failed assertion instead of an endless test.
        DateTime until = DateTime.Now.AddMinutes(2);
        while (worker.IsBusy && DateTime.Now < until)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }

        // The title comes back without an error once the week and the join have run.
        Assert.Equal(title, window.Text);
        Assert.DoesNotContain(recruit, user.Players);
    }

    [Fact]
    public void ScoutMailComesWhenTheReportIsFullAtTwentyPointsNotAtTen()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team user = league.Teams[0];
        Player recruit = PlayerCardTests.Recruit(league);
        // This offer makes the recruit the team's only target, which the Single call below relies
        // on.
        RecruitingService.AddOrUpdateOffer(user, recruit, 5, 10, true);
        TargetPlayer target = user.RecruitingCenter.TargetPlayers.Single();
        string subject = string.Format(Constants.ScoutingReportSubject, target.NameAndPosition);

        RecruitingService.RunWeeklyRecruiting(null);
        Assert.Equal(10, target.ScoutReport.PointsUsed);
        Assert.DoesNotContain(user.Messages, m => m.Subject == subject);

        // The second week adds another 10 points, for 10 + 10 = 20 used. Only then is the report
        // full, so exactly one mail with this subject must exist.
        target.SctPts = 10;
        RecruitingService.RunWeeklyRecruiting(null);
        Assert.Equal(20, target.ScoutReport.PointsUsed);
        Assert.Single(user.Messages, m => m.Subject == subject);
    }

    [Fact]
    public void AfterNextTheRatingsViewListsTheNewPlayersSkillsOnly()
    {
        League league = LeagueFactory.CreateStartLeague(2024);
        Team team = league.Teams[1];
        Player qb = team.Players.First(p => p.Position == Position.QB), cb = team.Players.First(p => p.Position == Position.CB);
        // The ID list holds the QB and the CB in that order, so moving next goes from the QB to
        // the CB.
        using (PlayerCardForm card = new PlayerCardForm(qb, new[] { qb.PlayerID, cb.PlayerID }.ToList()))
        {
            card.Show();
            // The clicks open ratings, move to the CB, switch to history and return to ratings, so
            // the panel is rebuilt for the new player.
            PlayerCardTests.Click(card, "pictureBox32");
            PlayerCardTests.Click(card, "pictureBox17");
            PlayerCardTests.Click(card, "historyLabel");
            PlayerCardTests.Click(card, "pictureBox32");
            Panel host = Get<Panel>(card, "positionHostPanel");
            // The host must contain exactly one PositionPanel, so any panel left over from the QB
            // fails the test.
            PositionPanel panel = Assert.IsType<PositionPanel>(Assert.Single(host.Controls.Cast<Control>()));
            Assert.Equal(cb.Position + " " + cb.PlayerRating, panel.Controls.OfType<ListBox>().Single().Items[0]);
        }
    }
}
