using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;

public sealed partial class PlayerCardForm
{
    /// <summary>The players that previous and next walk through, by PlayerID.</summary>
    private List<int> ids;

    // Set once a picker has taken its first selection after a refresh; later selections refresh
    // the card. RefreshPlayerCard clears them.
    private bool posChanged;
    private bool numChanged;

    /// <summary>Opens the card on one player; previous and next walk through ids.</summary>
    public PlayerCardForm(Player player, List<int> ids)
    {
        this.BuildLayout();
        this.BuildCardControls();
        // The option buttons sit above the view panels that the layout adds before them.
        this.pictureBox9.BringToFront();
        this.pictureBox4.BringToFront();
        this.pictureBox6.BringToFront();
        this.currentPlayer = player;
        this.ids = ids;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        this.RefreshPlayerCard();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        this.Close();
    }

    private void OnPreviousPlayerClick(object sender, EventArgs e)
    {
        int index = this.ids.FindIndex(this.IsPlayerId);
        // Before the first id (or when the player is not in ids) it wraps to the last id.
        int previous = (index <= 0 ? this.ids.Count : index) - 1;
        this.changePlayer(this.ids[previous]);
        this.RefreshPlayerCard();
    }

    /// <summary>Shows the player whose PlayerID is id.</summary>
    private void changePlayer(int id)
    {
        this.currentPlayer = LeagueContext.GameSettings.GetPlayerByID(id);
    }

    /// <summary>Shows the wait cursor while the view just shown draws.</summary>
    private void showLoader()
    {
        Cursor.Current = Cursors.WaitCursor;
        this.Update();
    }

    /// <summary>
    /// Colours a rating bar by its value when graded (high is good), or in one plain colour when
    /// the value is a preference rather than a grade.
    /// </summary>
    private void SetPosition(RatingBar bar, bool graded)
    {
        if (!graded)
            bar.ForeColor = Color.SteelBlue;
        else if (bar.Value >= 70)
            bar.ForeColor = Color.ForestGreen;
        else if (bar.Value >= 40)
            bar.ForeColor = Color.Goldenrod;
        else
            bar.ForeColor = Color.Firebrick;
    }

    /// <summary>The ratings report: the thirteen attributes and the skill at each position.</summary>
    private void GetReportCard()
    {
        StringBuilder sb = new StringBuilder("<html><body><table>");
        foreach (PlayerRating rating in Enum.GetValues(typeof(PlayerRating)))
            sb.Append("<tr><td>" + rating + "</td><td>" + this.currentPlayer.Attributes.Get(rating) + "</td></tr>");
        foreach (Position position in AppUtilities.BasePositions)
            sb.Append("<tr><td>" + position + "</td><td>" + this.currentPlayer.Skills.Get(position) + "</td></tr>");
        this.ratingsBrowser.SetContent(sb.Append("</table></body></html>").ToString());
    }

    /// <summary>The career stats, in the history view's page.</summary>
    private void GetStats()
    {
        this.webBrowser1.SetContent("<html><body><p>" + this.currentPlayer.CareerStats.PerformanceDisplay(this.currentPlayer, false, true) + "</p></body></html>");
    }

    /// <summary>This season's stats, in the list beside the history view's page.</summary>
    private void GetSeasonStats()
    {
        this.CapPatch.Items.Clear();
        this.CapPatch.Items.Add(this.currentPlayer.SeasonStats.PerformanceDisplay(this.currentPlayer, false, false));
    }

    /// <summary>
    /// The team whose watch list and recruiting board the options change: the signed-in team, or
    /// the NCAA team in a Standard league, as RefreshPlayerCard picks it.
    /// </summary>
    private Team GetUserTeam()
    {
        Team team = LeagueContext.GameSettings.Teams.FirstOrDefault(IsTeamLoggedIn);
        if (LeagueContext.GameSettings.LeagueType == LeagueType.Standard)
            team = LeagueContext.GetNcaaTeam();
        return team;
    }

    // Watch: puts the player on the user's team's watch list.
    private void OnFirstOptionClick(object sender, EventArgs e)
    {
        Team team = this.GetUserTeam();
        if (team != null && !team.WatchList.Contains(this.currentPlayer.PlayerID))
            team.WatchList.Add(this.currentPlayer.PlayerID);
        this.RefreshPlayerCard();
    }

    // Remove: takes the player off the watch list.
    private void OnSecondOptionClick(object sender, EventArgs e)
    {
        Team team = this.GetUserTeam();
        if (team != null)
            team.WatchList.RemoveAll(this.IsPlayerId);
        this.RefreshPlayerCard();
    }

    // Offer: turns the user's team's scholarship offer to this recruiting target on or off; a
    // recruit or transfer not yet targeted gets a scholarship offer with the week's points, as the
    // computer's teams offer.
    private void OnThirdOptionClick(object sender, EventArgs e)
    {
        Team team = this.GetUserTeam();
        TargetPlayer target = team == null ? null : team.RecruitingCenter.TargetPlayers.FirstOrDefault(this.IsCurrentTarget);
        if (target != null)
            target.ScholarshipOffer = !target.ScholarshipOffer;
        else if (team != null && LeagueContext.GameSettings.GetRecruitOrTransferByID(this.currentPlayer.PlayerID) != null)
            RecruitingService.AddOrUpdateOffer(team, this.currentPlayer, Math.Min(RecruitingService.GetWeeklyRecruitingBudget(team), 10), 0, true);
        this.RefreshPlayerCard();
    }

    // The future view, with its button swapped for the way back.
    private void OnPastOrFutureClick(object sender, EventArgs e)
    {
        this.pastOrFuture.Visible = false;
        this.pictureBox20.Visible = true;
        this.ShowView(this.aheadLabel, this.panel6, this.futureBrowser);
    }

    // Back to the past: the history view.
    private void OnPastOrFutureBackClick(object sender, EventArgs e)
    {
        this.pictureBox20.Visible = false;
        this.pastOrFuture.Visible = true;
        this.ShowView(this.historyLabel, this.panel7, this.webBrowser1);
    }

    private void OnContractViewClick(object sender, EventArgs e)
    {
        this.contractBrowser.Visible = true;
        this.compareBrowser.Visible = false;
        this.showLoader();
    }

    private void OnProjectionClick(object sender, EventArgs e)
    {
        this.ShowView(this.projectionLabel, this.panel8, this.chart2);
    }

    private void OnHistoryClick(object sender, EventArgs e)
    {
        this.ShowView(this.historyLabel, this.panel7, this.webBrowser1);
    }

    private void OnDefSepClick(object sender, EventArgs e)
    {
        this.ShowView(this.DefSepLabel, this.panel4, this.ratingsBrowser);
    }

    private void OnRosterClick(object sender, EventArgs e)
    {
        this.ShowView(this.rosterLabel, this.panel2, this.contractBrowser);
    }

    /// <summary>
    /// As the inline bottom-row handlers do: hides the active view's button and shows the other
    /// six, shows one view panel with its content and hides every other view.
    /// </summary>
    private void ShowView(PictureBox button, Panel panel, Control content)
    {
        foreach (PictureBox b in new PictureBox[] { this.prev10Label, this.projectionLabel, this.historyLabel, this.aheadLabel, this.DefSepLabel, this.rosterLabel, this.pictureBox32 })
            b.Visible = b != button;
        foreach (Control c in new Control[] { this.contractBrowser, this.compareBrowser, this.ratingsBrowser, this.futureBrowser, this.webBrowser1, this.chart2, this.panel2, this.panel4, this.panel6, this.panel7, this.panel8, this.positionHostPanel })
            c.Visible = c == panel || c == content;
        this.showLoader();
    }
}
