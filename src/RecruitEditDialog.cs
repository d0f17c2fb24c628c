using System.Windows.Forms;
using IXDATOR;

/// <summary>
/// Edits a player's properties in a property grid; read-only shows them without editing.
/// </summary>
public class RecruitEditDialog : Form
{
    /// <param name="unused">A third flag the card always passes as false; this form has no use for it.</param>
    public RecruitEditDialog(Player player, bool readOnly, bool unused)
    {
        Text = player.FullName;
        Width = 500;
        Height = 600;
        PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = player, Enabled = !readOnly };
        Controls.Add(grid);
    }
}
