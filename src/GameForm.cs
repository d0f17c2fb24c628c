using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IXDATOR;

/// <summary>
/// The play-calling screen. When the engine asks a team that calls its own plays for a call,
/// it lists the plays of that unit, the suggested formation's first, and hands back the one
/// the user calls. Stopping (or closing the screen) hands the team back to the computer.
/// </summary>
public class GameForm : Form
{
    private readonly Label prompt = new Label { Dock = DockStyle.Top, Height = 40 };
    private readonly ListBox plays = new ListBox { Dock = DockStyle.Fill };
    private readonly Button callButton = new Button { Text = "Call play", Dock = DockStyle.Bottom };
    private readonly Button stopButton = new Button { Text = "Stop calling plays", Dock = DockStyle.Bottom };
    private Play selectedPlay;
    private Team callingTeam;

    public GameForm()
    {
        Text = "Play calling";
        Width = 420;
        Height = 500;
        Controls.Add(plays);
        Controls.Add(prompt);
        Controls.Add(callButton);
        Controls.Add(stopButton);
        callButton.Click += (s, e) => selectedPlay = plays.SelectedItem as Play;
        plays.DoubleClick += (s, e) => selectedPlay = plays.SelectedItem as Play;
        stopButton.Click += (s, e) => StopCalling();
        FormClosing += (s, e) => StopCalling();
    }

    /// <summary>Asks the user for the team's next call on one side ("Offense" or "Defense").</summary>
    public void ShowPlayCalling(Team team, string side, Formation formation)
    {
        selectedPlay = null;
        callingTeam = team;
        prompt.Text = team.TeamName + " " + side + (formation == null ? string.Empty : " (" + formation.Name + ")");
        // The kickoff or punt unit the engine suggests comes first; the side's formations follow,
        // except at a kickoff, where only the kickoff unit is listed.
        IEnumerable<Formation> formations = team.SpecialTeamsFormations.Where(f => f == formation);
        if (!formations.Any(f => f.Name == "Kickoff"))
        {
            formations = formations.Concat(side == "Offense" ? team.OffensiveFormations : team.DefensiveFormations);
        }
        plays.Items.Clear();
        foreach (Play play in formations.OrderByDescending(f => f == formation).SelectMany(f => f.Plays))
        {
            plays.Items.Add(play);
        }
        if (plays.Items.Count > 0)
        {
            plays.SelectedIndex = 0;
        }
        if (!Visible)
        {
            Show();
        }
    }

    /// <summary>The play the user called since the last request, or null.</summary>
    public Play GetSelectedPlay()
    {
        return selectedPlay;
    }

    private void StopCalling()
    {
        if (callingTeam != null)
        {
            callingTeam.CallPlays = false;
        }
    }
}
