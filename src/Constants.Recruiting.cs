/// <summary>
/// Texts of the recruiting notices.
/// </summary>
public static partial class Constants
{
	public const string ScoutingFrom = "Scouting Department";
	public const string ScoutingReportSubject = "Scouting report complete: {0}";
	public const string ScoutingReportText = "Our scouts have finished their report on {0}.";
}
