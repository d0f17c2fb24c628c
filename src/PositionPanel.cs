/*
 * Fills its parent with a list box showing the player's position and overall rating, then one row
 * per attribute.
 */
using System;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;

/// <summary>The player's position and rating, with the thirteen attributes behind it.</summary>
public class PositionPanel : Panel
{
    public PositionPanel(Player player)
    {
        Dock = DockStyle.Fill;
        ListBox attributes = new ListBox { Dock = DockStyle.Fill };
        attributes.Items.Add(player.Position + " " + player.PlayerRating);
        // Enum.GetValues returns every declared value, so a new enum member adds a row without any
        // change here.
        foreach (PlayerRating rating in Enum.GetValues(typeof(PlayerRating)))
            attributes.Items.Add(rating + " " + player.Attributes.Get(rating));
        Controls.Add(attributes);
    }
}
