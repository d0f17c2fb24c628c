/*
 * Holds what the game keeps on a player and the values derived from it. Team data is not stored
 * here: Team, its name, abbreviation and conference values look the team up by TeamID in the
 * current league on every read. They give empty text or 0 when no league is loaded or no team has
 * the id. Ratings come in two layers: PlayerAttributes holds the raw attributes and PlayerSkills
 * the position skills derived from them. Both read and write their properties by enum name through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>
	/// A player: identity, ratings, status, stats and recruiting state.
	/// </summary>
	public partial class Player
	{
		public int PlayerID { get; set; }
		public string FirstName { get; set; } = string.Empty;
		public string LastName { get; set; } = string.Empty;
		/// <summary>
		/// Always contains the space, even when a name part is empty.
		/// </summary>
		public string FullName { get { return FirstName + " " + LastName; } }
		public string FullNameWithPosition { get { return Position + " " + FullName; } }
		/// <summary>
		/// Initial plus last name, e.g. "M. Hill"; with no first name only the last name is left.
		/// </summary>
		public string ShortName { get { return (FirstName.Length > 0 ? FirstName.Substring(0, 1) + ". " : string.Empty) + LastName; } }
		public string ShortNameWithPosition { get { return Position + " " + ShortName; } }

		/// <summary>The short name, as a link to the player's page when UsePlayerLink is set.</summary>
		public string ShortNameWithLink(bool UsePlayerLink)
		{
			if (!UsePlayerLink)
				return ShortName;
			// The link target is the league root followed directly by "plID=" and the id.
			return "<a href=\"" + LeagueProvider.CurrentLeague.GetRoot() + "plID=" + PlayerID + "\">" + ShortName + "</a>";
		}

		public Position Position { get; set; }
		public int Number { get; set; }
		public int Age { get; set; }
		public PlayerClass Class { get; set; }

		/// <summary>
		/// The year in school as shown on pages. A freshman's text is the hidden string the awards
		/// page looks for.
		/// </summary>
		public string DisplayYear
		{
			get
			{
				// Other classes show the enum name, e.g. "Junior".
				string year = Class == PlayerClass.Freshman ? StringResolver.GetValue(940221051) : Class.ToString();
				// A redshirt gets the "RS " prefix, e.g. "RS Junior".
				return Redshirt ? "RS " + year : year;
			}
		}

		/// <summary>Height in inches.</summary>
		public int Height { get; set; }
		/// <summary>
		/// 74 inches shows as 6'2".
		/// </summary>
		public string HeightDisplay { get { return (Height / 12) + "'" + (Height % 12) + "\""; } }
		public int Weight { get; set; }
		public string HomeTown { get; set; } = string.Empty;
		public HighSchool HighSchool { get; set; }

		public int TeamID { get; set; }
		public int PreviousTeamID { get; set; }
		/// <summary>
		/// Looked up on each read and never cached; null when no league is loaded or no team has
		/// this id, which the three properties below turn into empty text.
		/// </summary>
		public Team Team { get { return LeagueProvider.CurrentLeague == null ? null : LeagueProvider.CurrentLeague.GetTeamByID(TeamID); } }
		public string TeamName { get { return Team == null ? string.Empty : Team.TeamName; } }
		public string TeamAbbreviation { get { return Team == null ? string.Empty : Team.Abbreviation; } }
		public string CollegeConference { get { return Team == null ? string.Empty : Team.Conference; } }

		/// <summary>The id of the team's conference, or 0 when the team has none.</summary>
		public int ConferenceID
		{
			get
			{
				if (Team == null)
					return 0;
				// The conference is matched by name; the first match wins and no match gives 0.
				Conference c = LeagueProvider.CurrentLeague.Conferences.FirstOrDefault(a => a.Name == Team.Conference);
				return c == null ? 0 : c.ConferenceID;
			}
		}

		public PlayerAttributes Attributes { get; set; } = new PlayerAttributes();
		public PlayerSkills Skills { get; set; } = new PlayerSkills();

		/// <summary>The player's skill at his own position (0-100).</summary>
		public int PlayerRating { get { return Skills.Get(Position); } }
		/// <summary>The sum of all thirteen attributes.</summary>
		public int AbsolutePlayerRating { get { return Attributes.Total; } }
		/// <summary>Rating plus the potential still to come, weighted toward younger players.</summary>
		public double PlayerValue { get { return PlayerRating + Potential * (4 - (int)Class) / 4.0; } }
		/// <summary>Points of growth left (0-30).</summary>
		public int Potential { get; set; }

		/// <summary>
		/// What the player is worth to a team: his value, plus 10 when he plays a position where
		/// the team's best player rates below him.
		/// </summary>
		public double RecruitPlayerValue(int teamId)
		{
			// With no league or no such team, the plain value is returned with no bonus.
			Team t = LeagueProvider.CurrentLeague == null ? null : LeagueProvider.CurrentLeague.GetTeamByID(teamId);
			if (t == null)
				return PlayerValue;
			// The best rating among the team's other players at this position; DefaultIfEmpty
			// makes it 0 when there are none, so any positive rating earns the bonus at an empty
			// position.
			int best = t.Players.Where(a => a != this && a.Position == Position).Select(a => a.PlayerRating).DefaultIfEmpty(0).Max();
			// Strictly greater, so tying the best earns nothing. For example, a sophomore rated 70
			// with potential 20 has PlayerValue 70 + 20×3/4 = 85; against a team best of 68 the
			// result is 95.
			return PlayerRating > best ? PlayerValue + 10 : PlayerValue;
		}

		/// <summary>Average salary per year.</summary>
		public double Apy { get; set; }
		public int TrainingCampGains { get; set; }

		public int Experience { get; set; }
		/// <summary>
		/// New players start active and pass any filter.
		/// </summary>
		public bool IsActive { get; set; } = true;
		public bool PassesFilter { get; set; } = true;
		public bool IsInternational { get; set; }
		public bool Transfer { get; set; }
		public bool WalkOn { get; set; }
		public bool Redshirt { get; set; }
		public int InjurySeverity { get; set; }
		public string InjuryStatus { get; set; } = string.Empty;
		public string InjuryDesc { get; set; } = string.Empty;
		public PlayerTraits PlayerTraits { get; set; }
		public List<string> Awards { get; set; } = new List<string>();
		public Image PlayerPicture { get; set; }
		public List<Message> Messages { get; set; } = new List<Message>();
		public Records Records { get; set; } = new Records();

		public PlayerStats SeasonStats { get; set; } = new PlayerStats();
		public PlayerStats GameStats { get; set; } = new PlayerStats();
		public PlayerStats PlayoffStats { get; set; } = new PlayerStats();
		public PlayerStats CareerStats { get; set; } = new PlayerStats();
		public PlayerStats CareerBowlStats { get; set; } = new PlayerStats();

		public List<SchoolOffer> Offers { get; set; } = new List<SchoolOffer>();
		public int CurrentRecruitingRank { get; set; }
		public int StarRating { get; set; }
		/// <summary>
		/// One asterisk per star, e.g. 3 gives "***".
		/// </summary>
		public string StarRatingDisplay { get { return new string('*', StarRating); } }
		public Personality Personality { get; set; }

		/// <summary>Gives the player a new random personality.</summary>
		public void SetPersonality()
		{
			// Replaces any earlier personality.
			Personality = Personality.CreateRandom();
		}
	}

	/// <summary>The thirteen attributes (0-100).</summary>
	public partial class PlayerAttributes
	{
		public int Accuracy { get; set; }
		public int Agility { get; set; }
		public int Arm { get; set; }
		public int Endurance { get; set; }
		public int Hands { get; set; }
		public int Intelligence { get; set; }
		public int KickAccuracy { get; set; }
		public int KickDistance { get; set; }
		public int PassBlocking { get; set; }
		public int RunBlocking { get; set; }
		public int Speed { get; set; }
		public int Strength { get; set; }
		public int Tackling { get; set; }
		/// <summary>Display order of this attribute set.</summary>
		public int Sequence { get; set; }

		public int Total
		{
			// Sequence is left out of the sum.
			get { return Accuracy + Agility + Arm + Endurance + Hands + Intelligence + KickAccuracy + KickDistance + PassBlocking + RunBlocking + Speed + Strength + Tackling; }
		}

		public int Get(PlayerRating rating)
		{
			// Looks up the property named like the enum value, so each PlayerRating name must
			// match a property here; the value is unboxed as int.
			return (int)GetType().GetProperty(rating.ToString()).GetValue(this, null);
		}

		public void Set(PlayerRating rating, int value)
		{
			// Writes by the same name lookup with no range check; the generator clamps its own
			// values.
			GetType().GetProperty(rating.ToString()).SetValue(this, value, null);
		}
	}

	/// <summary>A player's skill at each position (0-100), worked out from his attributes.</summary>
	public partial class PlayerSkills
	{
		public int QB { get; set; }
		public int RB { get; set; }
		public int FB { get; set; }
		public int WR { get; set; }
		public int TE { get; set; }
		public int T { get; set; }
		public int G { get; set; }
		public int C { get; set; }
		public int DE { get; set; }
		public int DT { get; set; }
		public int LB { get; set; }
		public int CB { get; set; }
		public int SS { get; set; }
		public int FS { get; set; }
		public int K { get; set; }
		public int P { get; set; }

		public int Get(Position pos)
		{
			// None has no property, so it reads as 0 instead of failing the lookup.
			if (pos == Position.None)
				return 0;
			// The property is found by the position's name, e.g. Position.WR reads WR.
			return (int)GetType().GetProperty(pos.ToString()).GetValue(this, null);
		}

		public void Set(Position pos, int value)
		{
			// Writes the property named like the position.
			GetType().GetProperty(pos.ToString()).SetValue(this, value, null);
		}
	}

	/// <summary>Personality traits, each 0-100.</summary>
	public partial class Personality
	{
		public int Security { get; set; }
		public int PlayingTime { get; set; }
		public int Prestige { get; set; }
		public int CloseToHome { get; set; }
		public int MarketSize { get; set; }
		public int Leadership { get; set; }
		public int WorkEthic { get; set; }
		public int Competitiveness { get; set; }
		public int TeamPlayer { get; set; }
		public int Sportsmanship { get; set; }
		public int SocialDisposition { get; set; }
		public int Loyalty { get; set; }
		public int Winning { get; set; }
		public int Morale { get; set; }

		public static Personality CreateRandom()
		{
			Personality p = new Personality();
			// Every public property gets its own random draw, Morale included, so each one must
			// accept an int.
			foreach (var prop in typeof(Personality).GetProperties())
				prop.SetValue(p, AppUtilities.RandomNext(0, 100), null);
			return p;
		}
	}

	public partial class HighSchool
	{
		public string Name { get; set; } = string.Empty;
		public string State { get; set; } = string.Empty;
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}
}
