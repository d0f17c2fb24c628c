/*
 * Creates random players and coaches for the current league. Generate draws identity, build and
 * home town, then attributes weighted toward the position's key ratings. It derives position
 * skills with UpdateSkills and sets the star rating from the resulting skill. GenerateRecruit
 * reuses Generate, then weakens the player and resets his team and experience. Ids come from the
 * league when one is loaded, otherwise they stay 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXDATOR.Enums;
using IXDATOR.Libraries;

namespace IXDATOR
{
	/// <summary>
	/// Makes random players and coaches: names, home towns, attributes, position skills,
	/// personality and star rating.
	/// </summary>
	public static partial class PlayerGenerator
	{
		static readonly string[] FirstNames = { "James", "John", "Robert", "Michael", "David", "William", "Richard", "Joseph", "Thomas", "Chris", "Daniel", "Matthew", "Anthony", "Mark", "Steven", "Andrew", "Joshua", "Kevin", "Brian", "Tyler", "Jordan", "Marcus", "Derrick", "Andre", "Malik", "Trevor", "Caleb", "Isaiah", "Jalen", "Darius" };
		static readonly string[] LastNames = { "Smith", "Johnson", "Williams", "Brown", "Jones", "Miller", "Davis", "Wilson", "Anderson", "Taylor", "Thomas", "Moore", "Jackson", "Martin", "Lee", "Thompson", "White", "Harris", "Clark", "Lewis", "Walker", "Hall", "Allen", "Young", "King", "Wright", "Hill", "Scott", "Green", "Adams", "Baker", "Nelson", "Carter", "Mitchell", "Roberts", "Turner", "Phillips", "Campbell", "Parker", "Evans" };

		/// <summary>Home towns: name, state, latitude, longitude.</summary>
		static readonly object[][] Towns =
		{
			new object[] { "Dallas", "TX", 32.78, -96.80 }, new object[] { "Houston", "TX", 29.76, -95.37 },
			new object[] { "Miami", "FL", 25.76, -80.19 }, new object[] { "Tampa", "FL", 27.95, -82.46 },
			new object[] { "Atlanta", "GA", 33.75, -84.39 }, new object[] { "Birmingham", "AL", 33.52, -86.80 },
			new object[] { "Los Angeles", "CA", 34.05, -118.24 }, new object[] { "Fresno", "CA", 36.74, -119.79 },
			new object[] { "Columbus", "OH", 39.96, -83.00 }, new object[] { "Cleveland", "OH", 41.50, -81.69 },
			new object[] { "Detroit", "MI", 42.33, -83.05 }, new object[] { "Chicago", "IL", 41.88, -87.63 },
			new object[] { "Pittsburgh", "PA", 40.44, -79.99 }, new object[] { "Charlotte", "NC", 35.23, -80.84 },
			new object[] { "Baton Rouge", "LA", 30.45, -91.19 }, new object[] { "Phoenix", "AZ", 33.45, -112.07 },
			new object[] { "Seattle", "WA", 47.61, -122.33 }, new object[] { "Denver", "CO", 39.74, -104.99 },
			new object[] { "Nashville", "TN", 36.16, -86.78 }, new object[] { "Omaha", "NE", 41.26, -95.93 },
		};

		/// <summary>The attributes each position's skill is made of, with their weights.</summary>
		static readonly Dictionary<Position, Dictionary<PlayerRating, int>> SkillWeights = new Dictionary<Position, Dictionary<PlayerRating, int>>
		{
			{ Position.QB, new Dictionary<PlayerRating, int> { { PlayerRating.Accuracy, 3 }, { PlayerRating.Arm, 3 }, { PlayerRating.Intelligence, 2 }, { PlayerRating.Agility, 1 } } },
			{ Position.RB, new Dictionary<PlayerRating, int> { { PlayerRating.Speed, 3 }, { PlayerRating.Agility, 3 }, { PlayerRating.Strength, 1 }, { PlayerRating.Hands, 1 } } },
			{ Position.FB, new Dictionary<PlayerRating, int> { { PlayerRating.Strength, 2 }, { PlayerRating.RunBlocking, 2 }, { PlayerRating.Hands, 1 } } },
			{ Position.WR, new Dictionary<PlayerRating, int> { { PlayerRating.Speed, 3 }, { PlayerRating.Hands, 3 }, { PlayerRating.Agility, 2 } } },
			{ Position.TE, new Dictionary<PlayerRating, int> { { PlayerRating.Hands, 2 }, { PlayerRating.RunBlocking, 1 }, { PlayerRating.PassBlocking, 1 }, { PlayerRating.Strength, 1 } } },
			{ Position.T, new Dictionary<PlayerRating, int> { { PlayerRating.PassBlocking, 2 }, { PlayerRating.RunBlocking, 2 }, { PlayerRating.Strength, 2 } } },
			{ Position.G, new Dictionary<PlayerRating, int> { { PlayerRating.RunBlocking, 2 }, { PlayerRating.PassBlocking, 2 }, { PlayerRating.Strength, 2 } } },
			{ Position.C, new Dictionary<PlayerRating, int> { { PlayerRating.RunBlocking, 2 }, { PlayerRating.PassBlocking, 2 }, { PlayerRating.Strength, 1 }, { PlayerRating.Intelligence, 1 } } },
			{ Position.DE, new Dictionary<PlayerRating, int> { { PlayerRating.Strength, 2 }, { PlayerRating.Tackling, 2 }, { PlayerRating.Speed, 1 } } },
			{ Position.DT, new Dictionary<PlayerRating, int> { { PlayerRating.Strength, 3 }, { PlayerRating.Tackling, 2 } } },
			{ Position.LB, new Dictionary<PlayerRating, int> { { PlayerRating.Tackling, 3 }, { PlayerRating.Speed, 1 }, { PlayerRating.Intelligence, 1 } } },
			{ Position.CB, new Dictionary<PlayerRating, int> { { PlayerRating.Speed, 3 }, { PlayerRating.Agility, 2 }, { PlayerRating.Hands, 1 } } },
			{ Position.SS, new Dictionary<PlayerRating, int> { { PlayerRating.Tackling, 2 }, { PlayerRating.Speed, 2 }, { PlayerRating.Intelligence, 1 } } },
			{ Position.FS, new Dictionary<PlayerRating, int> { { PlayerRating.Speed, 2 }, { PlayerRating.Tackling, 1 }, { PlayerRating.Hands, 1 }, { PlayerRating.Intelligence, 1 } } },
			{ Position.K, new Dictionary<PlayerRating, int> { { PlayerRating.KickAccuracy, 3 }, { PlayerRating.KickDistance, 3 } } },
			{ Position.P, new Dictionary<PlayerRating, int> { { PlayerRating.KickDistance, 3 }, { PlayerRating.KickAccuracy, 2 } } },
		};

		/// <summary>Typical height (inches) and weight (pounds) of each position.</summary>
		static readonly Dictionary<Position, int[]> Builds = new Dictionary<Position, int[]>
		{
			{ Position.QB, new[] { 75, 215 } }, { Position.RB, new[] { 70, 205 } }, { Position.FB, new[] { 72, 240 } },
			{ Position.WR, new[] { 73, 190 } }, { Position.TE, new[] { 76, 250 } }, { Position.T, new[] { 78, 310 } },
			{ Position.G, new[] { 76, 310 } }, { Position.C, new[] { 75, 300 } }, { Position.DE, new[] { 76, 265 } },
			{ Position.DT, new[] { 75, 300 } }, { Position.LB, new[] { 73, 235 } }, { Position.CB, new[] { 71, 185 } },
			{ Position.SS, new[] { 72, 205 } }, { Position.FS, new[] { 72, 200 } }, { Position.K, new[] { 71, 185 } },
			{ Position.P, new[] { 73, 200 } },
		};

		/// <summary>
		/// A random college player of the position and year: attributes (better for older
		/// classes), skills, personality, home town and high school, star rating and a new id.
		/// </summary>
		public static Player Generate(Position pos, PlayerClass cls)
		{
			Player p = new Player();
			League league = LeagueProvider.CurrentLeague;
			// Without a loaded league the id stays 0.
			p.PlayerID = league == null ? 0 : league.NextPlayerID();
			p.FirstName = Pick(FirstNames);
			p.LastName = Pick(LastNames);
			p.Position = pos;
			p.Class = cls;
			// Experience equals the class number, from 0 for a freshman to 3 for a senior.
			p.Experience = (int)cls;
			// 18, plus the class number, plus a random extra year.
			p.Age = 18 + (int)cls + AppUtilities.RandomNext(0, 1);
			// Height and weight vary around the position's typical values in Builds.
			p.Height = Builds[pos][0] + AppUtilities.RandomNext(-2, 2);
			p.Weight = Builds[pos][1] + AppUtilities.RandomNext(-15, 15);
			p.Number = AppUtilities.RandomNext(1, 99);
			// Town entries are name, state, latitude and longitude; the casts below unbox them as
			// string and double, so the coordinates must stay double literals.
			object[] town = Towns[AppUtilities.RandomNext(0, Towns.Length - 1)];
			p.HomeTown = town[0] + ", " + town[1];
			p.HighSchool = new HighSchool { Name = town[0] + " High School", State = (string)town[1], Latitude = (double)town[2], Longitude = (double)town[3] };

			// Four points per year in school: 0 for a freshman, 12 for a senior.
			int bonus = (int)cls * 4;
			foreach (PlayerRating r in Enum.GetValues(typeof(PlayerRating)))
			{
				// Ratings used by the position's skill get the high range plus the bonus, and the
				// rest get the low range; e.g. a junior QB's Accuracy draw of 85 becomes 93.
				int value = SkillWeights[pos].ContainsKey(r) ? AppUtilities.RandomNext(40, 85) + bonus : AppUtilities.RandomNext(10, 60);
				// Capped at 99.
				p.Attributes.Set(r, Math.Min(99, value));
			}
			// Endurance is then redrawn for every player, whatever the position; no skill weight
			// uses it.
			p.Attributes.Endurance = AppUtilities.RandomNext(50, 95);
			// Must follow the attributes and come before StarsFor, which reads PlayerRating from
			// the skills.
			UpdateSkills(p);
			p.Potential = AppUtilities.RandomNext(0, 30);
			p.SetPersonality();
			p.StarRating = StarsFor(p.PlayerRating);
			return p;
		}

		/// <summary>A random high-school senior of the position, not yet on any team.</summary>
		public static Player GenerateRecruit(Position pos)
		{
			// Built as a freshman, so the attributes get no class bonus, then adjusted below.
			Player p = Generate(pos, PlayerClass.Freshman);
			p.Age = 17 + AppUtilities.RandomNext(0, 1);
			p.Experience = 0;
			// 0 means no team.
			p.TeamID = 0;
			foreach (PlayerRating r in Enum.GetValues(typeof(PlayerRating)))
				p.Attributes.Set(r, Math.Max(1, p.Attributes.Get(r) - AppUtilities.RandomNext(0, 10)));
			// Skills and stars are recomputed because the attributes changed after Generate rated
			// them.
			UpdateSkills(p);
			p.StarRating = StarsFor(p.PlayerRating);
			return p;
		}

		/// <summary>Works out every position skill from the attributes.</summary>
		public static void UpdateSkills(Player p)
		{
			foreach (var pw in SkillWeights)
			{
				// Weighted sum of the attributes this position uses.
				int total = pw.Value.Sum(a => p.Attributes.Get(a.Key) * a.Value);
				// Integer division by the weight total gives a truncated weighted average. For a
				// QB with Accuracy 80, Arm 70, Intelligence 60 and Agility 50, that is (240 + 210
				// + 120 + 50) / 9 = 68.
				p.Skills.Set(pw.Key, total / pw.Value.Values.Sum());
			}
		}

		/// <summary>Stars (1-5) a rating earns.</summary>
		public static int StarsFor(int rating)
		{
			// Thresholds fall in steps of 10, e.g. 68 gives 3 stars, 85 and up gives 5, and below
			// 55 gives 1.
			if (rating >= 85) return 5;
			if (rating >= 75) return 4;
			if (rating >= 65) return 3;
			if (rating >= 55) return 2;
			return 1;
		}

		/// <summary>A random coach for the job on the team, with a new id.</summary>
		public static Coach GenerateCoach(StaffRole role, Team team)
		{
			League league = LeagueProvider.CurrentLeague;
			Coach c = new Coach();
			// Without a loaded league the id stays 0.
			c.ID = league == null ? 0 : league.NextCoachID();
			c.FirstName = Pick(FirstNames);
			c.LastName = Pick(LastNames);
			c.Role = role;
			c.TeamID = team == null ? 0 : team.TeamID;
			c.Age = AppUtilities.RandomNext(32, 68);
			// Age is at least 32, so the upper bound of the draw is at least 2.
			c.Experience = AppUtilities.RandomNext(1, c.Age - 30);
			c.ContractYears = AppUtilities.RandomNext(1, 5);
			// Only a coach in the last year of his contract wants a new one.
			c.WantsNewContract = c.ContractYears == 1;
			c.Reputation = AppUtilities.RandomNext(20, 95);
			c.Attitude = AppUtilities.RandomNext(1, 10);
			c.Style = AppUtilities.RandomNext(1, 10);
			c.AbsoluteCoachRating = AppUtilities.RandomNext(1, 10);
			// A base plus a rate per rating point, rounded to two decimals: a head coach rated 7
			// earns 1.5 + 7×0.2 = 2.9, and any other role 0.5 + 7×0.05 = 0.85.
			c.Salary = Math.Round((role == StaffRole.HeadCoach ? 1.5 : 0.5) + c.AbsoluteCoachRating * (role == StaffRole.HeadCoach ? 0.2 : 0.05), 2);
			// Head coaches and offensive coordinators both get Offense.
			c.Background = role == StaffRole.DefensiveCoordinator ? CoachBackground.Defense : CoachBackground.Offense;
			c.Ratings.OffensiveScheme = (OffensiveScheme)AppUtilities.RandomNext(1, 5);
			// The draw starts at 1, so NotSet (0) is not picked; 1 and 2 are FourThree and
			// ThreeFour.
			c.Ratings.DefensiveScheme = (DefensiveScheme)AppUtilities.RandomNext(1, 2);
			return c;
		}

		static string Pick(string[] names)
		{
			// The index is drawn from 0 up to the last index of the array.
			return names[AppUtilities.RandomNext(0, names.Length - 1)];
		}
	}
}
