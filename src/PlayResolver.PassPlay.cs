/*
 * Resolves one passing play as a frame loop over the shared OffensivePlayers and DefensivePlayers
 * lists, after placing the players, assigning their actions, logging a pre-snap stat snapshot and
 * checking for a penalty. Each frame the offense moves first, and the passer rolls for an
 * incompletion, a throw or a drift; a throw hands the ball to the chosen receiver and sets flag5.
 * The defense then picks targets by its CurrentAction and tries to tackle the carrier, while
 * positions are recorded into the PlayData for replay. The loop stops on a tackle, an
 * interception, a sideline exit or the carrier reaching Y 300, and yards, description, statistics,
 * fumble recovery and turnovers follow, with FinishPlay and RecordPlayResult closing any play that
 * has not already returned. Static state such as LineOfScrimmageY, the clock and
 * ClockResetRequested is read and changed throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXDATOR;
using IXDATOR.Enums;
using IXDATOR.Libraries;
using Action = IXDATOR.Action;

public static partial class PlayResolver
{

    /// <summary>
    /// Changes player positions, actions, energy and stats, g.GamePlayData and the static play
    /// state in place. It returns early on a penalty, an incompletion or a turnover, so the closing
    /// FinishPlay and RecordPlayResult calls run only for plays that reach the end.
    /// OffensivePlayers[0] and OffensivePlayers[1] are indexed directly, so LoadPlayers has to
    /// leave at least two offensive players.
    /// </summary>
    public static void ResolvePlay(Game g, Play o, Play d)
    {
        // The flags record how the frame loop ended. flag is set by X at or past 0 or 180, flag1
        // by reaching Y 300, flag7 by any tackle and flag8 by an interception, while flag4 marks a
        // tackle behind the line turned into an incompletion instead of a sack. flag5 marks the
        // throw and flag6 a fumble, and flag2 is also tested by the loop condition and passed
        // negated to RecordPassDistribution.
        bool flag = false;
        bool flag1 = false;
        bool flag2 = false;
        bool flag4 = false;
        bool flag5 = false;
        bool flag6 = false;
        bool flag7 = false;
        bool flag8 = false;
        // The starting value is never read: qbDistArea is overwritten from the target's position
        // at the incompletion and at the throw, the only places before it reaches
        // RecordPassDistribution.
        QBDistArea qbDistArea = QBDistArea.LongLeft;
        // num1 is the frame counter. It becomes 1 on the first pass, is stored as each recorded
        // coordinate's Frame, and several defensive rules act only while it is below a small
        // limit.
        int num1 = 0;
        // item ends up as the defender who tackled, intercepted or forced a fumble; descriptions
        // use its name and RecordPlayResult receives it.
        Player item = null;
        PlayState state = new PlayState();
        // FullClockSeconds keeps the clock as it stood before RunClock and the per-frame TickClock
        // calls below run.
        FullClockSeconds = ClockSecondsRemaining;
        // In this method ClockResetRequested is set true only by the incompletion return, the
        // sideline exit and the flag4 outcome.
        ClockResetRequested = false;
        // Setup order: defensive positions are placed for the scenario first, then SetupPlay and
        // LoadPlayers fill the player lists, and AssignPlayActions gives both squads their actions
        // using the same o.Type comparison.
        ScenarioType scenarioType = GetScenarioType(g);
        AppUtilities.SetDefensivePositions(g.DefensiveTeam, scenarioType);
        SetupPlay(o, d, g);
        LoadPlayers(g, OffensivePlayers, DefensivePlayers);
        AssignPlayActions(OffensivePlayers, o, g, o.Type == StringTable.Get(940307084));
        AssignPlayActions(DefensivePlayers, d, g, o.Type == StringTable.Get(940307084));
        // The PlayData starts with one ShortPerformanceDisplay string per player, taken before the
        // snap. It is added to g.GamePlayData at once, so every later return leaves it in the
        // game's list with whatever frames and flags it has gathered.
        PlayData playDatum1 = new PlayData()
        {
            DisplayTeamID = g.OffensiveTeam.TeamID,
            OffensiveFormation = o.Formation.ToString(),
            OffensivePlayName = o.Name,
            DefensiveFormation = d.Formation.ToString(),
            DefensivePlayName = d.Name,
            GameID = g.GameID,
            OffensiveStats = new List<string>(),
            DefensiveStats = new List<string>(),
        };
        foreach (Player offensivePlayer in OffensivePlayers)
        {
            playDatum1.OffensiveStats.Add(offensivePlayer.GameStats.ShortPerformanceDisplay(offensivePlayer, false, false));
        }
        foreach (Player defensivePlayer in DefensivePlayers)
        {
            playDatum1.DefensiveStats.Add(defensivePlayer.GameStats.ShortPerformanceDisplay(defensivePlayer, false, false));
        }
        g.GamePlayData.Add(playDatum1);
        // A penalty found here, with 0 yards, ends the method before anyone is given the ball, and
        // the PlayData added above stays in g.GamePlayData.
        if (CheckForPenalty(g, StringTable.Get(940231998), StringTable.Get(940307084), 0, playDatum1))
        {
            return;
        }
        // BallCarrier is set only here and at the catch. Until flag5 it is always OffensivePlayers[0],
        // the passer held in player1.
        state.BallCarrier = OffensivePlayers[0];
        state.BallCarrier.HasBall = true;
        // A CPU offense with no primary receiver set picks its strategy now, before
        // GetStrategyTarget reads StrategyPrimaryReceiver.
        if (g.OffensiveTeam.CPURun && g.OffensiveTeam.StrategyPrimaryReceiver == 0)
        {
            g.OffensiveTeam.AutoSetStrategy();
        }
        // RunClock runs once per play except when 120 or fewer seconds remain in a quarter other
        // than 1 or 3.
        if (ClockSecondsRemaining > 120 || CurrentQuarter == 1 || CurrentQuarter == 3)
        {
            RunClock(g, 3, 7);
        }
        // player is the target who receives any throw, and player1 is the passer. Both keep these
        // roles for the rest of the method, and descriptions after a throw name them in that
        // order.
        Player player = GetStrategyTarget(o, g.OffensiveTeam.StrategyPrimaryReceiver, g.OffensiveTeam.ActiveGamePlan);
        Player player1 = OffensivePlayers[0];
        // Every defender that passes FilterPlayerAction gets its TargetPlayer from GetBestTarget
        // before the first frame. The Targeted counts below compare these targets with the
        // receiver.
        foreach (Player strategyTarget in DefensivePlayers.Where(FilterPlayerAction))
        {
            strategyTarget.TargetPlayer = GetBestTarget(strategyTarget);
        }
        // completionChance is compared with a 1..100 roll while the passer holds the ball, and a roll above it
        // is an incompletion. Higher favours the offense: 70 leaves about 30 percent of rolls
        // incomplete.
        int completionChance = GetCompletionChance(d.IsBlitz, player1, player, d, o, g);
        // With personalities off, morale is fixed at 90, which adds 9 to the read check below.
        int morale = (LeagueContext.GameSettings.PersonalitiesEnabled ? player1.Personality.Morale : 90);
        // The read check looks for a second target only when the first has a completion chance
        // under 51. For Intelligence 80, Experience 10 and morale 90 the sum is 80 + 10 + 9 = 99,
        // so rolls 1 to 98 of 1..200 pass, about half.
        if (AppUtilities.RandomNext(1, 200) < player1.Attributes.Intelligence + player1.Experience + morale / 10 && completionChance < 51)
        {
            Player strategyTarget1 = GetStrategyTarget(o, g.OffensiveTeam.StrategyPrimaryReceiver, g.OffensiveTeam.ActiveGamePlan);
            // The new target replaces the old one only when its chance is strictly higher.
            // Otherwise, when there is no blitz, the passer queues a move to a point up to 5 units
            // either side of its X at the same Y.
            if (GetCompletionChance(d.IsBlitz, player1, strategyTarget1, d, o, g) > completionChance)
            {
                player = strategyTarget1;
                completionChance = GetCompletionChance(d.IsBlitz, player1, strategyTarget1, d, o, g);
            }
            else if (!d.IsBlitz)
            {
                player1.Actions.Add(new Action(false, StringTable.Get(940245126), 0, 0, player1.X + (int)AppUtilities.RandomRange(-5d, 5d), player1.Y));
            }
            // Against a blitz, a chance of about Intelligence/8 percent removes OffensivePlayers[1]
            // from the target pool. The target is redrawn until it is someone else, and
            // OffensivePlayers[1] keeps only its first action, then moves to 3 units (one yard) behind
            // the line.
            if (d.IsBlitz && AppUtilities.RandomNext(1, 100) < player1.Intelligence / 8)
            {
                while (player.PlayerID == OffensivePlayers[1].PlayerID)
                {
                    player = GetStrategyTarget(o, g.OffensiveTeam.StrategyPrimaryReceiver, g.OffensiveTeam.ActiveGamePlan);
                }
                List<Action> actions1 = new List<Action>();
                actions1.Add(OffensivePlayers[1].Actions[0]);
                OffensivePlayers[1].Actions.Clear();
                OffensivePlayers[1].Actions.Add(actions1[0]);
                OffensivePlayers[1].Actions.Add(new Action(false, StringTable.Get(940245126), 0, 0, OffensivePlayers[1].X, LineOfScrimmageY - 3));
                OffensivePlayers[1].Actions.Add(new Action(false, StringTable.Get(940245177), 1, 3, 0f, 0f));
            }
        }
        // Each pass of the loop is one frame: the clock may tick, the offense moves and is
        // recorded, boundaries are checked, and then the defense moves and tries to tackle. There
        // is no frame limit, so the loop ends only when a flag is set or a return is reached.
        while (!flag2 && !flag1 && !flag7 && !flag && !flag8 && !flag4)
        {
            num1++;
            // The clock ticks on frames divisible by 2 or 3. Of frames 1 to 6 it ticks on 2, 3, 4
            // and 6, which is four ticks of 1 every six frames.
            if (num1 % 2 == 0 || num1 % 3 == 0)
            {
                TickClock(g, 1);
            }
            foreach (Player first in OffensivePlayers)
            {
                bool flag9 = false;
                // Only the first action IsActionPending passes runs, and a player with such an
                // action skips the ball-carrier logic this frame.
                foreach (Action action3 in first.Actions.Where(IsActionPending))
                {
                    flag9 = true;
                    first.Block(DefensivePlayers, o);
                    first.ExecuteAction(action3, num1, o);
                    break;
                }
                if (!flag9)
                {
                    if (first.HasBall)
                    {
                        // The incompletion roll is made again on every frame in which the ball
                        // holder has no pending action and flag5 is clear. A pass that is neither
                        // thrown nor ruled incomplete on one frame faces the roll again on the
                        // next.
                        if (!flag5 && AppUtilities.RandomNext(1, 100) > completionChance)
                        {
                            if (!OvertimeStarted)
                            {
                                // The attempt is counted here because this branch returns before
                                // the passing totals at the end of the method.
                                player1.GameStats.PassingAttempts += 1;
                            }
                            // The distribution area uses the receiver's X and its depth past the
                            // line, Y minus LineOfScrimmageY, both truncated to int.
                            qbDistArea = StatAnalysis.GetAreaFromXY((int)player.X, (int)player.Y - LineOfScrimmageY);
                            // A better Hands rating shrinks the range of the drop roll, and so do
                            // the PossessionWR and ReceivingTE traits, which makes a roll above
                            // Hands plus Experience less likely. For Hands 80 and Experience 5,
                            // num5 is 130 and rolls 86 to 130 drop, about a third. A PossessionWR
                            // with the same numbers gets 115, about a quarter.
                            int num5 = 210 - player.Attributes.Hands;
                            if (player.PlayerTraits == PlayerTraits.PossessionWR)
                            {
                                num5 -= 15;
                            }
                            else if (player.PlayerTraits == PlayerTraits.ReceivingTE)
                            {
                                num5 -= 5;
                            }
                            // The covering defender is found once, and that defender is the one
                            // credited if the pass is defensed.
                            Player defender = GetCoveringDefender(player);
                            // Targeted goes to SeasonStats and is counted even in overtime, unlike
                            // the GameStats changes guarded by OvertimeStarted.
                            foreach (Player player11 in DefensivePlayers)
                            {
                                if (player11.TargetPlayer == player)
                                {
                                    player11.SeasonStats.Targeted += 1;
                                }
                            }
                            // A roll above Hands plus Experience is a drop; any other roll leaves
                            // the incompletion to the defense.
                            if (AppUtilities.RandomNext(1, num5) > player.Attributes.Hands + player.Experience)
                            {
                                playDatum1.Incompletion = true;
                                // Ball start and end are stored with Convert.ToInt16, which rounds
                                // the float position to the nearest whole unit and takes the even
                                // value at halves, so 90.5 becomes 90.
                                playDatum1.BallStart = new PlayerCoordinate()
                                {
                                    X = Convert.ToInt16(player1.X),
                                    Y = Convert.ToInt16(player1.Y)
                                };
                                playDatum1.BallEnd = new PlayerCoordinate()
                                {
                                    X = Convert.ToInt16(player.X),
                                    Y = Convert.ToInt16(player.Y)
                                };
                                if (!OvertimeStarted)
                                {
                                    player.GameStats.DroppedPasses += 1;
                                }
                                AddPlayDescription(g, string.Format(StringTable.Get(940231584), state.BallCarrier.ShortName, player.ShortName), true, playDatum1, 0, false);
                            }
                            else
                            {
                                playDatum1.Incompletion = true;
                                playDatum1.BallStart = new PlayerCoordinate()
                                {
                                    X = Convert.ToInt16(player1.X),
                                    Y = Convert.ToInt16(player1.Y)
                                };
                                playDatum1.BallEnd = new PlayerCoordinate()
                                {
                                    X = Convert.ToInt16(player.X),
                                    Y = Convert.ToInt16(player.Y)
                                };
                                // num6 adds 10 when the LB role is Coverage and the covering
                                // defender is an LB, and adds 5 for a pass-focused scheme. Without
                                // bonuses, rolls 61 to 100 count as defensed, about 40 percent;
                                // with both bonuses, rolls 46 to 100 count, about 55 percent.
                                GamePlan gamePlan = g.DefensiveTeam.ActiveGamePlan;
                                int num6 = 0;
                                if (gamePlan.LBRole == LBRole.Coverage && GetCoveringDefender(player).Position == Position.LB)
                                {
                                    num6 += 10;
                                }
                                if (gamePlan.DefenseFocus == SchemeFocus.Pass)
                                {
                                    num6 += 5;
                                }
                                if (AppUtilities.RandomNext(1, 100) + num6 > 60)
                                {
                                    if (!OvertimeStarted)
                                    {
                                        defender.GameStats.PassesDefensed += 1;
                                    }
                                    AddPlayDescription(g, string.Format(StringTable.Get(940231670), state.BallCarrier.ShortName, player.ShortName, defender.ShortName), true, playDatum1, 0, false);
                                }
                                else
                                {
                                    AddPlayDescription(g, string.Format(StringTable.Get(940231436), state.BallCarrier.ShortName, player.ShortName), true, playDatum1, 0, false);
                                }
                            }
                            // In regular-season games the incompletion evaluates
                            // ConsecutiveCompletions with 0 and true and ConsecutivePassesNoInt
                            // with 1 and false. The interception uses 0 and true for both, and a
                            // tackle after a catch uses 1 and false for both.
                            if (g.GameType == GameType.RegularSeason)
                            {
                                player1.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutiveCompletions, 0, true);
                                player1.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutivePassesNoInt, 1, false);
                            }
                            // The incompletion finishes the play itself, with 0 yards and no
                            // tackler, and returns, so none of the code after the loop runs for
                            // it.
                            ClockResetRequested = true;
                            FinishPlay(g, playDatum1);
                            RecordPlayResult(g, o.Type, player1, 0, null, playDatum1);
                            RecordPassDistribution(player1, qbDistArea, false, false, false);
                            return;
                        }
                        int num7 = 0;
                        // A smart passer can get a bonus against a blitz: with Intelligence 80, a
                        // roll of 1..100 under 80 gives num7 = 80 / 20 = 4.
                        if (d.IsBlitz && player1.Intelligence > AppUtilities.RandomNext(1, 100))
                        {
                            num7 = player1.Intelligence / 20;
                        }
                        // For Intelligence 80 the throw roll draws from 1..20 and throws when it
                        // is above 10, about half the frames, or above 6 with a blitz bonus of 4.
                        // With Intelligence 40, 40 / 4 is 10, so a roll of 1..10 cannot exceed 10
                        // and only the blitz bonus makes a throw possible.
                        if (!flag5 && 10 - num7 < AppUtilities.RandomNext(1, player1.Attributes.Intelligence / 4))
                        {
                            playDatum1.BallStart = new PlayerCoordinate()
                            {
                                X = Convert.ToInt16(player1.X),
                                Y = Convert.ToInt16(player1.Y)
                            };
                            playDatum1.BallEnd = new PlayerCoordinate()
                            {
                                X = Convert.ToInt16(player.X),
                                Y = Convert.ToInt16(player.Y)
                            };
                            // MaxFrame is the highest Frame recorded so far for the offense, or 0
                            // when nothing has been recorded, since Max over an empty sequence of
                            // nullable values returns null.
                            playDatum1.MaxFrame = playDatum1.OffensiveTeam.Max(GetFrame) ?? 0;
                            // Setting flag5 stops every later throw, incompletion and drift test
                            // for this play, and it turns the defensive cases that test it toward
                            // the receiver.
                            flag5 = true;
                            qbDistArea = StatAnalysis.GetAreaFromXY((int)player.X, (int)player.Y - LineOfScrimmageY);
                            player1.HasBall = false;
                            player.HasBall = true;
                            // The catch costs the receiver 13 − Endurance / 10 energy in integer
                            // steps, so Endurance 80 costs 5 and Endurance 100 costs 3.
                            player.Energy -= 13 - player.Endurance / 10;
                            state.BallCarrier = player;
                            // Clearing the receiver's actions leaves no action pending, and All
                            // over an empty list is true. On its next turn in the offensive loop,
                            // the receiver therefore goes straight into the run-after-catch logic.
                            player.Actions.Clear();
                            // The intercepting defender is chosen before any roll. Every defender
                            // whose TargetPlayer is the receiver is collected so that
                            // CatchesAllowed can be credited when there is no interception.
                            Player player2 = GetInterceptingDefender(player);
                            List<Player> players = new List<Player>();
                            foreach (Player pen in DefensivePlayers)
                            {
                                if (pen.TargetPlayer == player)
                                {
                                    players.Add(pen);
                                    pen.SeasonStats.Targeted += 1;
                                }
                            }
                            if (IsInterception(g, player2, player1, o, d))
                            {
                                playDatum1.BallStart = new PlayerCoordinate()
                                {
                                    X = Convert.ToInt16(player1.X),
                                    Y = Convert.ToInt16(player1.Y)
                                };
                                playDatum1.BallEnd = new PlayerCoordinate()
                                {
                                    X = Convert.ToInt16(player2.X),
                                    Y = Convert.ToInt16(player2.Y)
                                };
                                playDatum1.MaxFrame = playDatum1.OffensiveTeam.Max(GetFrame) ?? 0;
                                // The interceptor gets the ball while state.BallCarrier stays the
                                // receiver. flag8 skips this frame's defensive moves and tackles,
                                // ends the loop, and makes recorded offensive coordinates show no
                                // ball.
                                player2.HasBall = true;
                                item = player2;
                                if (!OvertimeStarted)
                                {
                                    player2.GameStats.Interceptions += 1;
                                    player2.GameStats.PassesDefensed += 1;
                                    // The attempt is counted here because the interception returns
                                    // through HandleTurnover before the completion totals at the
                                    // end.
                                    player1.GameStats.PassingAttempts += 1;
                                    player1.GameStats.PassingInterceptions += 1;
                                }
                                flag8 = true;
                                playDatum1.Interception = true;
                                if (g.GameType == GameType.RegularSeason)
                                {
                                    player1.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutiveCompletions, 0, true);
                                    player1.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutivePassesNoInt, 0, true);
                                }
                            }
                            else
                            {
                                foreach (Player player12 in players)
                                {
                                    player12.SeasonStats.CatchesAllowed += 1;
                                }
                            }
                        }
                        else if (!flag5 && num1 > 4)
                        {
                            // After frame 4, a passer who still holds the ball may drift. With
                            // Leadership 80, Intelligence 80 and Experience 10 the sum is 170, so
                            // rolls 171 to 250 of 1..250 drift, about a third; with personalities
                            // off, Leadership counts as 80.
                            int currentFocusLevel = (LeagueContext.GameSettings.PersonalitiesEnabled ? first.Personality.Leadership : 80);
                            if (AppUtilities.RandomNext(1, 250) > currentFocusLevel + first.Attributes.Intelligence + first.Experience)
                            {
                                // The drift width uses integer division before conversion:
                                // Intelligence 80 gives 15 − 8 = 7, a move of up to 7 units either
                                // way at the same Y.
                                double single2 = 15 - first.Attributes.Intelligence / 10;
                                first.Actions.Add(new Action(false, StringTable.Get(940245126), 0, 0, first.X + (int)AppUtilities.RandomRange(-single2, single2), first.Y));
                            }
                        }
                        else if (first.HasBall && first.Position != Position.QB)
                        {
                            // Run after catch starts only once IsActionComplete passes every
                            // queued action. A PowerRunner always goes through Run.
                            if (first.Actions.All(IsActionComplete))
                            {
                                if (first.PlayerTraits != PlayerTraits.PowerRunner)
                                {
                                    // num8 is the bar the receiver's roll of 1..Intelligence must
                                    // clear to take the sidestep path. A non-slot receiver with
                                    // Agility plus Speed 170, Endurance 85 and Speed 85 gets 25 −
                                    // 5 − 2 = 18. With Intelligence 60, rolls 19 to 60 clear it,
                                    // about 70 percent, and with Intelligence at or below num8 the
                                    // receiver always runs.
                                    int num8 = 25;
                                    if (first.PlayerTraits == PlayerTraits.SlotReceiver)
                                    {
                                        num8 = 15;
                                    }
                                    if (first.Agility + first.Speed > 160)
                                    {
                                        num8 -= 5;
                                    }
                                    if (first.Attributes.Endurance > 80)
                                    {
                                        num8 -= 2;
                                    }
                                    if (first.Speed < 70)
                                    {
                                        num8 += 10;
                                    }
                                    if (AppUtilities.RandomNext(1, first.Intelligence) > num8)
                                    {
                                        // Depth past the line is measured in units, 3 to a yard,
                                        // as the yardage formula divides by 3. Within 15 units the
                                        // receiver runs. From just over 15 up to 60 it sidesteps
                                        // only when the covering defender is further downfield,
                                        // and otherwise does nothing. Beyond 60 it does nothing
                                        // this frame.
                                        if (first.Y - LineOfScrimmageY <= 60f)
                                        {
                                            if (first.Y - LineOfScrimmageY > 15f)
                                            {
                                                Player defender1 = GetCoveringDefender(first);
                                                if (defender1.Y > first.Y)
                                                {
                                                    // The sidestep moves 3 to 10 units toward higher X,
                                                    // or 3 to 10 toward lower X when the defender's X is
                                                    // greater, and adds 4 to 8 units forward.
                                                    int num9 = AppUtilities.RandomNext(3, 10);
                                                    if (defender1.X > first.X)
                                                    {
                                                        num9 = AppUtilities.RandomNext(-10, -3);
                                                    }
                                                    int num10 = AppUtilities.RandomNext(4, 8);
                                                    first.Actions.Add(new Action(false, StringTable.Get(940245126), 0, 0, first.X + num9, first.Y + num10));
                                                }
                                            }
                                            else
                                            {
                                                first.Run(DefensivePlayers, num1, o);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        first.Run(DefensivePlayers, num1, o);
                                    }
                                }
                                else
                                {
                                    first.Run(DefensivePlayers, num1, o);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A player without the ball blocks first. Before the throw, one whose
                        // CurrentAction equals StringTable.Get(940231515) runs; every other one
                        // targets state.BallCarrier and chases.
                        first.Block(DefensivePlayers, o);
                        if (!first.HasBall && !flag5 && first.CurrentAction.Equals(StringTable.Get(940231515)))
                        {
                            first.Run(DefensivePlayers, num1, o);
                        }
                        else
                        {
                            first.TargetPlayer = state.BallCarrier;
                            first.Chase(num1, o);
                        }
                    }
                }
                // InternalUpdate runs for every offensive player each frame, before the recording
                // decision.
                first.InternalUpdate();
                // Frames are recorded only when the display is enabled and at least one of these
                // holds: either team has CallPlays, either team is not CPURun, the league is
                // college or career, or the game is a bowl game. The same test guards the
                // defensive recording below.
                if (g.HomeTeam.CallPlays || g.AwayTeam.CallPlays || !g.HomeTeam.CPURun || !g.AwayTeam.CPURun || LeagueContext.GameSettings.LeagueType == LeagueType.CollegeFootball || LeagueContext.GameSettings.LeagueType == LeagueType.Career || g.GameType == GameType.BowlGame)
                {
                    if (!LeagueContext.GameSettings.DisablePlayDisplay)
                    {
                        // Frame 1 is always recorded. After it, a player whose velocity is near
                        // zero on both axes is skipped, and continue moves on to the next player,
                        // since nothing else follows in the loop body.
                        if (num1 != 1)
                        {
                            Vector2F velocity = first.Velocity;
                            if (AppUtilities.ApproximatelyEqual(velocity.X, 0f))
                            {
                                Vector2F vector2F = first.Velocity;
                                if (AppUtilities.ApproximatelyEqual(vector2F.Y, 0f))
                                {
                                    continue;
                                }
                            }
                        }
                        PlayerCoordinate playerCoordinate = new PlayerCoordinate()
                        {
                            PlayerID = first.PlayerID,
                            HasBall = (flag8 ? false : first.PlayerID == state.BallCarrier.PlayerID),
                            X = Convert.ToInt16(first.X),
                            Y = Convert.ToInt16(first.Y),
                            Frame = Convert.ToInt16(num1)
                        };
                        PlayerCoordinate playerCoordinate1 = playerCoordinate;
                        playDatum1.OffensiveTeam.Add(playerCoordinate1);
                    }
                }
            }
            // Boundaries are checked after the offense moves and before the defense. Y 300 or more
            // sets flag1, X at or past 0 or 180 sets flag, and either one skips this frame's
            // defensive moves and tackles.
            if (state.BallCarrier.Y >= 300f)
            {
                flag1 = true;
            }
            if (state.BallCarrier.X >= 180f || state.BallCarrier.X <= 0f)
            {
                ClockResetRequested = true;
                flag = true;
            }
            if (!flag1 && !flag && !flag8)
            {
                foreach (Player player3 in DefensivePlayers)
                {
                    // MissedTackle is cleared for every defender each frame before it acts. flag3
                    // marks a defender right of X 90, the middle of the 0..180 width.
                    player3.MissedTackle = false;
                    bool flag3 = false;
                    if (player3.X > 90f)
                    {
                        flag3 = true;
                    }
                    bool flag10 = false;
                    // currentAction keeps the defender's action, so an override to the index-9
                    // string, from the linebacker check or a MatchActionSecond action, lasts only
                    // for this frame.
                    string currentAction = player3.CurrentAction;
                    // In the first five frames, a formation LB whose LB skill is under 60 may be
                    // held back. With Intelligence 70, rolls 1 to 14 of 1..70 do this, about 20
                    // percent, and the index-9 case then gives that defender no target or chase
                    // call for the frame.
                    if (num1 <= 5 && GetFormationPosition(DefensivePlayers.IndexOf(player3), d.Formation) == Position.LB)
                    {
                        int positionSkill = player3.GetPositionSkill(Position.LB);
                        if (positionSkill < 60 && AppUtilities.RandomNext(1, player3.Intelligence) < 15)
                        {
                            player3.CurrentAction = StringTable.Get(940245177);
                        }
                    }
                    if (player3.Actions.Any(MatchActionSecond))
                    {
                        player3.CurrentAction = StringTable.Get(940245177);
                    }
                    string str = player3.CurrentAction;
                    // CurrentAction is matched against ten StringTable entries to pick a case. A
                    // null or unmatched action leaves actionIndex at -1, so no case runs and the
                    // defender gets no chase call this frame.
                    if (str != null)
                    {
                        int actionIndex = -1;
                        if (str == StringTable.Get(940231983))
                        {
                            actionIndex = 0;
                        }
                        else if (str == StringTable.Get(940232061))
                        {
                            actionIndex = 1;
                        }
                        else if (str == StringTable.Get(940232050))
                        {
                            actionIndex = 2;
                        }
                        else if (str == StringTable.Get(940232007))
                        {
                            actionIndex = 3;
                        }
                        else if (str == StringTable.Get(940231828))
                        {
                            actionIndex = 4;
                        }
                        else if (str == StringTable.Get(940231811))
                        {
                            actionIndex = 5;
                        }
                        else if (str == StringTable.Get(940231822))
                        {
                            actionIndex = 6;
                        }
                        else if (str == StringTable.Get(940232041))
                        {
                            actionIndex = 7;
                        }
                        else if (str == StringTable.Get(940231865))
                        {
                            actionIndex = 8;
                        }
                        else if (str == StringTable.Get(940245177))
                        {
                            actionIndex = 9;
                        }
                        switch (actionIndex)
                        {
                            // Case 0 follows the receiver once it holds the ball, or the carrier
                            // once it is past the line, and otherwise keeps its old target.
                            case 0:
                                {
                                    if (player.HasBall)
                                    {
                                        player3.TargetPlayer = player;
                                    }
                                    else if (state.BallCarrier.Y > LineOfScrimmageY)
                                    {
                                        player3.TargetPlayer = state.BallCarrier;
                                    }
                                    ChasePlayer(player3, num1, o);
                                    break;
                                }
                            // Case 1 always chases whoever has the ball, checking the receiver
                            // first.
                            case 1:
                                {
                                    player3.TargetPlayer = (player.HasBall ? player : state.BallCarrier);
                                    ChasePlayer(player3, num1, o);
                                    break;
                                }
                            case 2:
                                {
                                    // Case 2 never chases. It completes its first action with a
                                    // chance of Agility × 0.8 percent: Agility 75 gives 60, so
                                    // rolls 1 to 59 complete it.
                                    if (AppUtilities.RandomNext(1, 100) >= player3.Agility * 0.8)
                                    {
                                        break;
                                    }
                                    player3.Actions[0].Complete = true;
                                    break;
                                }
                            case 3:
                                {
                                    // Case 3 rolls once. While the receiver holds the ball it
                                    // targets the receiver. Otherwise a roll of 75 or more queues
                                    // a small random action near zero, a roll under 10 retargets
                                    // with GetBestTarget, and other rolls follow a carrier that is
                                    // past the line.
                                    int num5 = AppUtilities.RandomNext(1, 100);
                                    if (player.HasBall)
                                    {
                                        player3.TargetPlayer = player;
                                    }
                                    else if (num5 >= 75)
                                    {
                                        player3.Actions.Add(new Action(false, StringTable.Get(940231848), 0, 2, -2 + AppUtilities.RandomNext(0, 4), -2 + AppUtilities.RandomNext(0, 4)));
                                    }
                                    else if (num5 < 10)
                                    {
                                        player3.TargetPlayer = GetBestTarget(player3);
                                    }
                                    else if (state.BallCarrier.Y > LineOfScrimmageY)
                                    {
                                        player3.TargetPlayer = state.BallCarrier;
                                    }
                                    ChasePlayer(player3, num1, o);
                                    break;
                                }
                            case 4:
                                {
                                    // Before the catch, in frames 1 to 9, case 4 queues an action
                                    // with X +25 when the defender is right of centre and −25
                                    // otherwise.
                                    if (!player.HasBall && num1 < 10)
                                    {
                                        if (flag3)
                                        {
                                            player3.Actions.Add(new Action(false, StringTable.Get(940231848), 0, 6, 25f, 0f));
                                        }
                                        else
                                        {
                                            player3.Actions.Add(new Action(false, StringTable.Get(940231848), 0, 6, -25f, 0f));
                                        }
                                    }
                                    else if (!player.HasBall)
                                    {
                                        // On the right, the pick is the furthest-right offensive
                                        // player IsRightOfCentreNearLine passes. On the left, it is the
                                        // first by GetPlayerX who is left of centre and
                                        // under 10 units past the line. An exception falls back to
                                        // GetBestTarget, and no match keeps the old target.
                                        try
                                        {
                                            Player item12 = null;
                                            if (flag3)
                                            {
                                                item12 = OffensivePlayers.OrderByDescending(p => p.X).FirstOrDefault(IsRightOfCentreNearLine);
                                            }
                                            if (!flag3)
                                            {
                                                item12 = OffensivePlayers.OrderBy(GetPlayerX).FirstOrDefault(p => {
                                                    if (p.X >= 90f)
                                                    {
                                                        return false;
                                                    }
                                                    return p.Y < LineOfScrimmageY + 10;
                                                });
                                            }
                                            if (item12 != null)
                                            {
                                                player3.TargetPlayer = item12;
                                            }
                                        }
                                        catch
                                        {
                                            player3.TargetPlayer = GetBestTarget(player3);
                                        }
                                    }
                                    else
                                    {
                                        player3.TargetPlayer = player;
                                    }
                                    ChasePlayer(player3, num1, o);
                                    break;
                                }
                            case 5:
                                {
                                    // Before frame 12, case 5 steers toward a depth of 20 units
                                    // past the line. Both branches pass the same Y value,
                                    // LineOfScrimmageY + 20 − Y: with LineOfScrimmageY 150 and Y
                                    // 178 it is −8. X gets +3 above 98 or −3 below 82, and 0
                                    // inside that band. From frame 12 on it retargets.
                                    if (flag5)
                                    {
                                        player3.TargetPlayer = player;
                                    }
                                    else if (num1 < 12)
                                    {
                                        int num6 = 0;
                                        if (player3.X > 98f)
                                        {
                                            num6 = 3;
                                        }
                                        else if (player3.X < 82f)
                                        {
                                            num6 = -3;
                                        }
                                        if (player3.Y >= LineOfScrimmageY + 20)
                                        {
                                            player3.Actions.Add(new Action(false, StringTable.Get(940231848), 0, 2, num6, -(player3.Y - (LineOfScrimmageY + 20))));
                                        }
                                        else
                                        {
                                            player3.Actions.Add(new Action(false, StringTable.Get(940231848), 0, 2, num6, LineOfScrimmageY + 20 - player3.Y));
                                        }
                                    }
                                    else
                                    {
                                        player3.TargetPlayer = GetBestTarget(player3);
                                    }
                                    ChasePlayer(player3, num1, o);
                                    break;
                                }
                            case 6:
                                {
                                    // Case 6 does the same for a depth of 35 units in frames 1 to
                                    // 7, with no X change. Later, rolls above 80 queue a small
                                    // random action and all other rolls retarget with
                                    // GetBestTarget.
                                    if (flag5)
                                    {
                                        player3.TargetPlayer = player;
                                    }
                                    else if (!flag5 && num1 < 8)
                                    {
                                        if (player3.Y >= LineOfScrimmageY + 35)
                                        {
                                            player3.Actions.Add(new Action(false, StringTable.Get(940231848), 0, 3, 0f, -(player3.Y - (LineOfScrimmageY + 35))));
                                        }
                                        else
                                        {
                                            player3.Actions.Add(new Action(false, StringTable.Get(940231848), 0, 3, 0f, LineOfScrimmageY + 35 - player3.Y));
                                        }
                                    }
                                    else if (AppUtilities.RandomNext(1, 100) > 80)
                                    {
                                        player3.Actions.Add(new Action(false, StringTable.Get(940231848), 0, 3, AppUtilities.RandomNext(-2, 2), AppUtilities.RandomNext(-2, 2)));
                                    }
                                    else
                                    {
                                        player3.TargetPlayer = GetBestTarget(player3);
                                    }
                                    ChasePlayer(player3, num1, o);
                                    break;
                                }
                            case 7:
                                {
                                    // Case 7 always goes after the passer, even after the catch.
                                    // The exception is a RunSupport line role in frames 1 and 2,
                                    // where a roll of 1..Intelligence under 10 skips the chase for
                                    // that frame.
                                    if (g.DefensiveTeam.ActiveGamePlan.DLRole == DLRole.RunSupport && AppUtilities.RandomNext(1, player3.Intelligence) < 10 && num1 < 3)
                                    {
                                        break;
                                    }
                                    player3.TargetPlayer = player1;
                                    ChasePlayer(player3, num1, o);
                                    break;
                                }
                            case 8:
                                {
                                    // Before the catch this goes after the passer about 60 percent
                                    // of frames and after OffensivePlayers[1] otherwise.
                                    player3.TargetPlayer = (player.HasBall ? player : (AppUtilities.RandomNext(1, 100) > 40 ? player1 : OffensivePlayers[1]));
                                    ChasePlayer(player3, num1, o);
                                    break;
                                }
                            case 9:
                                {
                                    flag10 = true;
                                    break;
                                }
                        }
                    }
                    // For the index-9 case the saved action is restored, and a roll of 1..Agility
                    // above 20 removes any MatchActionSecond actions, so a more agile defender is
                    // more likely to clear them.
                    if (flag10)
                    {
                        player3.CurrentAction = currentAction;
                        if (AppUtilities.RandomNext(1, player3.Agility) > 20)
                        {
                            player3.Actions.RemoveAll(MatchActionSecond);
                        }
                    }
                    if (g.HomeTeam.CallPlays || g.AwayTeam.CallPlays || !g.HomeTeam.CPURun || !g.AwayTeam.CPURun || LeagueContext.GameSettings.LeagueType == LeagueType.CollegeFootball || LeagueContext.GameSettings.LeagueType == LeagueType.Career || g.GameType == GameType.BowlGame)
                    {
                        if (!LeagueContext.GameSettings.DisablePlayDisplay)
                        {
                            if (num1 != 1)
                            {
                                Vector2F velocity = player3.Velocity;
                                if (AppUtilities.ApproximatelyEqual(velocity.X, 0f))
                                {
                                    Vector2F vector2F = player3.Velocity;
                                    if (AppUtilities.ApproximatelyEqual(vector2F.Y, 0f))
                                    {
                                        continue;
                                    }
                                }
                            }
                            PlayerCoordinate playerCoordinate = new PlayerCoordinate()
                            {
                                PlayerID = player3.PlayerID,
                                HasBall = player3.PlayerID == state.BallCarrier.PlayerID,
                                X = Convert.ToInt16(player3.X),
                                Y = Convert.ToInt16(player3.Y),
                                Frame = Convert.ToInt16(num1)
                            };
                            PlayerCoordinate playerCoordinate1 = playerCoordinate;
                            playDatum1.DefensiveTeam.Add(playerCoordinate1);
                        }
                    }
                }
                // The tackle pass checks defenders in list order and stops at the first one whose
                // collision and TryTackle both succeed, so each frame has at most one tackle.
                // Defenders checked before the tackler may shed their blocks.
                foreach (Player player5 in DefensivePlayers)
                {
                    if (state.BallCarrier.CollidesWith(player5) && TryTackle(g, player5, state.BallCarrier, o, d))
                    {
                        if (flag5)
                        {
                            // The penalty check gets the gain so far, measured like the final
                            // yardage. The second string differs between a tackle after the catch
                            // and one before it, and a penalty returns at once.
                            if (CheckForPenalty(g, StringTable.Get(940231899), StringTable.Get(940307084), (int)((Math.Min(300.0, state.BallCarrier.Y) - LineOfScrimmageY) / 3.0), playDatum1))
                            {
                                return;
                            }
                        }
                        else if (CheckForPenalty(g, StringTable.Get(940231899), StringTable.Get(940307131), (int)((Math.Min(300.0, state.BallCarrier.Y) - LineOfScrimmageY) / 3.0), playDatum1))
                        {
                            return;
                        }
                        // After a catch the tackler is credited, with a tackle for loss when the
                        // carrier is short of the line, and both passer streaks are evaluated with
                        // 1 and false.
                        if (flag5)
                        {
                            item = player5;
                            if (!OvertimeStarted)
                            {
                                player5.GameStats.Tackles += 1;
                                if (state.BallCarrier.Y < LineOfScrimmageY)
                                {
                                    player5.GameStats.TacklesForLoss += 1;
                                }
                            }
                            if (g.GameType == GameType.RegularSeason)
                            {
                                player1.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutiveCompletions, 1, false);
                                player1.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Streaks.ConsecutivePassesNoInt, 1, false);
                            }
                        }
                        else
                        {
                            // Before the throw, a carrier at Y 1 or less is first moved forward 0
                            // to 6 units, so the behind-the-line test and the yardage use the
                            // moved Y.
                            if (state.BallCarrier.Y <= 1f)
                            {
                                state.BallCarrier.Y += AppUtilities.RandomNext(0, 6);
                            }
                            // When the passer is tackled behind the line, num11 decides between a
                            // sack and the flag4 incompletion: a roll of 1..100 above num11 avoids
                            // the sack. num11 starts at 90, drops to 85 for Intelligence 90 to 94,
                            // and drops to 80 for Intelligence 95 or more.
                            if (player1 == state.BallCarrier && state.BallCarrier.Y < LineOfScrimmageY)
                            {
                                int num11 = 90;
                                if (player1.Attributes.Intelligence >= 95)
                                {
                                    num11 = 80;
                                }
                                else if (player1.Attributes.Intelligence >= 90)
                                {
                                    num11 = 85;
                                }
                                else if (player1.Attributes.Intelligence >= 80)
                                {
                                    num11 = 90;
                                }
                                int num12 = 0;
                                if (player1.PlayerTraits == PlayerTraits.GameManager)
                                {
                                    num12 = Math.Min(5, player1.Intelligence / 15);
                                }
                                // Against a blitz, a passer whose Intelligence plus the
                                // GameManager bonus exceeds 70 may lower num11 by Intelligence /
                                // 6. With Intelligence 92 and no blitz, num11 is 85 and about 15
                                // percent of these tackles avoid the sack. A successful blitz read
                                // makes it 85 − 15 = 70, about 30 percent.
                                if (d.IsBlitz && player1.Attributes.Intelligence + num12 > 70 && AppUtilities.RandomNext(1, player1.Attributes.Intelligence) > 50)
                                {
                                    num11 -= player1.Attributes.Intelligence / 6;
                                }
                                // A passer outside X 70..110, or more than 25 units behind the
                                // line, lowers num11 by 5 more.
                                if (player1.X > 110f || player1.X < 70f || LineOfScrimmageY - player1.Y > 25f)
                                {
                                    num11 -= 5;
                                }
                                // flag11 is true when the passer's team is tied or behind, judged
                                // from the away score against the home score. In the last 120
                                // seconds of the fourth quarter it lowers num11 by 10 when
                                // StartingQuarter is under 4.
                                bool flag11 = (player1.TeamID == g.AwayTeamID ? g.AwayScore <= g.HomeScore : g.AwayScore >= g.HomeScore);
                                if (CurrentQuarter == 4 && ClockSecondsRemaining < 120)
                                {
                                    if (flag11 && StartingQuarter < 4)
                                    {
                                        num11 -= 10;
                                    }
                                }
                                // The flag4 outcome needs StartingQuarter under 3. Otherwise the
                                // tackle is a sack, which adds a tackle, a sack and a WasSacked
                                // outside overtime.
                                if (StartingQuarter < 3 && AppUtilities.RandomNext(1, 100) > num11)
                                {
                                    flag4 = true;
                                    ClockResetRequested = true;
                                    if (!OvertimeStarted)
                                    {
                                        player1.GameStats.PassingAttempts += 1;
                                    }
                                }
                                else
                                {
                                    if (!OvertimeStarted)
                                    {
                                        player5.GameStats.Tackles += 1;
                                        player5.GameStats.Sacks += 1;
                                        player1.GameStats.WasSacked += 1;
                                    }
                                    // SacksAllowed goes to the blocker only when one is recorded
                                    // and its position is C, G, T, FB, TE or RB.
                                    if (player5.BlockedBy != null)
                                    {
                                        if (player5.BlockedBy.Position == Position.C || player5.BlockedBy.Position == Position.G || player5.BlockedBy.Position == Position.T || player5.BlockedBy.Position == Position.FB || player5.BlockedBy.Position == Position.TE || player5.BlockedBy.Position == Position.RB)
                                        {
                                            if (!OvertimeStarted)
                                            {
                                                player5.BlockedBy.GameStats.SacksAllowed += 1;
                                            }
                                        }
                                    }
                                    RecordBallCarrierEvent(g, player1, playDatum1);
                                }
                            }
                            else if (!OvertimeStarted)
                            {
                                player5.GameStats.Tackles += 1;
                                if (state.BallCarrier.Y < LineOfScrimmageY)
                                {
                                    player5.GameStats.TacklesForLoss += 1;
                                }
                            }
                            // Any tackle before the throw, sack or not, makes this defender item.
                            item = player5;
                        }
                        // flag7 ends the loop after this frame. A fumble is tested only when the
                        // tackle did not become the flag4 outcome, and IsFumble is told whether
                        // the ball had been thrown.
                        flag7 = true;
                        if (flag8 || flag4 || !IsFumble(g, player5, state.BallCarrier, flag5))
                        {
                            break;
                        }
                        // A fumble marks the PlayData, credits the forced fumble and the carrier's
                        // fumble, sets flag6 for the recovery after the loop, and records the
                        // event for state.BallCarrier.
                        playDatum1.Fumble = true;
                        item = player5;
                        if (!OvertimeStarted)
                        {
                            player5.GameStats.ForcedFumbles += 1;
                            state.BallCarrier.GameStats.Fumbles += 1;
                        }
                        flag6 = true;
                        RecordBallCarrierEvent(g, state.BallCarrier, playDatum1);
                        break;
                    }
                    // A defender that does not tackle has a Strength-percent chance to leave its
                    // block: Strength 70 releases it on rolls 1 to 69.
                    if (AppUtilities.RandomNext(1, 100) < player5.Attributes.Strength)
                    {
                        player5.EngagedInBlock = false;
                    }
                }
            }
        }
        // Yardage is the carrier's Y past the line, capped at 300, divided by 3 and truncated
        // toward zero. With LineOfScrimmageY 150, Y 200 gives 16 and Y 140 gives −3.
        int yards = (int)((Math.Min(300.0, state.BallCarrier.Y) - LineOfScrimmageY) / 3.0);
        // The flag4 outcome always counts 0 yards. A thrown ball reports its distribution with
        // !flag2 first, then the Y 300 and interception flags.
        if (flag4)
        {
            yards = 0;
        }
        else if (flag5)
        {
            RecordPassDistribution(player1, qbDistArea, !flag2, flag1, flag8);
        }
        // A carrier that reached Y 300 or GoalLineY with a gain that rounds to 0 is credited 1
        // yard. LineOfScrimmageY 298 and Y 300 give 2 / 3 = 0, which is reported as 1.
        if (yards == 0 && (flag1 || state.BallCarrier.Y >= GoalLineY))
        {
            yards = 1;
        }
        // Gains of 60 yards or more go to GameHighlights unless the display is disabled or the
        // game is regular season, exhibition or SeniorBowl.
        if (!LeagueContext.GameSettings.DisablePlayDisplay && yards >= 60 && g.GameType != GameType.RegularSeason && g.GameType != GameType.Exhibition && g.GameType != GameType.SeniorBowl)
        {
            LeagueContext.GameSettings.GameHighlights.Add(playDatum1);
        }
        // Without a throw, the description depends on the result: a gain over the line that rounds
        // to 0, a loss behind it, or a positive gain. Each is then split by sideline exit,
        // reaching Y 300, or a tackle by item.
        if (!flag5)
        {
            if (yards == 0 && state.BallCarrier.Y > LineOfScrimmageY)
            {
                if (flag)
                {
                    AddPlayDescription(g, string.Format(StringTable.Get(940231883), state.BallCarrier.ShortName), true, playDatum1, yards, false);
                }
                else if (!flag1)
                {
                    AddPlayDescription(g, string.Format(StringTable.Get(940231919), state.BallCarrier.ShortName, item.ShortName), true, playDatum1, yards, false);
                }
                else
                {
                    AddPlayDescription(g, string.Format(StringTable.Get(940231883), state.BallCarrier.ShortName), true, playDatum1, yards, false);
                }
            }
            else if (state.BallCarrier.Y < LineOfScrimmageY)
            {
                if (flag)
                {
                    AddPlayDescription(g, string.Format(StringTable.Get(940231498), state.BallCarrier.ShortName, yards), true, playDatum1, yards, false);
                }
                else if (flag4)
                {
                    // The flag4 outcome is drawn as an incompletion from the carrier's spot to X
                    // 180 when it is right of centre, or X 0 otherwise, 35 units further in Y.
                    playDatum1.Incompletion = true;
                    playDatum1.BallStart = new PlayerCoordinate()
                    {
                        X = Convert.ToInt16(state.BallCarrier.X),
                        Y = Convert.ToInt16(state.BallCarrier.Y)
                    };
                    PlayerCoordinate playerCoordinate2 = new PlayerCoordinate()
                    {
                        X = Convert.ToInt16((state.BallCarrier.X > 90f ? 180 : 0)),
                        Y = Convert.ToInt16(state.BallCarrier.Y + 35f)
                    };
                    playDatum1.BallEnd = playerCoordinate2;
                    AddPlayDescription(g, string.Format(StringTable.Get(940231549), state.BallCarrier.ShortName), true, playDatum1, yards, false);
                }
                else if (!flag1)
                {
                    playDatum1.Sack = true;
                    AddPlayDescription(g, string.Format(StringTable.Get(940231347), state.BallCarrier.ShortName, yards, item), true, playDatum1, yards, false);
                }
                else
                {
                    playDatum1.Sack = true;
                    AddPlayDescription(g, string.Format(StringTable.Get(940231347), state.BallCarrier.ShortName, yards, item), true, playDatum1, yards, false);
                }
            }
            else if (flag)
            {
                AddPlayDescription(g, string.Format(StringTable.Get(940231714), state.BallCarrier.ShortName, yards), true, playDatum1, yards, false);
            }
            else if (!flag1)
            {
                AddPlayDescription(g, string.Format(StringTable.Get(940231773), state.BallCarrier.ShortName, yards, item.ShortName), true, playDatum1, yards, false);
            }
            else
            {
                AddPlayDescription(g, string.Format(StringTable.Get(940231714), state.BallCarrier.ShortName, yards), true, playDatum1, yards, false);
            }
        }
        else if (yards == 0 && state.BallCarrier.Y > LineOfScrimmageY)
        {
            // After a throw the descriptions name the passer and the receiver. An interception
            // uses its own entry with no yards, and the tackler's name appears only when the play
            // ended without a sideline exit or Y 300.
            if (flag)
            {
                AddPlayDescription(g, string.Format(StringTable.Get(940231387), player1.ShortName, player.ShortName), true, playDatum1, yards, false);
            }
            else if (!flag1 && !flag8)
            {
                AddPlayDescription(g, string.Format(StringTable.Get(940231404), player1.ShortName, player.ShortName, item.ShortName), true, playDatum1, yards, false);
            }
            else if (!flag8)
            {
                AddPlayDescription(g, string.Format(StringTable.Get(940231387), player1.ShortName, player.ShortName), true, playDatum1, yards, false);
            }
            else
            {
                AddPlayDescription(g, string.Format(StringTable.Get(940231248), player1.ShortName, player.ShortName), true, playDatum1, yards, false);
            }
        }
        else if (flag)
        {
            AddPlayDescription(g, string.Format(StringTable.Get(940231247), player1.ShortName, player.ShortName, yards), true, playDatum1, yards, false);
        }
        else if (!flag1 && !flag8)
        {
            AddPlayDescription(g, string.Format(StringTable.Get(940231071), new object[] { player1.ShortName, player.ShortName, yards, item.ShortName }), true, playDatum1, yards, false);
        }
        else if (!flag8)
        {
            AddPlayDescription(g, string.Format(StringTable.Get(940231247), player1.ShortName, player.ShortName, yards), true, playDatum1, yards, false);
        }
        else
        {
            AddPlayDescription(g, string.Format(StringTable.Get(940231248), player1.ShortName, player.ShortName), true, playDatum1, yards, false);
        }
        // Reaching Y 300 sets the line to 300 directly instead of advancing it by yards.
        // RecordPlayResult later passes yards − (LineOfScrimmageY − 300), so a line left at 300
        // passes yards unchanged.
        if (flag1)
        {
            LineOfScrimmageY = 300;
        }
        else
        {
            AdvanceBall(yards);
        }
        // Without a throw, the carrier is charged a rushing attempt and its yards unless flag4 was
        // set, so a sack adds an attempt with negative yards. Gains over 20 and over 40 are also
        // counted separately.
        if (!flag5)
        {
            if (!flag4 && !OvertimeStarted)
            {
                state.BallCarrier.GameStats.RushingAttempts += 1;
                state.BallCarrier.GameStats.RushingYards += yards;
                if (yards > 20)
                {
                    state.BallCarrier.GameStats.Rush20 += 1;
                }
                if (yards > 40)
                {
                    state.BallCarrier.GameStats.Rush40 += 1;
                }
            }
            if (flag6)
            {
                // A fumble after a run draws its recoverer from both squads using
                // IsFumbleRecoverer. With personalities on, one redraw follows when a roll of
                // 1..150 exceeds the candidate's Agility plus Competitiveness.
                List<Player> players1 = OffensivePlayers.Concat(DefensivePlayers).Where(state.IsFumbleRecoverer).ToList();
                Player item4 = players1[AppUtilities.RandomNext(0, players1.Count - 1)];
                if (LeagueContext.GameSettings.PersonalitiesEnabled && AppUtilities.RandomNext(1, 150) > item4.Agility + item4.Personality.Competitiveness)
                {
                    item4 = players1[AppUtilities.RandomNext(0, players1.Count - 1)];
                }
                // The replay is rewritten so that the coordinates the frame context selects show
                // the recoverer holding the ball.
                if (!LeagueContext.GameSettings.DisablePlayDisplay)
                {
                    PlayFrameContext playFrameContext = new PlayFrameContext();
                    playFrameContext.State = state;
                    playFrameContext.MaxDefensiveFrame = playDatum1.DefensiveTeam.Max(GetFrame) ?? 0;
                    playFrameContext.MaxOffensiveFrame = playDatum1.OffensiveTeam.Max(GetFrame) ?? 0;
                    foreach (PlayerCoordinate playerCoordinate7 in playDatum1.DefensiveTeam.Where(playFrameContext.IsAfterDefensiveFrame))
                    {
                        playerCoordinate7.HasBall = playerCoordinate7.PlayerID == item4.PlayerID;
                    }
                    foreach (PlayerCoordinate playerCoordinate8 in playDatum1.OffensiveTeam.Where(playFrameContext.IsAfterOffensiveFrame))
                    {
                        playerCoordinate8.HasBall = playerCoordinate8.PlayerID == item4.PlayerID;
                    }
                }
                if (!OvertimeStarted)
                {
                    item4.GameStats.RecoveredFumbles += 1;
                }
                // An offensive recovery only adds a note, and the play finishes normally. A
                // defensive recovery counts the lost fumble, changes possession outside overtime,
                // hands the turnover to HandleTurnover, and returns without FinishPlay or
                // RecordPlayResult.
                if (OffensivePlayers.Contains(item4))
                {
                    AddPlayNote(g, string.Format(StringTable.Get(940231791), state.BallCarrier.ShortName, item4.ShortName), playDatum1);
                }
                else
                {
                    if (!OvertimeStarted)
                    {
                        state.BallCarrier.GameStats.FumblesLost += 1;
                        ChangePossession(g);
                    }
                    HandleTurnover(g, item4, StringTable.Get(940231607), playDatum1);
                    return;
                }
            }
        }
        else
        {
            if (flag8)
            {
                if (!LeagueContext.GameSettings.DisablePlayDisplay)
                {
                    FumbleFrameContext fumbleFrameContext = new FumbleFrameContext();
                    fumbleFrameContext.State = state;
                    // Replay frames are handed to the first defender IsBallCarrier
                    // passes.
                    Player player7 = DefensivePlayers.First(IsBallCarrier);
                    fumbleFrameContext.MaxDefensiveFrame = playDatum1.DefensiveTeam.Max(GetFrame) ?? 0;
                    fumbleFrameContext.MaxOffensiveFrame = playDatum1.OffensiveTeam.Max(GetFrame) ?? 0;
                    foreach (PlayerCoordinate playerCoordinate5 in playDatum1.DefensiveTeam.Where(fumbleFrameContext.IsAfterDefensiveFrame))
                    {
                        playerCoordinate5.HasBall = playerCoordinate5.PlayerID == player7.PlayerID;
                    }
                    foreach (PlayerCoordinate playerCoordinate6 in playDatum1.OffensiveTeam.Where(fumbleFrameContext.IsAfterOffensiveFrame))
                    {
                        playerCoordinate6.HasBall = playerCoordinate6.PlayerID == player7.PlayerID;
                    }
                }
                // Possession changes only outside overtime, while HandleTurnover runs either way
                // with the interceptor in item, and the method returns before FinishPlay.
                if (!OvertimeStarted)
                {
                    ChangePossession(g);
                }
                HandleTurnover(g, item, StringTable.Get(940231134), playDatum1);
                return;
            }
            // A completion short of Y 300 credits the catch, the attempt, the completion and the
            // yards, updates both longest marks and the 20- and 40-yard counts, and then resolves
            // any fumble from the tackle after the catch. Reaching Y 300 credits the same totals
            // with no fumble to resolve.
            if (!flag1)
            {
                if (!OvertimeStarted)
                {
                    state.BallCarrier.GameStats.Catches += 1;
                    state.BallCarrier.GameStats.ReceivingYards += yards;
                    player1.GameStats.PassingAttempts += 1;
                    player1.GameStats.PassingCompletions += 1;
                    player1.GameStats.PassingYards += yards;
                    if (yards > 20)
                    {
                        state.BallCarrier.GameStats.Rec20 += 1;
                        player1.GameStats.Pass20 += 1;
                    }
                    if (yards > 40)
                    {
                        state.BallCarrier.GameStats.Rec40 += 1;
                        player1.GameStats.Pass40 += 1;
                    }
                    if (yards > state.BallCarrier.GameStats.LongestCatch)
                    {
                        state.BallCarrier.GameStats.LongestCatch = yards;
                    }
                    if (yards > player1.GameStats.LongestPass)
                    {
                        player1.GameStats.LongestPass = yards;
                    }
                }
                if (flag6)
                {
                    // The recoverer of a fumble after a catch is drawn with
                    // IsCatchFumbleRecoverer, and the same single redraw rule applies.
                    List<Player> players2 = OffensivePlayers.Concat(DefensivePlayers).Where(state.IsCatchFumbleRecoverer).ToList();
                    Player item5 = players2[AppUtilities.RandomNext(0, players2.Count - 1)];
                    if (LeagueContext.GameSettings.PersonalitiesEnabled && AppUtilities.RandomNext(1, 150) > item5.Agility + item5.Personality.Competitiveness)
                    {
                        item5 = players2[AppUtilities.RandomNext(0, players2.Count - 1)];
                    }
                    if (!OvertimeStarted)
                    {
                        item5.GameStats.RecoveredFumbles += 1;
                    }
                    if (OffensivePlayers.Contains(item5))
                    {
                        AddPlayNote(g, string.Format(StringTable.Get(940231791), state.BallCarrier.ShortName, item5.ShortName), playDatum1);
                    }
                    else
                    {
                        if (!OvertimeStarted)
                        {
                            state.BallCarrier.GameStats.FumblesLost += 1;
                            ChangePossession(g);
                        }
                        HandleTurnover(g, item5, StringTable.Get(940231607), playDatum1);
                        return;
                    }
                }
            }
            else if (!OvertimeStarted)
            {
                state.BallCarrier.GameStats.Catches += 1;
                state.BallCarrier.GameStats.ReceivingYards += yards;
                player1.GameStats.PassingAttempts += 1;
                player1.GameStats.PassingCompletions += 1;
                player1.GameStats.PassingYards += yards;
                if (yards > 20)
                {
                    state.BallCarrier.GameStats.Rec20 += 1;
                    player1.GameStats.Pass20 += 1;
                }
                if (yards > 40)
                {
                    state.BallCarrier.GameStats.Rec40 += 1;
                    player1.GameStats.Pass40 += 1;
                }
                if (yards > state.BallCarrier.GameStats.LongestCatch)
                {
                    state.BallCarrier.GameStats.LongestCatch = yards;
                }
                if (yards > player1.GameStats.LongestPass)
                {
                    player1.GameStats.LongestPass = yards;
                }
            }
        }
        // The play closes with FinishPlay, then RecordPlayResult with the final carrier, the
        // tackler in item, and the yardage adjusted by LineOfScrimmageY's distance from 300.
        FinishPlay(g, playDatum1);
        RecordPlayResult(g, o.Type, state.BallCarrier, yards - (LineOfScrimmageY - 300), item, playDatum1);
    }
}
