using System.Drawing;

/// <summary>
/// Placeholder pictures. The art is not part of the project, so each is a blank image of the
/// size its callers draw it at.
/// </summary>
public static class DefaultImages
{
    /// <summary>The photo shown for a coach who has none (65x90).</summary>
    public static Image bla()
    {
        return new Bitmap(65, 90);
    }

    /// <summary>The photo shown for a player who has none (65x90).</summary>
    public static Image PlayerSilhouette()
    {
        return new Bitmap(65, 90);
    }
}
