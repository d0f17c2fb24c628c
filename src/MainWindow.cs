using System;
using System.Windows.Forms;

/// <summary>
/// The main window: a menu that reaches every job, and the shown team.
/// </summary>
public partial class MainWindow : Form
{
    private readonly MenuStrip menu = new MenuStrip();
    private readonly Label teamLabel = new Label { Dock = DockStyle.Top, Height = 24 };
    private readonly Button refreshButton = new Button { Text = "Refresh", Dock = DockStyle.Top };

    public MainWindow()
    {
        Text = "Football League";
        Width = 1100;
        Height = 700;
        Controls.Add(refreshButton);
        Controls.Add(teamLabel);
        Controls.Add(menu);
        MainMenuStrip = menu;
        LeagueContext.RefreshButton = refreshButton;
        refreshButton.Click += (s, e) => RefreshView();
        AddLeagueMenus();
        AddStatsMenus();
        AddRecruitingMenus();
        AddGameMenus();
        AddScreenMenus();
        AddPlayerCardMenus();
    }

    // Each part of the program adds its menu items in its own partial file.
    partial void AddLeagueMenus();
    partial void AddStatsMenus();
    partial void AddRecruitingMenus();
    partial void AddGameMenus();
    partial void AddScreenMenus();
    partial void AddPlayerCardMenus();

    /// <summary>Adds an item under a top-level menu, creating that menu on first use.</summary>
    public ToolStripMenuItem AddMenuItem(string menuName, string text, EventHandler click)
    {
        ToolStripMenuItem top = null;
        foreach (ToolStripMenuItem item in menu.Items)
        {
            if (item.Text == menuName)
            {
                top = item;
            }
        }
        if (top == null)
        {
            top = new ToolStripMenuItem(menuName);
            menu.Items.Add(top);
        }
        return (ToolStripMenuItem)top.DropDownItems.Add(text, null, click);
    }

    /// <summary>The id of the shown team, or 0 when none is shown.</summary>
    public int ShownTeamId { get; private set; }

    /// <summary>Clears the shown team.</summary>
    public void ClearShownTeam()
    {
        ShownTeamId = 0;
        teamLabel.Text = string.Empty;
    }

    /// <summary>Shows one team.</summary>
    public void ShowTeam(int teamId)
    {
        ShownTeamId = teamId;
    }

    private void RefreshView()
    {
        teamLabel.Text = ShownTeamId == 0 ? string.Empty : "Team " + ShownTeamId;
    }
}
