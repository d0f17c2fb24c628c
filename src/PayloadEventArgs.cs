/// <summary>
/// Carries a Payload, a tick count and an integer code as event data, set once in the constructor
/// and read back through getter methods.
/// </summary>
public sealed class PayloadEventArgs : System.EventArgs
{
    private Payload _source;
    private long _ticks;
    private int _code;
 
    /// <summary>
    /// Stores the arguments without checks, so a null source is kept and later returned as null.
    /// </summary>
    public PayloadEventArgs(Payload source, long ticks, int code)
    {
        _source = source;
        _ticks = ticks;
        _code = code;
    }

    public Payload GetSource()
    {
        return _source;
    }

    public long GetTicks()
    {
        return _ticks;
    }

    public int GetCode()
    {
        return _code;
    }
}
