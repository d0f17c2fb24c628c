using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IXDATOR;

public partial class MainWindow
{
    private ToolStripMenuItem newClassItem;
    private ToolStripMenuItem recruitingWeekItem;

    partial void AddRecruitingMenus()
    {
        newClassItem = AddMenuItem("Recruiting", "New recruiting class", (s, e) => RecruitingService.GenerateNewRecruitingClass());
        recruitingWeekItem = AddMenuItem("Recruiting", "Run recruiting week", (s, e) => RunRecruitingWeek());
    }

    /// <summary>
    /// Runs the current week's recruiting on a BackgroundWorker whose progress shows in the title.
    /// After the final week the signed recruits join their teams' rosters, where the recruiting
    /// results page finds them.
    /// </summary>
    public BackgroundWorker RunRecruitingWeek()
    {
        string title = Text;
        BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
        worker.DoWork += (s, e) =>
        {
            RecruitingService.RunWeeklyRecruiting(worker);
            if (LeagueContext.GameSettings.CurrentWeek >= LeagueContext.GameSettings.NumberofWeeks)
            {
                JoinSignedRecruits();
            }
        };
        worker.ProgressChanged += (s, e) => Text = title + " - " + e.ProgressPercentage + "% " + e.UserState;
        worker.RunWorkerCompleted += (s, e) =>
        {
            Text = e.Error == null ? title : title + " - " + e.Error.Message;
            newClassItem.Enabled = recruitingWeekItem.Enabled = true;
        };
        // The run changes the whole league, so neither item starts another job until it ends.
        newClassItem.Enabled = recruitingWeekItem.Enabled = false;
        worker.RunWorkerAsync();
        return worker;
    }

    /// <summary>Puts every signed recruit and transfer on his team's roster, once, unless the team's roster cuts released him.</summary>
    private static void JoinSignedRecruits()
    {
        League league = LeagueContext.GameSettings;
        foreach (Player player in league.RecruitingClass.Recruits.Concat(league.Transfers).Where(p => p.TeamID != 0))
        {
            Team team = league.GetTeamByID(player.TeamID);
            if (!team.Players.Contains(player) && !team.ReleasedPlayers.Contains(player))
            {
                team.Players.Add(player);
            }
        }
    }
}
