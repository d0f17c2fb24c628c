using System;
using System.Windows.Forms;

/// <summary>
/// The stats tables of the main window's menu.
/// </summary>
public partial class MainWindow
{
    /// <summary>The stat types the stats table knows.</summary>
    public static readonly string[] StatTableTypes = { "Passing", "Rushing", "Receiving", "Blocking", "Defense", "Special Teams", "Kicking", "Punts" };

    partial void AddStatsMenus()
    {
        foreach (string t in StatTableTypes)
        {
            string type = t;
            // The shown team's players, or every team's when none is shown.
            AddMenuItem("Stats", type, (s, e) => ShowStats(type, false));
            AddMenuItem("Stats", type + " (career)", (s, e) => ShowStats(type, true));
        }
    }

    /// <summary>Opens a window showing the stats table of the type in a grid.</summary>
    public Form ShowStats(string type, bool historical)
    {
        Form page = new Form { Text = type, Width = 1000, Height = 650 };
        DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        page.Controls.Add(grid);
        grid.DataSource = League.PlayerStatsToDataTable(type, ShownTeamId, historical, null, false, null, false, false, null);
        page.Show(this);
        return page;
    }
}
