/*
 * Adds Screens menu items that open panels and the conference editor in windows of their own.
 */
using System.Windows.Forms;

public partial class MainWindow
{
    partial void AddScreenMenus()
    {
        AddMenuItem("Screens", "Top 25", (s, e) => ShowPanel(new Top25Panel(), "Top 25"));
        AddMenuItem("Screens", "Team leaders", (s, e) => ShowPanel(new TeamLeadersPanel(), "Team leaders"));
        // A ShownTeamId of 0 falls back to the first team, so the league must have at least one
        // team.
        AddMenuItem("Screens", "Team staff", (s, e) => ShowPanel(new TeamStaffView(ShownTeamId != 0 ? ShownTeamId : LeagueContext.GameSettings.Teams[0].TeamID), "Team staff"));
        AddMenuItem("Screens", "Conference editor", (s, e) =>
        {
            using (var editor = new ConferenceEditorForm())
            {
                editor.ShowDialog(this);
            }
        });
    }

    /// <summary>Opens a panel in a window of its own size.</summary>
    private void ShowPanel(UserControl panel, string title)
    {
        // The client area takes the panel's size, so the panel shows at its designed size, and the
        // window is owned by the main window.
        var window = new Form { Text = title, ClientSize = panel.Size, Owner = this };
        window.Controls.Add(panel);
        window.Show();
    }
}
