using System;
using System.Collections.Generic;
using System.Linq;
using IXDATOR;
using IXDATOR.Enums;
using IXDATOR.Libraries;
using Action = IXDATOR.Action;

/// <summary>
/// The helpers the game loop, the run engine (ResolveRunPlay) and the pass engine (ResolvePlay) share:
/// play calling, the clock, downs and scoring, kicks, and the moves and rolls within a play.
/// </summary>
public static partial class PlayResolver
{
	/// <summary>The down being played, 1 to 4.</summary>
	public static int Down = 1;
	/// <summary>The line the offense must reach for a first down, in field units.</summary>
	public static int FirstDownY = 90;
	/// <summary>True from SetupKickoff until the kick is made.</summary>
	public static bool KickoffPending = false;
	private static int SnapLineY = 60;
	private static int SnapTeamId = 0;
	private static Play CurrentOffensivePlay;
	private static Play CurrentDefensivePlay;
	private static Func<Player, bool> HasStatsFilter;
	private static Func<Player, bool> OffensivePositionFilter;
	private static Func<Player, bool> EligibleDefenderFilter;
	private static Func<Player, int> PerformanceSelector;

	#region Game loop

	/// <summary>
	/// Adds a line to the play's text, led by the clock at the snap when withClock is set, or
	/// appends it to the last line when appendToLast is set. yards is the play's gain.
	/// </summary>
	public static void AddPlayText(Game game, string text, bool withClock, PlayData playData, int yards = 0, bool appendToLast = false)
	{
		if (appendToLast && playData.PlayText.Count > 0)
		{
			playData.PlayText[playData.PlayText.Count - 1] += " " + text;
			return;
		}
		playData.Yards = yards;
		playData.PlayText.Add(withClock ? string.Format("{0}:{1:00} {2}", FullClockSeconds / 60, FullClockSeconds % 60, text) : text);
	}

	/// <summary>The pass engine's name for AddPlayText.</summary>
	public static void AddPlayDescription(Game game, string text, bool withClock, PlayData playData, int yards = 0, bool appendToLast = false)
	{
		AddPlayText(game, text, withClock, playData, yards, appendToLast);
	}

	/// <summary>Adds a note to the play's last line.</summary>
	private static void AddPlayNote(Game game, string text, PlayData playData)
	{
		AddPlayText(game, text, false, playData, playData.Yards, true);
	}

	/// <summary>
	/// The computer's call for one side: a kickoff while one is due, a punt on fourth down
	/// outside the opponent's 35 or with more than 3 yards to go, else a run or pass (more
	/// passes on long yardage). The defense blitzes on about one call in seven.
	/// </summary>
	public static Play SelectPlay(Game game, string side)
	{
		bool offense = side != StringTable.esa(940297092);
		Team team = offense ? game.OffensiveTeam : game.DefensiveTeam;
		List<Play> special = team.SpecialTeamsFormations.SelectMany(f => f.Plays).ToList();
		bool punt = Down == 4 && (LineOfScrimmageY < 195 || FirstDownY - LineOfScrimmageY > 9);
		if (KickoffPending || punt)
		{
			string kick = KickoffPending ? StringTable.esa(940257731) : StringTable.esa(940257704);
			string returnUnit = KickoffPending ? "Kick Return" : "Punt Return";
			return offense ? special.First(p => p.Type == kick) : special.First(p => p.Formation.Name == returnUnit);
		}
		if (!offense)
		{
			List<Play> defense = team.DefensiveFormations.SelectMany(f => f.Plays).ToList();
			bool blitz = AppUtilities.RandomNext(1, 100) <= 15;
			List<Play> calls = defense.Where(p => p.IsBlitz == blitz).ToList();
			return calls[AppUtilities.RandomNext(0, calls.Count - 1)];
		}
		int passChance = (Down >= 3 && FirstDownY - LineOfScrimmageY >= 21) ? 75 : 45;
		string type = AppUtilities.RandomNext(1, 100) <= passChance ? StringTable.esa(940307084) : StringTable.esa(940307131);
		List<Play> plays = team.OffensiveFormations.SelectMany(f => f.Plays).Where(p => p.Type == type).ToList();
		return plays[AppUtilities.RandomNext(0, plays.Count - 1)];
	}

	/// <summary>
	/// The computer coach's own calls for a side: a team trailing in the last two minutes of a
	/// half stops a running clock with a timeout. True when one was called.
	/// </summary>
	public static bool AutoCallPlay(Game game, string side)
	{
		Team team = side != StringTable.esa(940297092) ? game.OffensiveTeam : game.DefensiveTeam;
		bool home = team == game.HomeTeam;
		bool trailing = home ? game.HomeScore < game.AwayScore : game.AwayScore < game.HomeScore;
		if (!trailing || ClockResetRequested || KickoffPending || ClockSecondsRemaining > 120 || (CurrentQuarter != 2 && CurrentQuarter != 4))
		{
			return false;
		}
		if (home && game.HomeTimeOuts > 0)
		{
			game.HomeTimeOuts--;
		}
		else if (!home && game.AwayTimeOuts > 0)
		{
			game.AwayTimeOuts--;
		}
		else
		{
			return false;
		}
		ClockResetRequested = true;
		return true;
	}

	/// <summary>Readies a kickoff by the team on offense from its own 35.</summary>
	public static void SetupKickoff(Game game)
	{
		KickoffPending = true;
		LineOfScrimmageY = 105;
		Down = 1;
		FirstDownY = 135;
		ClockResetRequested = true;
	}

	/// <summary>
	/// Gives the first possession of an overtime period at the team's own 25: in odd rounds to
	/// the side that won the opening toss, in even rounds to the other.
	/// </summary>
	public static void SetupOvertimePossession(Game game)
	{
		bool homeFirst = (CoinTossWinner == PossessionSide.Home) == (OvertimeRound % 2 == 1);
		game.OffensiveTeam = homeFirst ? game.HomeTeam : game.AwayTeam;
		game.DefensiveTeam = homeFirst ? game.AwayTeam : game.HomeTeam;
		KickoffPending = false;
		LineOfScrimmageY = 75;
		Down = 1;
		FirstDownY = 105;
		ClockResetRequested = true;
	}

	/// <summary>
	/// Between plays: a stopped clock starts again at the snap, a running one loses 20 to 35
	/// seconds, and every player gets back a little energy.
	/// </summary>
	public static void BeforeSnap(Game game)
	{
		if (ClockResetRequested)
		{
			ClockResetRequested = false;
		}
		else
		{
			TickClock(game, AppUtilities.RandomNext(20, 35));
		}
		foreach (Player player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
		{
			player.Energy = Math.Min(100 - player.InjurySeverity, player.Energy + 2);
		}
	}

	/// <summary>
	/// Settles the down after a run or pass that kept the ball with the offense: touchdown,
	/// safety, first down, next down, or the ball over on downs. A turnover or a penalty has
	/// already been settled.
	/// </summary>
	public static void ApplyPlayResult(Game game, PlayData playData)
	{
		if (game.OffensiveTeam.TeamID != SnapTeamId || playData.Penalty)
		{
			return;
		}
		if (LineOfScrimmageY >= 300)
		{
			ScoreTouchdown(game, playData);
		}
		else if (LineOfScrimmageY <= 0)
		{
			AddPoints(game, game.DefensiveTeam, 2);
			AddPlayNote(game, "Safety.", playData);
			SetupKickoff(game);
			LineOfScrimmageY = 60;
		}
		else if (LineOfScrimmageY >= FirstDownY)
		{
			Down = 1;
			FirstDownY = Math.Min(300, LineOfScrimmageY + 30);
		}
		else if (++Down > 4)
		{
			AddPlayNote(game, "Turnover on downs.", playData);
			ChangePossession(game);
		}
	}

	/// <summary>The kickoff: a touchback, or a return that may score or be fumbled.</summary>
	public static void ResolveKickoff(Game game)
	{
		KickoffPending = false;
		Player kicker = BestAt(game.OffensiveTeam, Position.K);
		int distance = 50 + kicker.Attributes.KickDistance / 6 + AppUtilities.RandomNext(-5, 5);
		ResolveKick(game, kicker, distance, AppUtilities.RandomNext(10, 20), false);
	}

	/// <summary>The punt: a touchback, or a short return that may score or be fumbled.</summary>
	public static void ResolvePunt(Game game)
	{
		Player punter = BestAt(game.OffensiveTeam, Position.P);
		int distance = 35 + punter.Attributes.KickDistance / 8 + AppUtilities.RandomNext(-5, 5);
		punter.GameStats.Punts++;
		punter.GameStats.PuntYards += distance;
		punter.GameStats.LongestPunt = Math.Max(punter.GameStats.LongestPunt, distance);
		punter.GameStats.PerformanceValue = punter.GameStats.ComputePerformance();
		ResolveKick(game, punter, distance, AppUtilities.RandomNext(0, 10), true);
	}

	/// <summary>Clears the team's players' game stats so that each gets a new record.</summary>
	private static void ClearGameStats(Team team)
	{
		foreach (Player player in team.Players)
		{
			player.GameStats = null;
		}
	}

	/// <summary>
	/// A kick of the given distance by the team on offense; the other team takes the ball where
	/// it is downed: its 25 after a touchback, else where the return ends.
	/// </summary>
	private static void ResolveKick(Game game, Player kicker, int distance, int returnYards, bool punt)
	{
		string verb = punt ? "punts" : "kicks off";
		FullClockSeconds = ClockSecondsRemaining;
		PlayData playData = new PlayData { DisplayTeamID = game.OffensiveTeam.TeamID, GameID = game.GameID };
		game.GamePlayData.Add(playData);
		int landing = LineOfScrimmageY + distance * 3;
		ChangePossession(game);
		TickClock(game, AppUtilities.RandomNext(4, 8));
		if (landing >= 300)
		{
			LineOfScrimmageY = 75;
			AddPlayText(game, string.Format("{0} {1} {2} yards, touchback.", kicker.ShortName, verb, distance), true, playData);
		}
		else
		{
			Player returner = game.OffensiveTeam.Players.Where(p => p.Position == Position.WR || p.Position == Position.RB || p.Position == Position.CB)
				.OrderByDescending(p => p.Speed).FirstOrDefault() ?? game.OffensiveTeam.Players[0];
			// About one return in fifty breaks free.
			int yards = returnYards + returner.Speed / 10 + (AppUtilities.RandomNext(1, 100) > 98 ? 80 : 0);
			LineOfScrimmageY = Math.Min(300, 300 - landing + yards * 3);
			if (punt)
			{
				returner.GameStats.PuntReturns++;
				returner.GameStats.PuntReturnYards += yards;
			}
			else
			{
				returner.GameStats.KickoffReturns++;
				returner.GameStats.KickoffReturnYards += yards;
			}
			AddPlayText(game, string.Format("{0} {1} {2} yards, {3} returns it {4} yards.", kicker.ShortName, verb, distance, returner.ShortName, yards), true, playData, yards);
			if (AppUtilities.RandomNext(1, 1000) <= 15)
			{
				returner.GameStats.Fumbles++;
				returner.GameStats.FumblesLost++;
				ChangePossession(game);
				Player recoverer = BestAt(game.OffensiveTeam, Position.LB);
				recoverer.GameStats.RecoveredFumbles++;
				HandleTurnover(game, recoverer, "Fumble, recovered by {0}.", playData);
			}
			else if (LineOfScrimmageY >= 300)
			{
				ScoreTouchdown(game, playData);
			}
		}
		FirstDownY = Math.Min(300, LineOfScrimmageY + 30);
		ClockResetRequested = true;
	}

	private static void ScoreTouchdown(Game game, PlayData playData)
	{
		AddPoints(game, game.OffensiveTeam, 6);
		Player kicker = BestAt(game.OffensiveTeam, Position.K);
		bool good = AppUtilities.RandomNext(1, 100) <= 80 + kicker.Attributes.KickAccuracy / 5;
		kicker.GameStats.XPAttempted++;
		if (good)
		{
			AddPoints(game, game.OffensiveTeam, 1);
			kicker.GameStats.XPMade++;
		}
		kicker.GameStats.PerformanceValue = kicker.GameStats.ComputePerformance();
		AddPlayNote(game, good ? "Touchdown, extra point good." : "Touchdown, extra point missed.", playData);
		SetupKickoff(game);
	}

	private static void AddPoints(Game game, Team team, int points)
	{
		if (team == game.HomeTeam)
		{
			game.HomeScore += points;
		}
		else
		{
			game.AwayScore += points;
		}
	}

	private static Player BestAt(Team team, Position position)
	{
		return team.Players.OrderByDescending(p => p.Position == position).ThenByDescending(p => p.GetPositionSkill(position)).First();
	}

	#endregion

	#region Award filters

	private static bool HasGameStats(Player p)
	{
		return p.GameStats != null;
	}

	/// <summary>Offensive players: those outside the defensive award positions.</summary>
	private static bool IsOffensivePosition(Player p)
	{
		return !AppUtilities.AwardPositions.Contains(p.Position);
	}

	/// <summary>Players with stats who are not out for the season.</summary>
	private static bool IsEligibleDefender(Player p)
	{
		return p.GameStats != null && p.InjurySeverity != 100;
	}

	private static int SelectPerformance(Player p)
	{
		return p.GameStats.PerformanceValue;
	}

	#endregion

	#region Plays

	/// <summary>Keeps the two calls and the spot and team at the snap.</summary>
	private static void SetupPlay(Play offensivePlay, Play defensivePlay, Game game)
	{
		CurrentOffensivePlay = offensivePlay;
		CurrentDefensivePlay = defensivePlay;
		SnapLineY = LineOfScrimmageY;
		SnapTeamId = game.OffensiveTeam.TeamID;
	}

	/// <summary>
	/// Puts each side's players on the field for every slot of its formation, in slot order (the
	/// passer first), lined up from the line of scrimmage: a healthy player of the slot's
	/// position, the rested ones of the formation's package first, else the best rested.
	/// </summary>
	private static void LoadPlayers(Game game, List<Player> offense, List<Player> defense)
	{
		offense.Clear();
		defense.Clear();
		LineUp(game.OffensiveTeam, CurrentOffensivePlay.Formation, offense, 0);
		int package = game.DefensiveTeam.CurrentPackageID;
		int depth = package == 6 + (int)ScenarioType.LongYardage ? 6 : (package == 6 + (int)ScenarioType.ShortYardage ? -3 : 0);
		LineUp(game.DefensiveTeam, CurrentDefensivePlay.Formation, defense, depth);
	}

	private static void LineUp(Team team, Formation formation, List<Player> players, int depth)
	{
		Package package = team.PackageSettings == null ? null : team.PackageSettings.Packages.FirstOrDefault(p => p.Formation == formation);
		for (int i = 0; i < formation.Positions.Count; i++)
		{
			Position position = formation.Positions[i];
			Player player = team.Players.Where(p => !players.Contains(p))
				.OrderByDescending(p => p.Position == position)
				.ThenBy(p => p.InjurySeverity > 0)
				.ThenByDescending(p => p.Energy >= 60 && package != null && package.PlayerIDs.Contains(p.PlayerID))
				.ThenByDescending(p => p.GetPositionSkill(position) * (p.Energy >= 60 ? 1.0 : 0.6)).First();
			player.ResetForPlay();
			player.X = formation.Spots[i].X;
			player.Y = LineOfScrimmageY + formation.Spots[i].Y + (formation.Spots[i].Y > 5f ? depth : 0);
			players.Add(player);
		}
	}

	/// <summary>
	/// Gives each player his slot's assignment. On a pass the passer drops back two yards and
	/// the route runners get their routes; on a run the carrier heads for the hole.
	/// </summary>
	private static void AssignPlayActions(List<Player> players, Play play, Game game, bool isPass)
	{
		for (int i = 0; i < players.Count; i++)
		{
			Player player = players[i];
			player.CurrentAction = i < play.Assignments.Count ? play.Assignments[i] : string.Empty;
			player.Actions.Clear();
			if (players == DefensivePlayers)
			{
				continue;
			}
			if (isPass && i == 0)
			{
				player.Actions.Add(new Action(false, StringTable.esa(940245126), 0, 0, player.X, player.Y - 6f));
			}
			else if (isPass && player.CurrentAction == StringTable.esa(940231515))
			{
				float x = Math.Max(10f, Math.Min(170f, player.X + AppUtilities.RandomNext(-20, 20)));
				player.Actions.Add(new Action(false, StringTable.esa(940245126), 0, 0, x, LineOfScrimmageY + play.RouteDepth + AppUtilities.RandomNext(-6, 6)));
			}
			else if (!isPass && i == play.CarrierSlot)
			{
				player.Actions.Add(new Action(false, StringTable.esa(940245126), 0, 0, play.HoleX, LineOfScrimmageY + 9f));
			}
		}
	}

	/// <summary>
	/// About one check in 50 draws a flag, more often on the offense. Before the snap it costs
	/// 5 yards; after the play the offense loses 10 from the snap, or the defense gives 5 past
	/// the spot. The down is played again unless the ball passed the first-down line.
	/// </summary>
	private static bool CheckForPenalty(Game game, string phase, string playType, int yards, PlayData playData)
	{
		if (AppUtilities.RandomNext(1, 100) > 2)
		{
			return false;
		}
		bool onOffense = AppUtilities.RandomNext(1, 100) <= 55;
		if (phase == StringTable.esa(940231998))
		{
			LineOfScrimmageY = onOffense ? Math.Max(1, SnapLineY - 15) : Math.Min(299, SnapLineY + 15);
		}
		else
		{
			LineOfScrimmageY = onOffense ? Math.Max(1, SnapLineY - 30) : Math.Min(299, SnapLineY + yards * 3 + 15);
		}
		if (LineOfScrimmageY >= FirstDownY)
		{
			Down = 1;
			FirstDownY = Math.Min(300, LineOfScrimmageY + 30);
		}
		playData.Penalty = true;
		Team team = onOffense ? game.OffensiveTeam : game.DefensiveTeam;
		AddPlayText(game, string.Format("Penalty on {0}, {1} yards.", team.Abbreviation, Math.Abs(LineOfScrimmageY - SnapLineY) / 3), true, playData);
		return true;
	}

	/// <summary>
	/// The carrier of a run, or the target of a pass: the primary receiver on about two
	/// throws in five when he runs a route, else any route runner.
	/// </summary>
	private static Player GetStrategyTarget(Play play, int receiverId, GamePlan plan)
	{
		if (play.Type != StringTable.esa(940307084))
		{
			return OffensivePlayers[Math.Min(play.CarrierSlot, OffensivePlayers.Count - 1)];
		}
		List<Player> receivers = OffensivePlayers.Where(p => p.CurrentAction == StringTable.esa(940231515)).ToList();
		Player primary = receivers.FirstOrDefault(p => p.PlayerID == receiverId);
		if (primary != null && AppUtilities.RandomNext(1, 100) <= 40)
		{
			return primary;
		}
		return receivers[AppUtilities.RandomNext(0, receivers.Count - 1)];
	}

	private static void TickClock(Game game, int seconds)
	{
		ClockSecondsRemaining = Math.Max(0, ClockSecondsRemaining - seconds);
	}

	private static void RunClock(Game game, int min, int max)
	{
		TickClock(game, AppUtilities.RandomNext(min, max));
	}

	/// <summary>
	/// One frame for an offensive player on a run: his next scripted step, else the carrier
	/// runs and the others block, or go after the nearest free defender.
	/// </summary>
	private static void MoveOffensivePlayer(Player player, Player carrier, int frame, Play play)
	{
		Action action = player.Actions.FirstOrDefault(IsActionPending);
		if (action != null)
		{
			player.Block(DefensivePlayers, play);
			player.ExecuteAction(action, frame, play);
		}
		else if (player.HasBall)
		{
			player.Run(DefensivePlayers, frame, play);
		}
		else
		{
			player.Block(DefensivePlayers, play);
			player.TargetPlayer = DefensivePlayers.Where(d => !d.EngagedInBlock).OrderBy(d => d.Distance(player)).FirstOrDefault() ?? carrier;
			player.Chase(frame, play);
		}
		player.InternalUpdate();
	}

	/// <summary>One frame for a defender: his next scripted step, else he chases his target.</summary>
	private static void ChasePlayer(Player defender, int frame, Play play)
	{
		Action action = defender.Actions.FirstOrDefault(IsActionPending);
		if (action != null && !defender.EngagedInBlock)
		{
			defender.ExecuteAction(action, frame, play);
		}
		else
		{
			if (defender.TargetPlayer == null)
			{
				defender.TargetPlayer = GetBestTarget(defender);
			}
			defender.Chase(frame, play);
		}
		defender.InternalUpdate();
	}

	/// <summary>The defender nearest the player.</summary>
	private static Player GetCoveringDefender(Player player)
	{
		return DefensivePlayers.OrderBy(d => d.Distance(player)).First();
	}

	/// <summary>The defender covering the receiver, else the one nearest him.</summary>
	private static Player GetInterceptingDefender(Player receiver)
	{
		return DefensivePlayers.Where(d => d.TargetPlayer == receiver).OrderBy(d => d.Distance(receiver)).FirstOrDefault() ?? GetCoveringDefender(receiver);
	}

	/// <summary>The offensive player nearest the defender, leaving out the passer and the line.</summary>
	private static Player GetBestTarget(Player defender)
	{
		return OffensivePlayers.Skip(1).Where(p => p.Position != Position.C && p.Position != Position.G && p.Position != Position.T)
			.OrderBy(p => p.Distance(defender)).FirstOrDefault() ?? OffensivePlayers[0];
	}

	private static Position GetFormationPosition(int index, Formation formation)
	{
		return index >= 0 && index < formation.Positions.Count ? formation.Positions[index] : Position.None;
	}

	/// <summary>Tackling and strength against the carrier's agility and strength; a miss is marked.</summary>
	private static bool TryTackle(Game game, Player defender, Player carrier, Play offensivePlay, Play defensivePlay)
	{
		int chance = 60 + (defender.Attributes.Tackling + defender.Attributes.Strength - carrier.Agility - carrier.Attributes.Strength) / 4;
		if (carrier.PlayerTraits == PlayerTraits.PowerRunner)
		{
			chance -= 10;
		}
		if (AppUtilities.RandomNext(1, 100) <= Math.Max(15, Math.Min(95, chance)))
		{
			return true;
		}
		defender.MissedTackle = true;
		return false;
	}

	/// <summary>About one tackle in 80 jars the ball loose, more after a catch.</summary>
	private static bool IsFumble(Game game, Player defender, Player carrier, bool caught)
	{
		return AppUtilities.RandomNext(1, 1000) <= 12 + (defender.Attributes.Strength - carrier.Attributes.Strength) / 5 + (caught ? 5 : 0);
	}

	/// <summary>Marks where the ball carrier went down (sack) or lost the ball (fumble).</summary>
	private static void RecordBallCarrierEvent(Game game, Player player, PlayData playData)
	{
		playData.BallEnd = new PlayerCoordinate { PlayerID = player.PlayerID, HasBall = true, X = (int)player.X, Y = (int)player.Y };
	}

	/// <summary>Moves the line of scrimmage by the yards gained, 3 units a yard.</summary>
	private static void AdvanceBall(int yards)
	{
		LineOfScrimmageY += yards * 3;
	}

	/// <summary>
	/// Gives the ball to the other team at the same spot, first and ten; a ball taken in its own
	/// end zone is a touchback at its 20.
	/// </summary>
	private static void ChangePossession(Game game)
	{
		Team offense = game.OffensiveTeam;
		game.OffensiveTeam = game.DefensiveTeam;
		game.DefensiveTeam = offense;
		LineOfScrimmageY = LineOfScrimmageY >= 300 ? 60 : 300 - LineOfScrimmageY;
		Down = 1;
		FirstDownY = Math.Min(300, LineOfScrimmageY + 30);
	}

	/// <summary>Notes who took the ball away and rates the players' games.</summary>
	private static void HandleTurnover(Game game, Player player, string text, PlayData playData)
	{
		AddPlayNote(game, string.Format(text, player.ShortName), playData);
		UpdatePerformance();
	}

	/// <summary>Everyone on the field tires a little and the ball is put down.</summary>
	private static void FinishPlay(Game game, PlayData playData)
	{
		foreach (Player player in OffensivePlayers.Concat(DefensivePlayers))
		{
			player.Energy -= Math.Max(0, 3 - player.Endurance / 40);
			player.HasBall = false;
		}
	}

	/// <summary>
	/// Credits a touchdown (a catch to the receiver and the passer, anything else to the
	/// carrier) and rates the players' games. result is the gain plus the distance left to the
	/// goal line, so it equals the gain on a touchdown.
	/// </summary>
	private static void RecordPlayResult(Game game, string playType, Player carrier, int result, Player tackler, PlayData playData)
	{
		if (LineOfScrimmageY >= 300 && !OvertimeStarted)
		{
			if (playType == StringTable.esa(940307084) && carrier != OffensivePlayers[0])
			{
				carrier.GameStats.ReceivingTouchdowns++;
				OffensivePlayers[0].GameStats.PassingTouchdowns++;
			}
			else
			{
				carrier.GameStats.RushingTouchdowns++;
			}
		}
		UpdatePerformance();
	}

	/// <summary>Rates the game so far of everyone on the field (see PlayerStats.ComputePerformance).</summary>
	private static void UpdatePerformance()
	{
		foreach (Player player in OffensivePlayers.Concat(DefensivePlayers))
		{
			player.GameStats.PerformanceValue = player.GameStats.ComputePerformance();
		}
	}

	private static ScenarioType GetScenarioType(Game game)
	{
		int toGo = FirstDownY - LineOfScrimmageY;
		if (toGo <= 6)
		{
			return ScenarioType.ShortYardage;
		}
		return Down >= 2 && toGo >= 21 ? ScenarioType.LongYardage : ScenarioType.Normal;
	}

	/// <summary>
	/// The chance in 100, each frame the passer holds the ball, that the pass is not thrown
	/// away: accuracy and hands raise it, tight coverage and a blitz lower it.
	/// </summary>
	private static int GetCompletionChance(bool blitz, Player passer, Player receiver, Play defensivePlay, Play offensivePlay, Game game)
	{
		int chance = 70 + (passer.Attributes.Accuracy - 50) / 3 + (receiver.Attributes.Hands - 50) / 5;
		float gap = receiver.Distance(GetCoveringDefender(receiver));
		chance -= gap < 5f ? 15 : (gap < 10f ? 5 : 0);
		if (blitz)
		{
			chance -= 5;
		}
		return Math.Max(25, Math.Min(95, chance));
	}

	/// <summary>About 3 throws in 100 are picked off, fewer by accurate passers.</summary>
	private static bool IsInterception(Game game, Player defender, Player passer, Play offensivePlay, Play defensivePlay)
	{
		return AppUtilities.RandomNext(1, 1000) <= 30 + (defender.Attributes.Hands - passer.Attributes.Accuracy) / 4;
	}

	private static void RecordPassDistribution(Player passer, QBDistArea area, bool caught, bool touchdown, bool intercepted)
	{
		int i = (int)area;
		passer.PassDistribution[i, 0]++;
		if (caught && !intercepted)
		{
			passer.PassDistribution[i, 1]++;
		}
		if (touchdown)
		{
			passer.PassDistribution[i, 2]++;
		}
		if (intercepted)
		{
			passer.PassDistribution[i, 3]++;
		}
	}

	#endregion

	#region Filters

	private static bool IsActionPending(Action action)
	{
		return !action.Complete;
	}

	private static bool IsActionComplete(Action action)
	{
		return action.Complete;
	}

	private static bool MatchActionSecond(Action action)
	{
		return action.Type == StringTable.esa(940232050);
	}

	private static bool FilterPlayerAction(Player player)
	{
		return player.CurrentAction == StringTable.esa(940231983);
	}

	/// <summary>A receiver right of centre under 10 units past the line.</summary>
	private static bool IsRightOfCentreNearLine(Player player)
	{
		return player.X > 90f && player.Y < LineOfScrimmageY + 10;
	}

	private static float GetPlayerX(Player player)
	{
		return player.X;
	}

	private static bool IsBallCarrier(Player player)
	{
		return player.HasBall;
	}

	private static int? GetFrame(PlayerCoordinate c)
	{
		return c.Frame;
	}

	#endregion
}
