using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;

/// <summary>The player's skill at every position, one line each.</summary>
public class PositionEditor : UserControl
{
    private readonly Player player;
    private readonly ListBox positions = new ListBox { Dock = DockStyle.Fill };

    public PositionEditor(Player player)
    {
        this.player = player;
        Dock = DockStyle.Fill;
        Controls.Add(positions);
    }

    /// <summary>Fills the list from the player's skills.</summary>
    public void LoadPositions()
    {
        positions.Items.Clear();
        foreach (Position position in AppUtilities.BasePositions)
            positions.Items.Add(position + " " + player.Skills.Get(position));
    }
}
