/// <summary>
/// Stand-in for the product's hidden string store. The ids are not decoded: each id's text is
/// its decimal digits, so two reads of one id always compare equal.
/// </summary>
public static class StringTable
{
    public static string esa(int id)
    {
        return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string Get(int id)
    {
        return esa(id);
    }
}

/// <summary>
/// The same hidden string store under its other names (see <see cref="StringTable"/>).
/// </summary>
public static class StringResolver
{
    public static string esa(int id)
    {
        return StringTable.esa(id);
    }

    public static string GetString(int id)
    {
        return StringTable.esa(id);
    }

    public static string GetValue(int id)
    {
        return StringTable.esa(id);
    }

    /// <summary>A readable key is its own value.</summary>
    public static string GetValue(string key)
    {
        return key;
    }
}
