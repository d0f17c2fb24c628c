/// <summary>
/// The source object that a <see cref="PayloadEventArgs"/> carries.
/// </summary>
public class Payload
{
}
