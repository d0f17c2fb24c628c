/*
 * Simulates one complete football game on shared static state. PrepareGame readies both teams:
 * roster cuts, borrowed staff for a Senior Bowl, packages, stat records, injuries and a coin toss
 * if none is set. SimulateGame then plays four 900-second quarters. In each, it selects and
 * resolves plays until ClockSecondsRemaining reaches zero. On a tie it runs overtime under the
 * league's format until the scores differ, then updates stats. The clock, quarter, coin-toss and
 * overtime fields are static and shared with ShouldPlayOn and the play methods, so only one game
 * can be in progress at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IXDATOR;
using IXDATOR.Enums;
using IXDATOR.Libraries;

public static partial class PlayResolver
{
	public static int LineOfScrimmageY = 60;
	public static int StartingQuarter = 1;
	public static int GoalLineY = 0;
	public static int ClockSecondsRemaining = 900;
	/// <summary>
	/// Reset to 900 together with ClockSecondsRemaining at the start of every quarter and overtime
	/// period.
	/// </summary>
	private static int FullClockSeconds = 900;
	/// <summary>
	/// Set true here at each period start and after every kickoff or punt.
	/// </summary>
	public static bool ClockResetRequested = false;
	/// <summary>
	/// Holds 1 to 4 in regulation and 5 for every overtime period; 0 only before the first game
	/// starts.
	/// </summary>
	public static int CurrentQuarter = 0;
	public static bool OvertimeStarted = false;
	/// <summary>
	/// Both lists are created with room for the eleven players on the field.
	/// </summary>
	public static List<Player> DefensivePlayers = new List<Player>(11);

	public static List<Player> OffensivePlayers = new List<Player>(11);

	/// <summary>
	/// Together with CoinTossChoice, decides who has the ball at the first-quarter and
	/// third-quarter kickoffs; PrepareGame draws both when either is None.
	/// </summary>
	public static PossessionSide CoinTossWinner = PossessionSide.None;

	public static CoinTossChoice CoinTossChoice = CoinTossChoice.None;

	public static List<int> HomeSelectedPlayerIds = new List<int>();

	public static List<int> AwaySelectedPlayerIds = new List<int>();

	/// <summary>
	/// Ends the outer loop of two-possession overtime once a possession change finds the scores
	/// unequal.
	/// </summary>
	private static bool OvertimeDecided = false;

	/// <summary>
	/// True from the start of each overtime pair of possessions until the ball first passes to the
	/// other team.
	/// </summary>
	private static bool OvertimeFirstPossession = false;

	/// <summary>
	/// Set when the non-starting team first gets the ball in the current pair; the score check then
	/// happens when the ball returns to the starter.
	/// </summary>
	private static bool OvertimeOpponentHadBall = false;

	/// <summary>
	/// Set to 1 by PrepareGame and raised by one each time a two-possession pair ends tied.
	/// </summary>
	public static int OvertimeRound = 0;

	/// <summary>
	/// TeamID of the team on offense right after SetupOvertimePossession; possession changes are
	/// measured against it.
	/// </summary>
	private static int OvertimeStartingTeamId = 0;

	/// <summary>
	/// Returns true throughout regulation and while overtime is tied. Otherwise sudden death stops
	/// at once, and two-possession stops only once the starter has the ball back after the
	/// opponent's turn. Example: quarter 5 at 24-21 under sudden death gives false.
	/// </summary>
	public static bool ShouldPlayOn(Game game)
	{
		if (CurrentQuarter < 5)
		{
			return true;
		}
		if (CurrentQuarter > 4 && game.HomeScore != game.AwayScore)
		{
			if (LeagueContext.GameSettings.LeagueOvertimeFormat == OvertimeFormat.SuddenDeath)
			{
				return false;
			}
			if (LeagueContext.GameSettings.LeagueOvertimeFormat == OvertimeFormat.TwoPossessionGuaranteed && game.OffensiveTeam.TeamID == OvertimeStartingTeamId && !OvertimeFirstPossession && OvertimeOpponentHadBall && Math.Abs(game.HomeScore - game.AwayScore) > 0)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Returns false and does nothing further when GameSettings is null or the first guard holds;
	/// otherwise it readies both teams and returns true.
	/// </summary>
	private static bool PrepareGame(Game game)
	{
		// The null check inside this condition keeps it from failing before the separate null
		// guard below is reached.
		if (!LeagueContext.hlo && LeagueContext.GameSettings != null && LeagueContext.GameSettings.Schedules.Count >= 3)
		{
			MessageBox.Show(StringTable.esa(940294817));
			return false;
		}
		if (LeagueContext.GameSettings == null)
		{
			return false;
		}
		if (LeagueContext.GameSettings.LoggedIn)
		{
			LeagueContext.GameSettings.ExportKey = Guid.NewGuid();
		}
		// Roster cuts run only for regular-season, bowl and None game types.
		if (game.GameType == GameType.RegularSeason || game.GameType == GameType.BowlGame || game.GameType == GameType.None)
		{
			LeagueContext.GameSettings.RunRosterCuts(game.HomeTeam, false);
			LeagueContext.GameSettings.RunRosterCuts(game.AwayTeam, false);
		}
		// A Senior Bowl squad borrows staff and game plan from a real team. The source comes from
		// a random pick among the ten teams with the fewest historical games. Teams with players
		// on that squad are excluded.
		if (game.GameType == GameType.SeniorBowl)
		{
			var teamIds = new
			{
				HomeTeamIds = game.HomeTeam.Players.Select(player => player.TeamID).Distinct(),
				AwayTeamIds = game.AwayTeam.Players.Select(player => player.TeamID).Distinct()
			};
			Team homeSource = AppUtilities.RandomTeam(LeagueContext.GameSettings.Teams.Where(
					team => !teamIds.HomeTeamIds.Contains(team.TeamID)
				)
				.OrderBy(team => Math.Abs(team.HistoricalLosses + team.HistoricalWins)).Take(10).ToList());
			int homeSourceId = homeSource.TeamID;
			game.HomeTeam.TeamStaff = homeSource.TeamStaff;
			game.HomeTeam.ActiveGamePlan = homeSource.ActiveGamePlan;
			// Clearing the package settings forces them to be rebuilt from the borrowed coaches
			// further down.
			game.HomeTeam.PackageSettings = null;
			Team awaySource = AppUtilities.RandomTeam(LeagueContext.GameSettings.Teams.Where(team => !teamIds.AwayTeamIds.Contains(team.TeamID))
				.OrderBy(team => Math.Abs(team.HistoricalLosses + team.HistoricalWins)).Take(10).ToList());
			// Draws again until the away source differs from the home source, so the two squads
			// never share a staff.
			while (awaySource.TeamID == homeSourceId)
			{
				awaySource = AppUtilities.RandomTeam(LeagueContext.GameSettings.Teams
					.Where(team => !teamIds.AwayTeamIds.Contains(team.TeamID))
					.OrderBy(team => Math.Abs(team.HistoricalLosses + team.HistoricalWins)).Take(10).ToList());
			}
			game.AwayTeam.TeamStaff = awaySource.TeamStaff;
			game.AwayTeam.ActiveGamePlan = awaySource.ActiveGamePlan;
			game.AwayTeam.PackageSettings = null;
		}
		game.FixMissingStaff();
		game.SetWeather();
		game.HomeTeam.ResetInvalidDepthCharts();
		game.AwayTeam.ResetInvalidDepthCharts();
		if (game.HomeTeam.PackageSettings == null)
		{
			game.HomeTeam.InitializePackageSettings();
			game.HomeTeam.PackageSettings.AutoSetDefaultsFromCoaches(game.HomeTeam);
		}
		if (game.AwayTeam.PackageSettings == null)
		{
			game.AwayTeam.InitializePackageSettings();
			game.AwayTeam.PackageSettings.AutoSetDefaultsFromCoaches(game.AwayTeam);
		}
		// Each package first drops players no longer on the team. An incomplete package is then
		// refilled: ID 11 from the offensive coordinator with an empty string, IDs below 6 from
		// the offensive coordinator, and all others from the defensive coordinator.
		foreach (Package package in game.HomeTeam.PackageSettings.Packages)
		{
			package.RemoveMissingPlayers(game.HomeTeam);
			if (!package.IsComplete())
			{
				if (package.PackageID == 11)
				{
					package.FillFromCoach(game.HomeTeam, game.HomeTeam.TeamStaff.OffensiveCoordinator, string.Empty);
				}
				else if (package.PackageID < 6)
				{
					package.FillFromCoach(game.HomeTeam, game.HomeTeam.TeamStaff.OffensiveCoordinator, StringTable.esa(940297142));
				}
				else
				{
					package.FillFromCoach(game.HomeTeam, game.HomeTeam.TeamStaff.DefensiveCoordinator, StringTable.esa(940297092));
				}
			}
		}
		// Same refill rules as the home loop above, applied to the away team.
		foreach (Package package2 in game.AwayTeam.PackageSettings.Packages)
		{
			package2.RemoveMissingPlayers(game.AwayTeam);
			if (!package2.IsComplete())
			{
				if (package2.PackageID == 11)
				{
					package2.FillFromCoach(game.AwayTeam, game.AwayTeam.TeamStaff.OffensiveCoordinator, string.Empty);
				}
				else if (package2.PackageID < 6)
				{
					package2.FillFromCoach(game.AwayTeam, game.AwayTeam.TeamStaff.OffensiveCoordinator, StringTable.esa(940297142));
				}
				else
				{
					package2.FillFromCoach(game.AwayTeam, game.AwayTeam.TeamStaff.DefensiveCoordinator, StringTable.esa(940297092));
				}
			}
		}
		// Clearing these flags makes the starters for both sides of each team be set again for
		// this game.
		game.HomeOffenseStartersSet = false;
		game.AwayOffenseStartersSet = false;
		game.HomeDefenseStartersSet = false;
		game.AwayDefenseStartersSet = false;
		OvertimeRound = 1;
		game.HomeTeam.PlayerList = null;
		game.AwayTeam.PlayerList = null;
		if (game.HomeTeam.PlayerList != null)
		{
			game.HomeTeam.PlayerList.Clear();
		}
		if (game.AwayTeam.PlayerList != null)
		{
			game.AwayTeam.PlayerList.Clear();
		}
		if (game.HomeTeam.ActiveGamePlan == null)
		{
			game.HomeTeam.AutoSetStrategy();
		}
		if (game.AwayTeam.ActiveGamePlan == null)
		{
			game.AwayTeam.AutoSetStrategy();
		}
		// Severity 100 and severity 0 are left unchanged. Any other positive severity is lowered
		// by a random amount from RandomNext(0, 3) before the game.
		foreach (Player player in game.HomeTeam.Players)
		{
			player.ResetForGame();
			if (player.InjurySeverity > 0 && player.InjurySeverity != 100)
			{
				player.InjurySeverity -= Math.Max(AppUtilities.RandomNext(0, 3), 0);
			}
		}
		foreach (Player player2 in game.AwayTeam.Players)
		{
			player2.ResetForGame();
			if (player2.InjurySeverity > 0 && player2.InjurySeverity != 100)
			{
				player2.InjurySeverity -= Math.Max(AppUtilities.RandomNext(0, 3), 0);
			}
		}
		LeagueContext.hns = string.Empty;
		LeagueContext.hnr = string.Empty;
		LeagueContext.CalledOffensivePlay = null;
		game.ClearStats();
		ClearGameStats(game.HomeTeam);
		ClearGameStats(game.AwayTeam);
		// Only players without a GameStats record get one. Exhibitions file under week
		// NumberofWeeks + 2, the Senior Bowl under NumberofWeeks + 1, and other games under
		// CurrentWeek. Example: with 17 weeks, an exhibition records week 19.
		foreach (Player player3 in game.HomeTeam.Players.Where(player => player.GameStats == null))
		{
			switch (game.GameType)
			{
					case GameType.Exhibition:
					player3.GameStats = new PlayerStats(LeagueContext.GameSettings.CurrentSeason, LeagueContext.GameSettings.NumberofWeeks + 2, player3.PlayerID)
					{
						Team = game.HomeTeamID
					};
					break;
					case GameType.SeniorBowl:
					player3.GameStats = new PlayerStats(LeagueContext.GameSettings.CurrentSeason, LeagueContext.GameSettings.NumberofWeeks + 1, player3.PlayerID)
					{
						Team = game.HomeTeamID
					};
					break;
				default:
					player3.GameStats = new PlayerStats(LeagueContext.GameSettings.CurrentSeason, LeagueContext.GameSettings.CurrentWeek, player3.PlayerID)
					{
						Team = game.HomeTeamID
					};
					break;
			}
		}
		// Away players get the same week choice as home players, with the away team's ID.
		foreach (Player player4 in game.AwayTeam.Players.Where(player => player.GameStats == null))
		{
			switch (game.GameType)
			{
					case GameType.Exhibition:
					player4.GameStats = new PlayerStats(LeagueContext.GameSettings.CurrentSeason, LeagueContext.GameSettings.NumberofWeeks + 2, player4.PlayerID)
					{
						Team = game.AwayTeamID
					};
					break;
					case GameType.SeniorBowl:
					player4.GameStats = new PlayerStats(LeagueContext.GameSettings.CurrentSeason, LeagueContext.GameSettings.NumberofWeeks + 1, player4.PlayerID)
					{
						Team = game.AwayTeamID
					};
					break;
				default:
					player4.GameStats = new PlayerStats(LeagueContext.GameSettings.CurrentSeason, LeagueContext.GameSettings.CurrentWeek, player4.PlayerID)
					{
						Team = game.AwayTeamID
					};
					break;
			}
		}
		// Computer-run teams start each game with empty offensive and defensive playcalling
		// preferences.
		if (game.HomeTeam.CPURun)
		{
			game.HomeTeam.DefensivePlaycallingPreferences.Clear();
		}
		if (game.HomeTeam.CPURun)
		{
			game.HomeTeam.OffensivePlaycallingPreferences.Clear();
		}
		if (game.AwayTeam.CPURun)
		{
			game.AwayTeam.DefensivePlaycallingPreferences.Clear();
		}
		if (game.AwayTeam.CPURun)
		{
			game.AwayTeam.OffensivePlaycallingPreferences.Clear();
		}
		if (game.HomeTeam.ActiveGamePlan == null)
		{
			game.HomeTeam.AutoSetStrategy();
		}
		if (game.AwayTeam.ActiveGamePlan == null)
		{
			game.AwayTeam.AutoSetStrategy();
		}
		// Random toss when none is set: a first draw above 50 gives Home the toss, and a second
		// draw above 65 picks Kick, otherwise Receive; Defer is never drawn here.
		if (CoinTossWinner == PossessionSide.None || CoinTossChoice == CoinTossChoice.None)
		{
			int num = AppUtilities.RandomNext(1, 100);
			int num2 = AppUtilities.RandomNext(1, 100);
			CoinTossWinner = ((num > 50) ? PossessionSide.Home : PossessionSide.Away);
			CoinTossChoice = ((num2 > 65) ? CoinTossChoice.Kick : CoinTossChoice.Receive);
		}
		return true;
	}

	/// <summary>
	/// Clearing the toss here, before PrepareGame, makes each simulated game draw its own coin
	/// toss.
	/// </summary>
	public static void SimulateGame(Game game)
	{
		CoinTossWinner = PossessionSide.None;
		CoinTossChoice = CoinTossChoice.None;
		if (LeagueContext.GameSettings == null)
		{
			return;
		}
		if (!PrepareGame(game))
		{
			return;
		}
		// With both flags cleared, the play loop takes the AutoCallPlay branch unless CallPlays is
		// set again during play.
		game.HomeTeam.CallPlays = false;
		game.AwayTeam.CallPlays = false;
		// Every regulation quarter restarts the clock at 900 seconds and adds a new PlayData
		// entry, which carries the quarter's opening text.
		for (int i = 1; i <= 4; i++)
		{
			ClockSecondsRemaining = 900;
			FullClockSeconds = 900;
			ClockResetRequested = true;
			CurrentQuarter = i;
			PlayData playData = new PlayData();
			game.GamePlayData.Add(playData);
			switch (CurrentQuarter)
			{
			case 1:
				AddPlayText(game, StringTable.esa(940232638), true, playData);
				break;
			case 2:
				AddPlayText(game, StringTable.esa(940232666), true, playData);
				break;
			case 3:
				AddPlayText(game, StringTable.esa(940232695), true, playData);
				break;
			case 4:
				AddPlayText(game, StringTable.esa(940232467), true, playData);
				break;
			}
			if (i == 1)
			{
				// Energy starts each half at 100 minus injury severity, capped at 100; for
				// example, severity 20 gives 80.
				foreach (Player player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
				{
					player.Energy = Math.Min(100, 100 - player.InjurySeverity);
				}
				// Receive or Defer gives the toss winner the ball first; Kick gives it to the
				// loser. SetupKickoff then starts play from that assignment.
				if (CoinTossWinner == PossessionSide.Home && CoinTossChoice == CoinTossChoice.Receive)
				{
					game.OffensiveTeam = game.HomeTeam;
					game.DefensiveTeam = game.AwayTeam;
				}
				if (CoinTossWinner == PossessionSide.Home && CoinTossChoice == CoinTossChoice.Defer)
				{
					game.OffensiveTeam = game.HomeTeam;
					game.DefensiveTeam = game.AwayTeam;
				}
				if (CoinTossWinner == PossessionSide.Home && CoinTossChoice == CoinTossChoice.Kick)
				{
					game.OffensiveTeam = game.AwayTeam;
					game.DefensiveTeam = game.HomeTeam;
				}
				if (CoinTossWinner == PossessionSide.Away && CoinTossChoice == CoinTossChoice.Receive)
				{
					game.OffensiveTeam = game.AwayTeam;
					game.DefensiveTeam = game.HomeTeam;
				}
				if (CoinTossWinner == PossessionSide.Away && CoinTossChoice == CoinTossChoice.Defer)
				{
					game.OffensiveTeam = game.AwayTeam;
					game.DefensiveTeam = game.HomeTeam;
				}
				if (CoinTossWinner == PossessionSide.Away && CoinTossChoice == CoinTossChoice.Kick)
				{
					game.OffensiveTeam = game.HomeTeam;
					game.DefensiveTeam = game.AwayTeam;
				}
				SetupKickoff(game);
			}
			else if (i == 3)
			{
				foreach (Player player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
				{
					player.Energy = Math.Min(100, 100 - player.InjurySeverity);
				}
				// For the second half, Receive now gives the loser the ball and Kick gives it to
				// the winner.
				if (CoinTossWinner == PossessionSide.Home && CoinTossChoice == CoinTossChoice.Receive)
				{
					game.OffensiveTeam = game.AwayTeam;
					game.DefensiveTeam = game.HomeTeam;
				}
				if (CoinTossWinner == PossessionSide.Home && CoinTossChoice == CoinTossChoice.Kick)
				{
					game.OffensiveTeam = game.HomeTeam;
					game.DefensiveTeam = game.AwayTeam;
				}
				if (CoinTossWinner == PossessionSide.Home && CoinTossChoice == CoinTossChoice.Defer)
				{
					game.OffensiveTeam = game.HomeTeam;
					game.DefensiveTeam = game.AwayTeam;
				}
				if (CoinTossWinner == PossessionSide.Away && CoinTossChoice == CoinTossChoice.Receive)
				{
					game.OffensiveTeam = game.HomeTeam;
					game.DefensiveTeam = game.AwayTeam;
				}
				if (CoinTossWinner == PossessionSide.Away && CoinTossChoice == CoinTossChoice.Kick)
				{
					game.OffensiveTeam = game.AwayTeam;
					game.DefensiveTeam = game.HomeTeam;
				}
				if (CoinTossWinner == PossessionSide.Away && CoinTossChoice == CoinTossChoice.Defer)
				{
					game.OffensiveTeam = game.AwayTeam;
					game.DefensiveTeam = game.HomeTeam;
				}
				// Both teams start the second half with three timeouts.
				game.HomeTimeOuts = 3;
				game.AwayTimeOuts = 3;
				SetupKickoff(game);
			}
			// ClockSecondsRemaining is not lowered in this method, so each quarter ends only when
			// the called play methods run the clock down.
			while (ClockSecondsRemaining > 0)
			{
				Play offensivePlay = SelectPlay(game, StringTable.esa(940297142));
				Play defensivePlay = SelectPlay(game, StringTable.esa(940297092));
				if (game.OffensiveTeam.CallPlays)
				{
					// The defensive call screen is given the offensive play's formation. Each wait
					// pumps UI events with DoEvents until a play is chosen or that team's
					// CallPlays is turned off.
					LeagueContext.GameForm.ShowPlayCalling(game.OffensiveTeam, StringTable.esa(940297142), offensivePlay.Formation);
					while (LeagueContext.GameForm.GetSelectedPlay() == null && game.OffensiveTeam.CallPlays)
					{
						Application.DoEvents();
					}
					if (LeagueContext.GameForm.GetSelectedPlay() != null)
					{
						offensivePlay = LeagueContext.GameForm.GetSelectedPlay();
						LeagueContext.CalledOffensivePlay = offensivePlay;
					}
				}
				else
				{
					AutoCallPlay(game, StringTable.esa(940297142));
				}
				if (game.DefensiveTeam.CallPlays)
				{
					LeagueContext.GameForm.ShowPlayCalling(game.DefensiveTeam, StringTable.esa(940297092), offensivePlay.Formation);
					while (LeagueContext.GameForm.GetSelectedPlay() == null && game.DefensiveTeam.CallPlays)
					{
						Application.DoEvents();
					}
					if (LeagueContext.GameForm.GetSelectedPlay() != null)
					{
						defensivePlay = LeagueContext.GameForm.GetSelectedPlay();
					}
				}
				else
				{
					AutoCallPlay(game, StringTable.esa(940297092));
				}
				BeforeSnap(game);
				// The first two play types resolve through ResolvePlay or ResolveRunPlay and then
				// apply the newest PlayData entry. Kickoffs and punts instead request a clock
				// reset. A type matching no branch resolves nothing on that pass.
				string playType = offensivePlay.Type;
				if (playType == StringTable.esa(940307084))
				{
					ResolvePlay(game, offensivePlay, defensivePlay);
					ApplyPlayResult(game, game.GamePlayData.Last());
				}
				else if (playType == StringTable.esa(940307131))
				{
					ResolveRunPlay(game, offensivePlay, defensivePlay);
					ApplyPlayResult(game, game.GamePlayData.Last());
				}
				else if (playType == StringTable.esa(940257731))
				{
					ResolveKickoff(game);
					ClockResetRequested = true;
				}
				else if (playType == StringTable.esa(940257704))
				{
					ResolvePunt(game);
					ClockResetRequested = true;
				}
			}
		}
		// Overtime runs only after a tied regulation; the format setting picks which loop runs.
		if (game.HomeScore == game.AwayScore)
		{
			if (LeagueContext.GameSettings.LeagueOvertimeFormat == OvertimeFormat.SuddenDeath)
			{
				// Sudden death: each period ends as soon as the scores differ, so the first score
				// of any kind decides the game. A scoreless period starts another one with a fresh
				// kickoff. Here BeforeSnap runs before the plays are selected, and no play-calling
				// screen is shown.
				while (game.HomeScore == game.AwayScore)
				{
					ClockSecondsRemaining = 900;
					FullClockSeconds = 900;
					ClockResetRequested = true;
					CurrentQuarter = 5;
					game.Overtime = true;
					PlayData overtimePlayData = new PlayData();
					game.GamePlayData.Add(overtimePlayData);
					AddPlayText(game, StringTable.esa(940232460), true, overtimePlayData);
					SetupKickoff(game);
					while (ClockSecondsRemaining > 0 && game.HomeScore == game.AwayScore)
					{
						BeforeSnap(game);
						Play offensivePlay = SelectPlay(game, StringTable.esa(940297142));
						Play defensivePlay = SelectPlay(game, StringTable.esa(940297092));
						string playType = offensivePlay.Type;
						if (playType == StringTable.esa(940307084))
						{
							ResolvePlay(game, offensivePlay, defensivePlay);
							ApplyPlayResult(game, game.GamePlayData.Last());
						}
						else if (playType == StringTable.esa(940307131))
						{
							ResolveRunPlay(game, offensivePlay, defensivePlay);
							ApplyPlayResult(game, game.GamePlayData.Last());
						}
						else if (playType == StringTable.esa(940257731))
						{
							ResolveKickoff(game);
							ClockResetRequested = true;
						}
						else if (playType == StringTable.esa(940257704))
						{
							ResolvePunt(game);
							ClockResetRequested = true;
						}
					}
				}
			}
			if (LeagueContext.GameSettings.LeagueOvertimeFormat == OvertimeFormat.TwoPossessionGuaranteed)
			{
				OvertimeDecided = false;
				// Two-possession overtime: each period starts with SetupOvertimePossession and
				// records the starting team. A period that ends on the clock starts a new one with
				// fresh flags.
				while (!OvertimeDecided)
				{
					OvertimeFirstPossession = true;
					OvertimeOpponentHadBall = false;
					ClockSecondsRemaining = 900;
					FullClockSeconds = 900;
					ClockResetRequested = true;
					CurrentQuarter = 5;
					game.Overtime = true;
					PlayData overtimePlayData = new PlayData();
					game.GamePlayData.Add(overtimePlayData);
					AddPlayText(game, StringTable.esa(940232460), true, overtimePlayData);
					SetupOvertimePossession(game);
					OvertimeDecided = false;
					OvertimeStartingTeamId = game.OffensiveTeam.TeamID;
					while (ClockSecondsRemaining > 0 && !OvertimeDecided)
					{
						// On return to the starting team after the opponent's turn, unequal scores
						// end overtime. Example: A scores 7, B is held; A gets the ball back at
						// 7-0, so the game is decided.
						if (game.OffensiveTeam.TeamID == OvertimeStartingTeamId && OvertimeOpponentHadBall && !OvertimeFirstPossession && Math.Abs(game.HomeScore - game.AwayScore) > 0)
						{
							OvertimeDecided = true;
							break;
						}
						// Equal scores at that point start a new pair: if A and B both score 7,
						// OvertimeRound rises and the flags reset with A again first.
						if (game.OffensiveTeam.TeamID == OvertimeStartingTeamId && OvertimeOpponentHadBall && !OvertimeFirstPossession && Math.Abs(game.HomeScore - game.AwayScore) == 0)
						{
							OvertimeRound++;
							OvertimeFirstPossession = true;
							OvertimeOpponentHadBall = false;
						}
						// The first time the other team has the ball in a pair, the flags flip so
						// the next return to the starter triggers the score check.
						if (game.OffensiveTeam.TeamID != OvertimeStartingTeamId && OvertimeFirstPossession)
						{
							OvertimeFirstPossession = false;
							OvertimeOpponentHadBall = true;
						}
						BeforeSnap(game);
						Play offensivePlay = SelectPlay(game, StringTable.esa(940297142));
						Play defensivePlay = SelectPlay(game, StringTable.esa(940297092));
						string playType = offensivePlay.Type;
						if (playType == StringTable.esa(940307084))
						{
							ResolvePlay(game, offensivePlay, defensivePlay);
							ApplyPlayResult(game, game.GamePlayData.Last());
						}
						else if (playType == StringTable.esa(940307131))
						{
							ResolveRunPlay(game, offensivePlay, defensivePlay);
							ApplyPlayResult(game, game.GamePlayData.Last());
						}
						else if (playType == StringTable.esa(940257731))
						{
							ResolveKickoff(game);
							ClockResetRequested = true;
						}
						else if (playType == StringTable.esa(940257704))
						{
							ResolvePunt(game);
							ClockResetRequested = true;
						}
					}
				}
			}
		}
		// Still tied here, for example when the league's overtime format matches neither loop, the
		// method throws rather than record a tie.
		if (game.HomeScore == game.AwayScore)
		{
			throw new Exception(StringTable.esa(940232487));
		}
		// Game stats are updated only when a winner exists.
		UpdateGameStats(game);
	}
}
