/*
 * Builds a window titled with the player's full name, filled by a read-only multi-line text box
 * holding four lines of details about the player looked up by ID in the shared league settings.
 */
using System.Windows.Forms;
using IXDATOR;

/// <summary>The details of the player with the given PlayerID, as read-only text.</summary>
public class PlayerInfoDialog : Form
{
    public PlayerInfoDialog(int playerId)
    {
        Player player = LeagueContext.GameSettings.GetPlayerByID(playerId);
        Text = player.FullName;
        Width = 400;
        Height = 300;
        TextBox info = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true };
        // The text is built once here, so later changes to the player are not reflected; a null
        // HighSchool leaves only the home town on the last line.
        info.Lines = new string[]
        {
            player.Number + " " + player.FullName + " (" + player.Position + ")",
            player.TeamName,
            player.DisplayYear + ", " + player.Age + ", " + player.HeightDisplay + ", " + player.Weight,
            player.HomeTown + (player.HighSchool == null ? string.Empty : ", " + player.HighSchool.Name),
        };
        Controls.Add(info);
    }
}
