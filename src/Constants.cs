/// <summary>
/// Texts of the program that are written plainly.
/// </summary>
public static partial class Constants
{
	// The board's mail and the news article on prestige changes.
	public const string BoardTranslation = "Board of Trustees";
	/// <summary>
	/// Subject line of the board's mail on a prestige change.
	/// </summary>
	public const string BoardSubject = "Program Prestige";
	/// <summary>
	/// Format strings: {0} takes the amount of the change; this text names a drop and BoardAdvance
	/// names a rise.
	/// </summary>
	public const string BoardDrop = "After this season the board has lowered the program's prestige by {0}.";
	public const string BoardAdvance = "After this season the board has raised the program's prestige by {0}.";
	/// <summary>
	/// Begins and ends with a space, so it can be joined between two other texts with no extra
	/// spacing.
	/// </summary>
	public const string PrestigeLabel = " prestige: ";
	/// <summary>
	/// Sign written before a gain; PrestigeLossSign is its counterpart for a loss.
	/// </summary>
	public const string PrestigeGainSign = "+";
	public const string PrestigeGainHeading = "Programs gaining prestige:";
	public const string PrestigeLossHeading = "Programs losing prestige:";
	public const string PrestigeLossSign = "-";
	public const string NewsPrestigalChange = "Program prestige changes";

	// Player card labels.
	public const string HighSchoolSenior = "High School Senior";
	/// <summary>
	/// StarSuffix begins with a space so it can follow a number directly.
	/// </summary>
	public const string StarPotential = "Potential";
	public const string StarSuffix = " Star";
	public const string StatusOk = "OK";
	public const string LabelPlayerOfWeek = "Player of the Week: ";
	/// <summary>
	/// Format string that shows an integer stat as it is.
	/// </summary>
	public const string URIntegerStat = "{0}";
	public const string PlayerTraitUnknown = "Unknown";
	/// <summary>
	/// Placed between school names when they are joined into one line.
	/// </summary>
	public const string RecruitingSchoolSeperator = ", ";
	/// <summary>
	/// Text shown in place of an empty interest list.
	/// </summary>
	public const string RecruitingInterestEmpty = "None";

	// Position labels; each is the position's own code.
	public const string QuarterBack = "QB";
	/// <summary>
	/// Each label equals the name of the matching Position enum value, in the same order.
	/// </summary>
	public const string RunningBack = "RB";
	public const string FullBack = "FB";
	public const string WideReceiver = "WR";
	public const string TightEnd = "TE";
	public const string Tackle = "T";
	public const string Guard = "G";
	public const string Center = "C";
	public const string DefensiveEnd = "DE";
	public const string DefensiveTackle = "DT";
	public const string Linebacker = "LB";
	public const string Cornerback = "CB";
	public const string StrongSafety = "SS";
	public const string FreeSafety = "FS";
	public const string Kicker = "K";
	public const string Punter = "P";
}
