/*
 * Enumerations shared by the league, engine and player code, plus a table of statistic display
 * names. Several of them are read by name: PlayerRating and Position values are turned into
 * strings to find same-named properties on PlayerAttributes and PlayerSkills, so renaming a value
 * here means renaming the property too. Others are cast to and from integers, so their order and
 * explicit values carry meaning.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace IXDATOR.Enums
{
	/// <summary>
	/// Player positions. None is no position; loops over every position skip it.
	/// </summary>
	public enum Position
	{
		/// <summary>
		/// PlayerSkills.Get and Set find properties by these names; None, the last value, has no
		/// such property, which is why PlayerSkills.Get returns 0 for it.
		/// </summary>
		QB,
		RB,
		FB,
		WR,
		TE,
		T,
		G,
		C,
		DE,
		DT,
		LB,
		CB,
		SS,
		FS,
		K,
		P,
		None
	}

	/// <summary>The thirteen attributes a player is rated on.</summary>
	public enum PlayerRating
	{
		/// <summary>
		/// Names must match PlayerAttributes' properties; the generator loops over these values in
		/// this order.
		/// </summary>
		Accuracy,
		Agility,
		Arm,
		Endurance,
		Hands,
		Intelligence,
		KickAccuracy,
		KickDistance,
		PassBlocking,
		RunBlocking,
		Speed,
		Strength,
		Tackling
	}

	/// <summary>Year in school.</summary>
	public enum PlayerClass
	{
		/// <summary>
		/// The integer values 0-3 are used in arithmetic: the generator's experience, age and
		/// attribute bonus, and the weight of potential in PlayerValue.
		/// </summary>
		Freshman,
		Sophomore,
		Junior,
		Senior
	}

	/// <summary>None and Undefined name one value.</summary>
	public enum GameType
	{
		None,
		Undefined = None,
		RegularSeason,
		BowlGame,
		SeniorBowl,
		Exhibition,
		PBP,
		CONFERENCE_CHAMPIONSHIP
	}

	/// <summary>
	/// default(LeagueType) is Standard. RoadToGlory and CollegeFootball name one value.
	/// </summary>
	public enum LeagueType
	{
		Standard,
		PC,
		Career,
		RoadToGlory,
		CollegeFootball = RoadToGlory
	}

	public enum LeagueFormat
	{
		Open,
		NCAAFBS
	}

	public enum LeagueState
	{
		BeginningOfSeason,
		RegularSeason,
		BowlGames,
		EndOfYearAwards,
		SigningDay,
		EndOfSeason,
		StaffSigningWeek1,
		StaffSigningWeek2
	}

	/// <summary>TwoPossessionGuaranteed and Enhanced name one rule.</summary>
	public enum OvertimeFormat
	{
		SuddenDeath,
		TwoPossessionGuaranteed,
		Enhanced = TwoPossessionGuaranteed
	}

	public enum PrestigeChange
	{
		None,
		FullReset,
		High
	}

	public enum HtmlFormat
	{
		standard,
		external
	}

	/// <summary>Championship and NationalChampionship name the title game.</summary>
	public enum BowlType
	{
		/// <summary>
		/// BowlScheduler finds the title game by the Championship value.
		/// </summary>
		Undefined,
		Regular,
		QuarterFinal,
		SemiFinal,
		Championship,
		NationalChampionship = Championship
	}

	public enum MessageType
	{
		EMail,
		Transaction,
		PlayerHistory
	}

	public enum MessageSubType
	{
		None,
		ContractExtension
	}

	public enum NewsMessageType
	{
		TeamNews,
		Signed,
		BigExtension
	}

	public enum InterviewStatus
	{
		None,
		Scheduled,
		Completed
	}

	public enum StatType
	{
		Season,
		Average
	}

	public enum StatisticDatum
	{
		/// <summary>
		/// Key of the StatisticText table below.
		/// </summary>
		RushingYardsPG
	}

	/// <summary>Display text of each statistic, as the stats columns name it.</summary>
	public static class StatisticText
	{
		/// <summary>
		/// Maps each datum to its display name; a new StatisticDatum value needs an entry here to
		/// have a name.
		/// </summary>
		public static readonly Dictionary<StatisticDatum, string> StatDatumText = new Dictionary<StatisticDatum, string>
		{
			{ StatisticDatum.RushingYardsPG, "RushingYardsPG" }
		};
	}

	public enum PlayStyle
	{
		A,
		B,
		C
	}

	public enum GameMode
	{
		Blitz
	}

	public enum PlayerImportType
	{
		FirstAndLastName
	}

	public enum Tempo
	{
		Normal
	}

	public enum StadiumType
	{
		Open
	}

	public enum PlayerTraits
	{
		/// <summary>
		/// The Description attribute gives None its display text.
		/// </summary>
		[Description("None")]
		None,
		Perceptive,
		BoxSafety,
		PressCorner,
		Thumper,
		PowerRunner,
		SlotCorner,
		SlotReceiver,
		PossessionWR,
		ReceivingTE,
		GameManager
	}

	public enum CoachBackground
	{
		/// <summary>
		/// NotSet is shown as "None" through its Description.
		/// </summary>
		[Description("None")]
		NotSet,
		Offense,
		Defense
	}

	public enum PossessionSide
	{
		None,
		Home,
		Away
	}

	public enum CoinTossChoice
	{
		None,
		Kick,
		Receive,
		Defer
	}

	public enum RecordType
	{
		Game,
		Playoff
	}

	public enum Streaks
	{
		ConsecutiveCompletions,
		ConsecutivePassesNoInt
	}

	public enum ScenarioType
	{
		Normal,
		ShortYardage,
		LongYardage
	}
}

namespace IXDATOR.Libraries
{
	/// <summary>
	/// The coach generator casts a draw that starts at 1 into this enum, so 1 and 2 are the real
	/// schemes and 0 stays NotSet.
	/// </summary>
	public enum DefensiveScheme : int
	{
		[Description("None")]
		NotSet = 0,
		[Description("4-3")]
		FourThree = 1,
		[Description("3-4")]
		ThreeFour = 2,
	}

	public enum LBRole
	{
		NotSet,
		RunSupport,
		Coverage
	}

	public enum DLRole
	{
		NotSet,
		RunSupport,
		PassRush
	}
}

namespace IXDATOR
{
	public enum StaffRole
	{
		HeadCoach,
		OffensiveCoordinator,
		DefensiveCoordinator
	}
}
