using System.Drawing;

/// <summary>
/// Shared helpers of the program.
/// </summary>
public static partial class AppUtilities
{
    /// <summary>The colour that the key names, or the default when it names none.</summary>
    public static Color GetNamedColor(string key, Color defaultColor)
    {
        Color named = Color.FromName(key ?? string.Empty);
        return named.IsKnownColor ? named : defaultColor;
    }
}
