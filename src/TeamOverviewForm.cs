/*
 * Builds a small dialog, centered on its parent, for one team looked up by ID in the shared league
 * settings. A zoomed logo sits on the left; a label on the right lists the name with record, then
 * the coaching staff.
 */
using System.Drawing;
using System.Windows.Forms;
using IXDATOR;

/// <summary>
/// Shows one team: logo, name with record and its staff.
/// </summary>
public class TeamOverviewForm : BaseForm
{
    /// <summary>The team shown.</summary>
    public Team Team { get; }

    public TeamOverviewForm(int teamId)
    {
        Team = LeagueContext.GameSettings.GetTeamByID(teamId);
        Text = Team.TeamNameWithRecord;
        ClientSize = new Size(360, 140);
        StartPosition = FormStartPosition.CenterParent;
        var logo = new PictureBox { Location = new Point(10, 10), Size = new Size(100, 100), SizeMode = PictureBoxSizeMode.Zoom, Image = Team.TeamLogo };
        var details = new Label { Location = new Point(120, 10), Size = new Size(230, 120) };
        details.Text = Team.TeamNameWithRecord;
        // With no staff, or with a coach slot left null, the label only gets fewer lines. It
        // always starts with the name and record.
        if (Team.TeamStaff != null)
        {
            // The coaches are listed in a fixed order: head coach, then offensive coordinator,
            // then defensive coordinator, each on its own line.
            foreach (Coach coach in new[] { Team.TeamStaff.HeadCoach, Team.TeamStaff.OffensiveCoordinator, Team.TeamStaff.DefensiveCoordinator })
            {
                if (coach != null)
                {
                    details.Text += "\n" + coach.DisplayJob + ": " + coach.FullName;
                }
            }
        }
        Controls.Add(logo);
        Controls.Add(details);
    }
}
