using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IXDATOR;

/// <summary>
/// Shows one coach: photo, job, team, age, experience, contract and record.
/// </summary>
public class CoachInfoForm : BaseForm
{
    /// <summary>The coach shown (null when no staff in the league holds the id).</summary>
    public Coach Coach { get; }

    /// <summary>Shows the given coach, or the league's coach with that id when none is given.</summary>
    public CoachInfoForm(int coachId, Coach coach)
    {
        Coach = coach ?? LeagueContext.GameSettings.Teams
            .Where(t => t.TeamStaff != null)
            .SelectMany(t => new[] { t.TeamStaff.HeadCoach, t.TeamStaff.OffensiveCoordinator, t.TeamStaff.DefensiveCoordinator })
            .FirstOrDefault(c => c != null && c.ID == coachId);
        Text = Coach == null ? string.Empty : Coach.FullName;
        ClientSize = new Size(360, 200);
        StartPosition = FormStartPosition.CenterParent;
        var picture = new PictureBox { Location = new Point(10, 10), Size = new Size(65, 90), SizeMode = PictureBoxSizeMode.StretchImage };
        var details = new Label { Location = new Point(85, 10), Size = new Size(265, 180) };
        if (Coach != null)
        {
            picture.Image = Coach.CoachPicture ?? DefaultImages.CoachSilhouette();
            details.Text = string.Join("\n", new[]
            {
                Coach.FullName,
                Coach.DisplayJob + ", " + Coach.TeamAbbreviation,
                "Age " + Coach.Age + ", experience " + Coach.Experience,
                "Salary " + AppUtilities.FormatMoney(Coach.Salary * 1000000) + ", " + Coach.ContractYears + " years",
                "Record " + Coach.CareerStats.Wins + "-" + Coach.CareerStats.Losses,
            });
        }
        Controls.Add(picture);
        Controls.Add(details);
    }
}
