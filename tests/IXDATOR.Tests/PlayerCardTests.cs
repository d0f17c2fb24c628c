/*
 * Opens PlayerCardForm windows on players in different situations and checks what the card shows
 * and how its buttons behave. The card's controls are private. Get reads a non-public instance
 * field by name and falls back to a non-public property of that name. Click invokes a control's
 * protected OnClick by reflection, which raises the same Click handlers a mouse click would. The
 * names used here are the form's own member names and have to follow them: a renamed member leaves
 * GetField null and makes GetProperty return null, so the test throws. Recruit replaces the
 * league's recruiting class with a new one holding a single running back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;
using Xunit;

public class PlayerCardTests
{
    static League NewLeague()
    {
        return LeagueFactory.CreateStartLeague(2024);
    }

    /// <summary>Opens the card as the program does; its Load fills it.</summary>
    static PlayerCardForm Open(Player player, List<int> ids = null)
    {
        // Without an ID list the card gets a one-entry list of the player's own ID, so its
        // previous and next arrows have no other player to move to.
        PlayerCardForm card = new PlayerCardForm(player, ids ?? new List<int> { player.PlayerID });
        card.Show();
        return card;
    }

    static T Get<T>(PlayerCardForm card, string name)
    {
        const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        FieldInfo field = typeof(PlayerCardForm).GetField(name, flags);
        // A field is tried first and a property second; when neither exists, GetProperty returns
        // null and the call throws a NullReferenceException.
        return (T)(field != null ? field.GetValue(card) : typeof(PlayerCardForm).GetProperty(name, flags).GetValue(card, null));
    }

    static string Text(PlayerCardForm card, string label)
    {
        return Get<Control>(card, label).Text;
    }

    static bool Shown(PlayerCardForm card, string control)
    {
        return Get<Control>(card, control).Visible;
    }

    internal static void Click(PlayerCardForm card, string control)
    {
        // Labels and picture boxes have no public click method, so the protected OnClick is
        // invoked; it raises Click directly, without hit testing or any visibility check.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(card, control), new object[] { EventArgs.Empty });
    }

    internal static Player Recruit(League league)
    {
        // The class is replaced and any recruits already in it are dropped, so the card sees a
        // class holding only this player.
        league.RecruitingClass = new RecruitingClass();
        Player recruit = PlayerGenerator.GenerateRecruit(Position.RB);
        league.RecruitingClass.Recruits.Add(recruit);
        return recruit;
    }

    [Fact]
    public void RosteredPlayerShowsTeamRatingsAndSeasonStats()
    {
        League league = NewLeague();
        Team team = league.Teams[3];
        Player qb = team.Players.First(p => p.Position == Position.QB);
        // 1234 is set so that the season stat cell lblStat2 can be matched; for a quarterback that
        // cell shows passing yards.
        qb.SeasonStats.PassingYards = 1234;
        using (PlayerCardForm card = Open(qb))
        {
            Assert.Equal(team.TeamName.ToUpper(), Text(card, "lblName"));
            Assert.Equal(Constants.StatusOk, Text(card, "lblStatus"));
            Assert.True(Shown(card, "imgLogo") && Shown(card, "pnlTeamContent"));
            Assert.Equal(qb.Skills.QB.ToString(), Text(card, "lblRatingQB"));
            // The overall bar shows the player's PlayerRating.
            Assert.Equal(qb.PlayerRating, Get<RatingBar>(card, "progOverallRating").Value);
            Assert.Equal("1234", Text(card, "lblStat2"));
            Assert.False(Shown(card, "pnlRecruitOverview"));
        }
    }

    [Fact]
    public void InjuredPlayerShowsTheInjuryInRed()
    {
        League league = NewLeague();
        Player p = league.Teams[3].Players[0];
        // Severity 2 with a status and a description gives the text "Out - Knee" on a red
        // background.
        p.InjurySeverity = 2;
        p.InjuryStatus = "Out";
        p.InjuryDesc = "Knee";
        using (PlayerCardForm card = Open(p))
        {
            Assert.Equal("Out - Knee", Text(card, "lblStatus"));
            Assert.Equal(System.Drawing.Color.Red, Get<Label>(card, "lblStatus").BackColor);
        }
    }

    [Fact]
    public void RecruitShowsHighSchoolScoutingAndHidesPersonalityUntilInterviewed()
    {
        League league = NewLeague();
        Player recruit = Recruit(league);
        // An active offer from team 5 puts that school's name in lblOtherSchools; with no offer at
        // all, the next test gets the empty-interest text.
        recruit.Offers.Add(new SchoolOffer { PlayerID = recruit.PlayerID, TeamID = league.Teams[5].TeamID, ActiveRecruiting = true, Interest = 80 });
        using (PlayerCardForm card = Open(recruit))
        {
            Assert.Equal((recruit.HighSchool.Name + " HS - " + recruit.HomeTown).ToUpper(), Text(card, "lblName"));
            Assert.Equal(Constants.HighSchoolSenior, Text(card, "lblYear"));
            Assert.Equal(Constants.HighSchoolSenior, Text(card, "lblStatus"));
            Assert.True(Shown(card, "pnlRecruitOverview") && Shown(card, "panel1"));
            Assert.False(Shown(card, "pbWatch") || Shown(card, "pbRemove"));
            Assert.Equal(league.Teams[5].School, Text(card, "lblOtherSchools"));
            Assert.NotEqual(string.Empty, Text(card, "lblRecruitRunningValue"));
            // The personality trait reads as unknown and the leadership bar is hidden, because no
            // interview has been completed; the user-team test further down completes one.
            Assert.Equal(Constants.PlayerTraitUnknown, Text(card, "lblPlayerTraitContent"));
            Assert.False(Shown(card, "progLeadershipContent"));
        }
    }

    [Fact]
    public void RecruitWithoutActiveOffersShowsTheEmptyInterestText()
    {
        League league = NewLeague();
        Player recruit = Recruit(league);
        using (PlayerCardForm card = Open(recruit))
            Assert.Equal(Constants.RecruitingInterestEmpty, Text(card, "lblOtherSchools"));
    }

    [Fact]
    public void RetiredPlayerShowsRetired()
    {
        League league = NewLeague();
        // The generated player is on no team and appears only in RetiredPlayers.
        Player p = PlayerGenerator.Generate(Position.LB, PlayerClass.Senior);
        league.RetiredPlayers.Add(p);
        using (PlayerCardForm card = Open(p))
        {
            Assert.Equal("RETIRED PLAYER", Text(card, "lblName"));
            Assert.Equal("Retired Player", Text(card, "lblYear"));
            Assert.Equal("Retired Player", Text(card, "lblStatus"));
            Assert.False(Shown(card, "imgLogo"));
        }
    }

    [Fact]
    public void TransferShowsThePortal()
    {
        League league = NewLeague();
        // The player is on no team and appears only in the league's Transfers list.
        Player p = PlayerGenerator.Generate(Position.WR, PlayerClass.Junior);
        p.Transfer = true;
        league.Transfers.Add(p);
        using (PlayerCardForm card = Open(p))
        {
            Assert.Equal("TRANSFER PORTAL", Text(card, "lblName"));
            Assert.Equal("Transfer Portal", Text(card, "lblStatus"));
        }
    }

    [Fact]
    public void TransferStillOnATeamKeepsTheTeamButShowsThePortalStatus()
    {
        League league = NewLeague();
        Player p = league.Teams[2].Players[0];
        // A flagged player still on a roster keeps the team name in the header, while the status
        // reads Transfer Portal.
        p.Transfer = true;
        using (PlayerCardForm card = Open(p))
        {
            Assert.Equal(league.Teams[2].TeamName.ToUpper(), Text(card, "lblName"));
            Assert.Equal("Transfer Portal", Text(card, "lblStatus"));
        }
    }

    [Fact]
    public void PreviousAndNextWalkTheIdList()
    {
        League league = NewLeague();
        List<Player> three = league.Teams[1].Players.Take(3).ToList();
        using (PlayerCardForm card = Open(three[1], three.Select(p => p.PlayerID).ToList()))
        {
            // pictureBox17 is the next arrow and pictureBox15 the previous one; starting from the
            // middle of three IDs, next reaches index 2 and two previous clicks reach index 0.
            Click(card, "pictureBox17");
            Assert.Same(three[2], Get<Player>(card, "currentPlayer"));
            // The upper-cased name label is refreshed together with the current player.
            Assert.Contains(three[2].FullName.ToUpper(), Text(card, "lblPlayerName"));
            Click(card, "pictureBox15");
            Click(card, "pictureBox15");
            Assert.Same(three[0], Get<Player>(card, "currentPlayer"));
            // Past either end the arrows wrap round the list.
            Click(card, "pictureBox15");
            Assert.Same(three[2], Get<Player>(card, "currentPlayer"));
            Click(card, "pictureBox17");
            Assert.Same(three[0], Get<Player>(card, "currentPlayer"));
        }
    }

    [Theory]
    [InlineData("projectionLabel", "panel8", "chart2")]
    [InlineData("historyLabel", "panel7", "webBrowser1")]
    [InlineData("DefSepLabel", "panel4", "ratingsBrowser")]
    [InlineData("rosterLabel", "panel2", "contractBrowser")]
    [InlineData("aheadLabel", "panel6", "futureBrowser")]
    [InlineData("pictureBox32", "positionHostPanel", "positionHostPanel")]
    public void EachViewButtonShowsItsViewAndHidesTheOthers(string button, string panel, string content)
    {
        League league = NewLeague();
        string[] panels = { "panel2", "panel4", "panel6", "panel7", "panel8", "positionHostPanel" };
        using (PlayerCardForm card = Open(league.Teams[1].Players[0]))
        {
            // Each view button hides itself and shows its own panel and content, while prev10Label
            // returns to the overview, hides every panel and shows the button again; for
            // pictureBox32 the panel and the content are the same control.
            Click(card, button);
            Assert.False(Shown(card, button));
            Assert.True(Shown(card, panel) && Shown(card, content));
            Assert.All(panels.Where(p => p != panel), p => Assert.False(Shown(card, p)));
            Click(card, "prev10Label");
            Assert.All(panels, p => Assert.False(Shown(card, p)));
            Assert.True(Shown(card, button));
        }
    }

    [Fact]
    public void PastOrFutureSwapsBetweenTheFutureAndHistoryViews()
    {
        League league = NewLeague();
        using (PlayerCardForm card = Open(league.Teams[1].Players[0]))
        {
            // pastOrFuture opens the future view and is swapped for pictureBox20, which leads back
            // to the history view and hides panel6 again.
            Click(card, "pastOrFuture");
            Assert.True(Shown(card, "pictureBox20") && Shown(card, "futureBrowser"));
            Assert.False(Shown(card, "pastOrFuture"));
            Click(card, "pictureBox20");
            Assert.True(Shown(card, "pastOrFuture") && Shown(card, "webBrowser1"));
            Assert.False(Shown(card, "panel6"));
        }
    }

    [Fact]
    public void ContractAndCompareSwapInsideTheRosterView()
    {
        League league = NewLeague();
        using (PlayerCardForm card = Open(league.Teams[1].Players[0]))
        {
            // The roster view must be open before pictureBox21 and pictureBox22 can swap between
            // the compare and contract browsers.
            Click(card, "rosterLabel");
            Click(card, "pictureBox21");
            Assert.True(Shown(card, "compareBrowser"));
            Assert.False(Shown(card, "contractBrowser"));
            Click(card, "pictureBox22");
            Assert.True(Shown(card, "contractBrowser"));
            Assert.False(Shown(card, "compareBrowser"));
        }
    }

    [Fact]
    public void RatingsViewHostsTheEditorForAQuarterbackAndThePanelForOthers()
    {
        League league = NewLeague();
        Team team = league.Teams[1];
        using (PlayerCardForm card = Open(team.Players.First(p => p.Position == Position.QB)))
        {
            // A quarterback gets a PositionEditor as the first control of the host panel, and a
            // cornerback gets a PositionPanel in the same place.
            Click(card, "pictureBox32");
            Assert.IsType<PositionEditor>(Get<Panel>(card, "positionHostPanel").Controls[0]);
        }
        using (PlayerCardForm card = Open(team.Players.First(p => p.Position == Position.CB)))
        {
            Click(card, "pictureBox32");
            Assert.IsType<PositionPanel>(Get<Panel>(card, "positionHostPanel").Controls[0]);
        }
    }

    [Fact]
    public void CloseButtonClosesTheCard()
    {
        League league = NewLeague();
        PlayerCardForm card = Open(league.Teams[1].Players[0]);
        // label124 closes the card, and closing a form that was shown without a dialog disposes
        // it, which IsDisposed confirms.
        Click(card, "label124");
        Assert.True(card.IsDisposed);
    }

    [Fact]
    public void OwnTeamChangesPositionAndJerseyNumber()
    {
        League league = NewLeague();
        Team team = league.Teams[2];
        // LoggedIn on the player's own team shows the position and number pickers.
        team.LoggedIn = true;
        Player rb = team.Players.First(p => p.Position == Position.RB);
        using (PlayerCardForm card = Open(rb))
        {
            Assert.True(Shown(card, "pnlPlayerControl"));
            ComboBox number = Get<ComboBox>(card, "numberCombo");
            // Index 42 gives number 42, so the list starts at 0 and an index equals its number;
            // the name label then begins with the number.
            number.SelectedIndex = 42;
            Assert.Equal(42, rb.Number);
            Assert.StartsWith("42 ", Text(card, "lblPlayerName"));

            ComboBox position = Get<ComboBox>(card, "cmbPosition");
            // Choosing FullBack makes the player an FB; the list then holds FullBack and
            // RunningBack in that order, with the new position selected at index 0.
            position.SelectedIndex = position.FindStringExact(Constants.FullBack);
            Assert.Equal(Position.FB, rb.Position);
            Assert.EndsWith("(FB)", Text(card, "lblPlayerName"));
            Assert.Equal(new object[] { Constants.FullBack, Constants.RunningBack }, position.Items.Cast<object>());
            Assert.Equal(0, position.SelectedIndex);
        }
    }

    [Fact]
    public void OtherTeamsPlayerGetsNoPickers()
    {
        League league = NewLeague();
        using (PlayerCardForm card = Open(league.Teams[2].Players[0]))
            Assert.False(Shown(card, "pnlPlayerControl"));
    }

    [Fact]
    public void UsersTeamWatchesAndStopsWatchingAPlayer()
    {
        League league = NewLeague();
        Team user = league.Teams[0];
        user.LoggedIn = true;
        // pictureBox9 adds the player to the signed-in team's watch list and pictureBox4 removes
        // him, and pbWatch and pbRemove swap visibility with each change.
        Player p = league.Teams[4].Players[0];
        using (PlayerCardForm card = Open(p))
        {
            Assert.True(Shown(card, "pbWatch"));
            Assert.False(Shown(card, "pbRemove"));
            Click(card, "pictureBox9");
            Assert.Contains(p.PlayerID, user.WatchList);
            Assert.True(Shown(card, "pbRemove"));
            Assert.False(Shown(card, "pbWatch"));
            Click(card, "pictureBox4");
            Assert.DoesNotContain(p.PlayerID, user.WatchList);
            Assert.True(Shown(card, "pbWatch"));
        }
    }

    [Fact]
    public void UsersTeamSeesItsOfferInterestAndInterviewAndTogglesItsScholarship()
    {
        League league = NewLeague();
        Team user = league.Teams[0];
        user.LoggedIn = true;
        // With personalities on and a completed interview on the user's target, the card shows the
        // leadership value and its bar, and the interest bar reads the user's offer interest of
        // 60.
        league.PersonalitiesEnabled = true;
        Player recruit = Recruit(league);
        TargetPlayer target = new TargetPlayer { PlayerID = recruit.PlayerID, Interview = InterviewStatus.Completed };
        user.RecruitingCenter.TargetPlayers.Add(target);
        recruit.Offers.Add(new SchoolOffer { PlayerID = recruit.PlayerID, TeamID = user.TeamID, Interest = 60 });
        using (PlayerCardForm card = Open(recruit))
        {
            Assert.Equal(60, Get<RatingBar>(card, "progReportInterest").Value);
            Assert.Equal(recruit.Personality.Leadership.ToString(), Text(card, "lblLeadershipContent"));
            Assert.True(Shown(card, "progLeadershipContent"));
            // pictureBox6 toggles ScholarshipOffer on the user's TargetPlayer.
            Click(card, "pictureBox6");
            Assert.True(target.ScholarshipOffer);
            Click(card, "pictureBox6");
            Assert.False(target.ScholarshipOffer);
        }
    }

    [Fact]
    public void WithoutASignedInTeamNoWatchButtonsShow()
    {
        League league = NewLeague();
        // With the first team signed out, no watch button shows for a player of another team.
        league.Teams[0].LoggedIn = false;
        using (PlayerCardForm card = Open(league.Teams[4].Players[0]))
            Assert.False(Shown(card, "pbWatch") || Shown(card, "pbRemove"));
    }

    [Fact]
    public void InAStandardLeagueTheTeamTheComputerDoesNotRunWatches()
    {
        League league = NewLeague();
        // In a standard league this test signs no team in, yet the watch button shows, and the
        // watch goes to the team LeagueContext.GetNcaaTeam returns.
        league.LeagueType = LeagueType.Standard;
        Player p = league.Teams[4].Players[0];
        using (PlayerCardForm card = Open(p))
        {
            Assert.True(Shown(card, "pbWatch"));
            Click(card, "pictureBox9");
            Assert.Contains(p.PlayerID, LeagueContext.GetNcaaTeam().WatchList);
        }
    }

    [Fact]
    public void MainWindowOpensTheCardForAPlayerOfTheShownTeam()
    {
        League league = NewLeague();
        MainWindow window = new MainWindow();
        // The window is registered as LeagueContext.MainWindow before it is shown; ShowTeam
        // selects team 6, and the first Players menu item opens exactly one card, owned by the
        // window, for a player of that team.
        LeagueContext.MainWindow = window;
        window.Show();
        window.ShowTeam(league.Teams[6].TeamID);
        ToolStripMenuItem players = window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(i => i.Text == "Players");
        players.DropDownItems[0].PerformClick();
        PlayerCardForm card = window.OwnedForms.OfType<PlayerCardForm>().Single();
        Assert.Equal(league.Teams[6].TeamID, Get<Player>(card, "currentPlayer").TeamID);
        card.Close();
        window.Close();
    }
}
