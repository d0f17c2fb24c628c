#pragma warning disable 1591

using IXDATOR;
using IXDATOR.Enums;
using System;
using System.Linq;
using System.Windows.Forms;

public sealed partial class Top25Panel : PanelBase
{
    public Top25Panel()
    {
        InitializeComponent();
    }

    #region Methods

    public void RefreshTeamList()
    {
        if (LeagueContext.GameSettings == null)
        {
            return;
        }
        SuspendLayout();
        // The loop reads all 25 slots, so the league must hold at least 25 teams or teams[i]
        // throws.
        var teams = LeagueContext.GameSettings.Teams.OrderBy(a => a.TeamRank).Take(25).ToList();
        for (var i = 0; i < 25; i++)
        {
            var label1 = (Label)Controls[StringTable.esa(940281610) + (i + 1)];
            var pb1 = (PictureBox)Controls[StringTable.esa(940293814) + (i + 1)];
            // Each row's team ID sits in its controls' Tag. The click handlers are added once, on
            // the first refresh, and read the Tag, so a later refresh changes the team they open.
            var cCurrentTeam = teams[i];
            pb1.Image = cCurrentTeam.TeamLogo_Small;
            label1.Text = cCurrentTeam.TeamNameWithRecord;
            if (cCurrentTeam.CPURun == false)
            {
                label1.Font = new System.Drawing.Font(label1.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                label1.Font = new System.Drawing.Font(label1.Font, System.Drawing.FontStyle.Regular);
            }
            pb1.Cursor = Cursors.Hand;
            label1.Cursor = Cursors.Hand;
            if (pb1.Tag == null)
            {
                pb1.Click += (object s, EventArgs f) => ChangeLeagues(s, f, (int)pb1.Tag);
                label1.Click += (object s, EventArgs f) => ChangeLeagues(s, f, (int)label1.Tag);
            }
            pb1.Tag = label1.Tag = cCurrentTeam.TeamID;
        }
        ResumeLayout();
    }

    #endregion

    #region Events

    private void ChangeLeagues(object sender, object f, int TeamID)
    {
        // For non-Career leagues, dwc must run before dwo.
        if (LeagueContext.GameSettings.LeagueType != IXDATOR.Enums.LeagueType.Career)
        { LeagueContext.MainWindow.dwc(); }
        LeagueContext.MainWindow.dwo(TeamID);
        // RefreshButton may be unset.
        if (LeagueContext.RefreshButton != null)
        { LeagueContext.RefreshButton.PerformClick(); }
    }

    private void Top25Panel_Load(object sender, EventArgs e)
    {
        RefreshTeamList();
    }

    public void RefreshIfLoaded()
    {
        if (LeagueContext.GameSettings == null)
        {
            return;
        }
        RefreshTeamList();
    }
    #endregion
}
