/// <summary>
/// One row of the player card's record grid. The grid's columns name its properties by hidden
/// string ids, which no C# name can carry, so the class has none and those columns stay blank.
/// </summary>
public class StreakDetail
{
}
