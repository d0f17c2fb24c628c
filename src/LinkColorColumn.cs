/*
 * A DataGridView link column that colors its links with the value from AppUtilities.GetNamedColor
 * and turns off visited-state tracking when constructed, so clicked links keep LinkColor.
 */
using System.Windows.Forms;

public sealed class LinkColorColumn : System.Windows.Forms.DataGridViewLinkColumn
{

    public LinkColorColumn()
    {

        DisableVisitedTracking(false);
        SetLinkColor(AppUtilities.GetNamedColor(StringTable.esa(940270137), System.Drawing.ColorTranslator.FromHtml(StringTable.esa(940270121))));

    }

    public System.Drawing.Color GetDefaultLinkColor()
    {
        // Repeats the constructor's lookup, so it returns the color a new column starts with.
        return AppUtilities.GetNamedColor(StringTable.esa(940270137), System.Drawing.ColorTranslator.FromHtml(StringTable.esa(940270121)));
    }

    public void SetLinkColor(System.Drawing.Color color)
    {
        LinkColor = color;
    }

    public bool IsTrackingVisited()
    {
        return false;
    }

    public void DisableVisitedTracking(bool value)
    {
        TrackVisitedState = false;
    }

}
