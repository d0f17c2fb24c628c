/*
 * Fills 25 rows of logo and record controls with the teams of lowest TeamRank, and opens a team
 * when a row is clicked. RefreshTeamList runs on Load and through RefreshIfLoaded. It finds each
 * row's controls by a name prefix plus the row number 1 to 25, so the designer's numbered control
 * names must match that pattern.
 */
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
        // Layout is suspended only after the null check, so an early return never leaves it
        // unbalanced. The 25 row updates then cause one layout pass at ResumeLayout.
        SuspendLayout();
        // The sort is ascending, so the lowest TeamRank value fills row 1. Loop index 0 maps to
        // the controls suffixed "1".
        var teams = LeagueContext.GameSettings.Teams.OrderBy(a => a.TeamRank).Take(25).ToList();
        for (var i = 0; i < 25; i++)
        {
            var label = (Label)Controls[StringTable.esa(940281610) + (i + 1)];
            var logo = (PictureBox)Controls[StringTable.esa(940293814) + (i + 1)];
            // Each row's team ID sits in its controls' Tag. The click handlers are added once, on
            // the first refresh, and read the Tag, so a later refresh changes the team they open.
            var team = teams[i];
            logo.Image = team.TeamLogo_Small;
            label.Text = team.TeamNameWithRecord;
            // Teams not run by the CPU show in bold. Others are reset to regular, undoing bold
            // left by an earlier refresh.
            if (team.CPURun == false)
            {
                label.Font = new System.Drawing.Font(label.Font, System.Drawing.FontStyle.Bold);
            }
            else
            {
                label.Font = new System.Drawing.Font(label.Font, System.Drawing.FontStyle.Regular);
            }
            logo.Cursor = Cursors.Hand;
            label.Cursor = Cursors.Hand;
            if (logo.Tag == null)
            {
                logo.Click += (object s, EventArgs f) => OpenTeam(s, f, (int)logo.Tag);
                label.Click += (object s, EventArgs f) => OpenTeam(s, f, (int)label.Tag);
            }
            logo.Tag = label.Tag = team.TeamID;
        }
        ResumeLayout();
    }

    #endregion

    #region Events

    /// <summary>
    /// The sender and f arguments are ignored; only teamId, read from the clicked row's Tag at
    /// click time, picks the team.
    /// </summary>
    private void OpenTeam(object sender, object f, int teamId)
    {
        // For non-Career leagues, ClearShownTeam must run before ShowTeam.
        if (LeagueContext.GameSettings.LeagueType != IXDATOR.Enums.LeagueType.Career)
        { LeagueContext.MainWindow.ClearShownTeam(); }
        LeagueContext.MainWindow.ShowTeam(teamId);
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
