/// <summary>
/// Texts of the program that are written plainly.
/// </summary>
public static partial class Constants
{
	// The board's mail and the news article on prestige changes.
	public const string BoardTranslation = "Board of Trustees";
	public const string BoardSubject = "Program Prestige";
	public const string BoardDrop = "After this season the board has lowered the program's prestige by {0}.";
	public const string BoardAdvance = "After this season the board has raised the program's prestige by {0}.";
	public const string ProgressionTranslation = " prestige: ";
	public const string ProgressionTranslation2 = "+";
	public const string ProgressionTranslation3 = "Programs gaining prestige:";
	public const string ProgressionTranslation4 = "Programs losing prestige:";
	public const string ProgressionTranslation5 = "-";
	public const string NewsPrestigalChange = "Program prestige changes";

	// Player card labels.
	public const string HighSchoolSenior = "High School Senior";
	public const string StarPotential = "Potential";
	public const string StarSuffix = " Star";
	public const string StatusOk = "OK";
	public const string LabelPlayerOfWeek = "Player of the Week: ";
	public const string URIntegerStat = "{0}";
	public const string PlayerTraitUnknown = "Unknown";
	public const string RecruitingSchoolSeperator = ", ";
	public const string RecruitingInterestEmpty = "None";

	// Position labels; each is the position's own code.
	public const string QuarterBack = "QB";
	public const string RunningBack = "RB";
	public const string FullBack = "FB";
	public const string WideReceiver = "WR";
	public const string TightEnd = "TE";
	public const string Tackle = "T";
	public const string Guard = "G";
	public const string Center = "C";
	public const string DefensiveEnd = "DE";
	public const string DefensiveTackle = "DT";
	/// <summary>The linebacker label (the name is misspelt where the card reads it).</summary>
	public const string Corperback = "LB";
	public const string Cornerback = "CB";
	public const string StrongSafety = "SS";
	public const string FreeSafety = "FS";
	public const string Kicker = "K";
	public const string Punter = "P";
}
