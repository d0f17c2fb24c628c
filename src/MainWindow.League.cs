/*
 * Builds the League menu of the main window; each item renders a league page as HTML and shows it
 * in a window of its own. Every handler reads the league through the static League property when
 * it is clicked, so the items follow whatever league LeagueContext.GameSettings currently holds.
 * The set of conference items, however, is fixed when the menu is built. The Next stage item is
 * enabled or disabled again each time its parent menu opens, based on the league state.
 */
using System;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;

/// <summary>
/// The league pages of the main window's menu.
/// </summary>
public partial class MainWindow
{
    partial void AddLeagueMenus()
    {
        // Unlike the conference items, this one is added even when no league is loaded, because
        // League is only dereferenced when the item is clicked.
        AddMenuItem("League", "Playoff Standings", (s, e) => ShowPage("Playoff Standings", League.PlayoffStandingsHTML(HtmlFormat.standard)));
        if (League != null)
        {
            foreach (Conference c in League.Conferences)
            {
                // Each handler captures its own copy of the conference, so an item always shows
                // the conference it was built for.
                Conference conference = c;
                AddMenuItem("League", "Standings: " + c.Name, (s, e) => ShowPage(conference.Name, League.StandingsHTML(HtmlFormat.standard, conference)));
                AddMenuItem("League", "All-Time Standings: " + c.Name, (s, e) => ShowPage(conference.Name, League.HistoricalStandingsHTML(HtmlFormat.standard, conference)));
            }
        }
        AddMenuItem("League", "Power Rankings", (s, e) => ShowPage("Power Rankings", League.TeamPowerRankingsHTML(HtmlFormat.standard, false)));
        AddMenuItem("League", "Top 25", (s, e) => ShowPage("Top 25", League.TeamPowerRankingsShortHTML(HtmlFormat.standard, false)));
        AddMenuItem("League", "Training Camp Results", (s, e) => ShowPage("Training Camp Results", League.TrainingCampResultsHTML(HtmlFormat.standard, false, 0)));
        // The shown-team variants pass ShownTeamId where the general items pass 0.
        AddMenuItem("League", "Training Camp Results (shown team)", (s, e) => ShowPage("Training Camp Results", League.TrainingCampResultsHTML(HtmlFormat.standard, false, ShownTeamId)));
        AddMenuItem("League", "Recruiting Results", (s, e) => ShowPage("Recruiting Results", League.RecruitingResultsHTML(HtmlFormat.standard, false, 0)));
        AddMenuItem("League", "Recruiting Results (shown team)", (s, e) => ShowPage("Recruiting Results", League.RecruitingResultsHTML(HtmlFormat.standard, false, ShownTeamId)));
        AddMenuItem("League", "Season Awards", (s, e) => ShowPage("Season Awards", League.AwardsHTML(HtmlFormat.standard, false)));
        // This item differs from Season Awards only in the true flag it passes to AwardsHTML.
        AddMenuItem("League", "Record Season Awards", (s, e) => ShowPage("Season Awards", League.AwardsHTML(HtmlFormat.standard, true)));
        AddMenuItem("League", "All-Star Rosters", (s, e) => ShowPage("All-Star Rosters", League.ProBowlHTML(HtmlFormat.standard)));
        // The off-season steps, from the year's awards to the next season's first week.
        ToolStripMenuItem next = AddMenuItem("League", "Next stage", (s, e) => League.NextStage());
        ((ToolStripMenuItem)next.OwnerItem).DropDownOpening += (s, e) => next.Enabled = League.State != LeagueState.RegularSeason && League.State != LeagueState.BowlGames;
    }

    private static League League
    {
        // The property is read on every access, so a league loaded after the menu was built is
        // still the one the handlers use.
        get { return LeagueContext.GameSettings; }
    }

    /// <summary>Opens a window showing the page.</summary>
    public Form ShowPage(string title, string html)
    {
        // Each call opens a new window, so choosing an item twice gives two windows. Show(this)
        // makes the main window the owner without blocking it.
        Form page = new Form { Text = title, Width = 1000, Height = 650 };
        HtmlViewer viewer = new HtmlViewer { Dock = DockStyle.Fill };
        page.Controls.Add(viewer);
        viewer.SetContent(html);
        page.Show(this);
        return page;
    }
}
