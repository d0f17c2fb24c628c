/*
 * Simulates one running play from snap to whistle. The play is advanced frame by frame until the
 * ball carrier is tackled, reaches the end zone or leaves the field, and the outcome is then
 * written into stats and play text. The method first snapshots the clock, sets up and loads both
 * squads, logs a pre-play stat line into a new PlayData, runs a pre-snap penalty check and assigns
 * actions and the ball carrier. In each frame it ticks the clock, moves offensive players (with
 * pitch and cut decisions), records coordinates, checks for a score or out of bounds, retargets
 * and moves defenders, and tests for tackles, fumbles and block releases. Afterwards it converts
 * field units to yards at three per yard, writes play text, moves the line of scrimmage, updates
 * highlights and rushing stats, and resolves any fumble recovery. Shared static PlayResolver state
 * is read and written throughout: the clock fields, ClockResetRequested, LineOfScrimmageY,
 * OffensivePlayers, DefensivePlayers and OvertimeStarted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXDATOR;
using Action = IXDATOR.Action;
using Enums = IXDATOR.Enums;
using Libraries = IXDATOR.Libraries;

public static partial class PlayResolver
{
    /// <summary>
    /// Returns early in three cases: a pre-snap penalty, a penalty on the tackle, or a fumble the
    /// defense recovers. Each of these exits skips FinishPlay and RecordPlayResult at the end.
    /// </summary>
    public static void ResolveRunPlay(Game game, Play offensivePlay, Play defensivePlay)
    {
        // This snapshots the clock before any TickClock calls during the play.
        FullClockSeconds = ClockSecondsRemaining;
        ClockResetRequested = false;
        // This plan is used only to pick the ball carrier. The defensive plan stored on the
        // context drives pursuit and run-support bonuses.
        Libraries.GamePlan gamePlan = game.OffensiveTeam.ActiveGamePlan;
        // The context holds the current ball carrier and the defensive plan. Its predicate methods
        // are passed as method groups to FirstOrDefault and Where below, and the whole context is
        // later handed to FumbleContext.
        PlayContext context = new PlayContext();
        context.DefensivePlan = game.DefensiveTeam.ActiveGamePlan;
        // SetupPlay and LoadPlayers run before anything in this method reads OffensivePlayers or
        // DefensivePlayers.
        SetupPlay(offensivePlay, defensivePlay, game);
        LoadPlayers(game, OffensivePlayers, DefensivePlayers);

        // The PlayData is added to game.GamePlayData before any outcome is known. A play that ends
        // early on a penalty still leaves an entry with its formations, names and stat lines.
        PlayData playData = new PlayData();
        playData.DisplayTeamID = game.OffensiveTeam.TeamID;
        playData.OffensiveFormation = offensivePlay.Formation.ToString();
        playData.OffensivePlayName = offensivePlay.Name;
        playData.DefensiveFormation = defensivePlay.Formation.ToString();
        playData.DefensivePlayName = defensivePlay.Name;
        playData.GameID = game.GameID;
        playData.OffensiveStats = new List<String>();
        playData.DefensiveStats = new List<String>();
        // The stat lines are taken before the play runs, so they show each player's totals going
        // into this snap.
        foreach (Player player in OffensivePlayers)
        {
            playData.OffensiveStats.Add(player.GameStats.ShortPerformanceDisplay(player, false, false));
        }
        foreach (Player player in DefensivePlayers)
        {
            playData.DefensiveStats.Add(player.GameStats.ShortPerformanceDisplay(player, false, false));
        }
        game.GamePlayData.Add(playData);

        // The pre-snap check passes a yardage of 0. Returning here happens before any action is
        // assigned and before the clock ticks in the frame loop.
        if (CheckForPenalty(game, StringTable.esa(940231998), StringTable.esa(940307131), 0, playData))
        {
            return;
        }

        // Both sides get the same flag, and it is computed from the offensive play's Type, so
        // defensive action assignment also depends on what the offense called.
        AssignPlayActions(OffensivePlayers, offensivePlay, game, offensivePlay.Type == StringTable.esa(940307084));
        AssignPlayActions(DefensivePlayers, defensivePlay, game, offensivePlay.Type == StringTable.esa(940307084));
        // The carrier comes from the offensive team's primary-receiver strategy and game plan.
        // Apart from the pitch branch below, no other HasBall flag is changed here.
        context.BallCarrier = GetStrategyTarget(offensivePlay, game.OffensiveTeam.StrategyPrimaryReceiver, gamePlan);
        context.BallCarrier.HasBall = true;

        // For example, Endurance 40 gives RandomNext(0, 10). If RandomNext returns 10, the cost is 8 - 10 = -2,
        // which is clamped to 0. Two more are added after 18 attempts.
        int energyCost = 8 - AppUtilities.RandomNext(0, context.BallCarrier.Endurance / 4);
        // Negative costs are clamped, so a high-Endurance carrier never gains energy from a carry.
        if (energyCost < 0)
        {
            energyCost = 0;
        }
        if (context.BallCarrier.GameStats.RushingAttempts > 18)
        {
            energyCost += 2;
        }
        // This method sets no lower limit on Energy.
        context.BallCarrier.Energy = context.BallCarrier.Energy - energyCost;

        // Stays null unless a defender makes the tackle, so it is set only when the loop ends with
        // tackled true.
        Player tackler = null;
        int pursuitChance = 0;
        // The run-focus base of 4 applies to every defender's pre-snap pursuit roll below.
        if (context.DefensivePlan.DefenseFocus == Libraries.SchemeFocus.Run)
        {
            pursuitChance = 4;
        }
        // DefensivePlayers.FirstOrDefault can return null, so the bonus is skipped when no
        // defender matches IsKeyDefender.
        Player keyDefender = DefensivePlayers.FirstOrDefault(context.IsKeyDefender);
        // The key defender's bonus is rolled once and added to the shared pursuitChance, so it
        // raises the odds for all matching defenders and not just the key defender.
        if (keyDefender != null && AppUtilities.RandomNext(1, 100) < keyDefender.Intelligence / 2)
        {
            pursuitChance += 2;
        }
        // Only defenders whose CurrentAction matches the string tested below get a pre-snap target
        // here. Every other defender keeps whatever AssignPlayActions gave it.
        foreach (Player defender in DefensivePlayers)
        {
            int bonus = 0;
            if (defender.CurrentAction.Equals(StringTable.esa(940231983), StringComparison.OrdinalIgnoreCase))
            {
                // The LB and DL role bonuses go by position, so a defender can receive at most one
                // of them.
                if (defender.Position == Enums.Position.LB && context.DefensivePlan.LBRole == Libraries.LBRole.RunSupport)
                {
                    bonus += 4;
                }
                else if (defender.Position == Enums.Position.DE || defender.Position == Enums.Position.DT)
                {
                    if (context.DefensivePlan.DLRole == Libraries.DLRole.RunSupport)
                    {
                        bonus += 2;
                    }
                }
                // Because this is an else-if chain, at most one trait bonus applies, even for a
                // player with several flags.
                if (defender.PlayerTraits == Enums.PlayerTraits.Perceptive)
                {
                    bonus += 5;
                }
                else if (defender.PlayerTraits == Enums.PlayerTraits.BoxSafety)
                {
                    bonus += 2;
                }
                else if (defender.PlayerTraits == Enums.PlayerTraits.PressCorner)
                {
                    bonus++;
                }
                else if (defender.PlayerTraits == Enums.PlayerTraits.Thumper)
                {
                    bonus += 2;
                }
                // The chance adds up from the run focus (4), the key defender (2), the LB or DL
                // role and the trait. At most that is 4 + 2 + 4 + 5 = 15 against RandomNext(1, 100).
                if (AppUtilities.RandomNext(1, 100) < pursuitChance + bonus)
                {
                    defender.TargetPlayer = context.BallCarrier;
                }
                else
                {
                    // Missing the pursuit roll still sets a target, chosen by GetBestTarget
                    // instead of the carrier.
                    defender.TargetPlayer = GetBestTarget(defender);
                }
            }
        }

        // fumbled is set only inside a successful tackle, so a fumble always comes with tackled
        // being true.
        bool tackled = false;
        bool touchdown = false;
        bool outOfBounds = false;
        bool fumbled = false;
        int frame = 0;
        // Once set, this keeps the pitch decision from being made again, so the pitch can happen
        // at most once per play.
        bool pitchResolved = false;
        // The loop has no frame limit and ends only through a touchdown, a tackle or going out of
        // bounds. The two penalty returns inside it also end the method.
        while (!touchdown && !tackled && !outOfBounds)
        {
            // Frames are counted from 1. Frame 1 is treated as the starting snapshot when
            // coordinates are recorded, and several defensive rules key off low frame numbers.
            frame++;
            // TickClock(game, 1) runs on every frame divisible by 2 or 3, which is frames 2, 3, 4, 6, 8,
            // 9, 10, 12 and so on: four of every six frames.
            if (frame % 2 == 0 || frame % 3 == 0)
            {
                TickClock(game, 1);
            }

            foreach (Player player in OffensivePlayers)
            {
                // The pitch logic indexes OffensivePlayers[0] and OffensivePlayers[1] directly, so at
                // least two offensive players are required. It sits inside the per-player loop and
                // repeats each iteration until pitchResolved is set.
                if (offensivePlay.Name.Contains(StringTable.esa(940252143)) && context.BallCarrier.Position == Enums.Position.QB && !pitchResolved && frame > 1)
                {
                    // Each time this runs, OffensivePlayers[1]'s actions are cleared and rebuilt
                    // relative to OffensivePlayers[0]'s current position, so the trailing path
                    // follows the quarterback frame by frame until the pitch is resolved.
                    OffensivePlayers[1].Actions.Clear();
                    if (offensivePlay.Name.Contains(StringTable.esa(940232027)))
                    {
                        // The trailing player's path is set 10 units to one side of
                        // OffensivePlayers[0] and 4 units behind, with the side decided by the play
                        // name.
                        OffensivePlayers[1].Actions.Add(new Action(false, StringTable.esa(940245126), 0, 0, OffensivePlayers[0].X + 10f, OffensivePlayers[0].Y - 4f));
                    }
                    else
                    {
                        OffensivePlayers[1].Actions.Add(new Action(false, StringTable.esa(940245126), 0, 0, OffensivePlayers[0].X - 10f, OffensivePlayers[0].Y - 4f));
                    }
                    // The delay is re-rolled on every evaluation, so the pitch can be decided no
                    // earlier than frame 9. Once this branch runs, pitchResolved is set whether or
                    // not the toss succeeds. A failed roll therefore leaves the ball with the
                    // quarterback for the rest of the play.
                    if (frame > 8 + AppUtilities.RandomNext(0, 12))
                    {
                        // For example, Intelligence 60, Agility 70 and Hands 50 sum to 180, which
                        // is compared against RandomNext(1, 220).
                        if (AppUtilities.RandomNext(1, 220) < context.BallCarrier.Attributes.Intelligence + context.BallCarrier.Attributes.Agility + context.BallCarrier.Attributes.Hands)
                        {
                            // From here on, every other use of context.BallCarrier, including
                            // stats and defender targeting, refers to the pitch receiver.
                            context.BallCarrier = OffensivePlayers[1];
                            OffensivePlayers[0].HasBall = false;
                            OffensivePlayers[1].HasBall = true;
                            OffensivePlayers[1].Actions.Clear();
                            // The field runs from X 0 to 180 (see the out-of-bounds test), so 90
                            // is its middle. On the right half the new path shifts between -2 and
                            // +8 units, and on the left between +2 and -8, so it leans toward the
                            // nearer sideline while moving 5 units upfield.
                            if (context.BallCarrier.X > 90f)
                            {
                                context.BallCarrier.Actions.Add(new Action(false, StringTable.esa(940245126), 0, 0, context.BallCarrier.X - 2f + AppUtilities.RandomNext(0, 10), context.BallCarrier.Y + 5f));
                            }
                            else
                            {
                                context.BallCarrier.Actions.Add(new Action(false, StringTable.esa(940245126), 0, 0, context.BallCarrier.X + 2f - AppUtilities.RandomNext(0, 10), context.BallCarrier.Y + 5f));
                            }
                        }
                        pitchResolved = true;
                    }
                }

                // Only the current carrier takes part in cut decisions. Every player, carrier or
                // not, moves through MoveOffensivePlayer below.
                if (player.HasBall)
                {
                    // Cuts are only considered when every queued action satisfies IsActionComplete, and
                    // PowerRunner carriers never cut.
                    if (player.Actions.All(IsActionComplete) && player.PlayerTraits != Enums.PlayerTraits.PowerRunner)
                    {
                        // Example threshold: base 25, Agility plus Speed of 170 gives 20, and
                        // Endurance 85 gives 18. Speed under 70 adds 10. The threshold is compared
                        // against RandomNext(1, Intelligence).
                        int cutThreshold = 25;
                        if (player.PlayerTraits == Enums.PlayerTraits.SlotCorner)
                        {
                            cutThreshold = 15;
                        }
                        if (player.Agility + player.Speed > 160)
                        {
                            cutThreshold -= 5;
                        }
                        if (player.Attributes.Endurance > 80)
                        {
                            cutThreshold -= 2;
                        }
                        if (player.Speed < 70)
                        {
                            cutThreshold += 10;
                        }
                        // With Intelligence 30 and a threshold of 25, only rolls of 26 to 30 lead
                        // to a cut. A carrier whose Intelligence is at or below the threshold
                        // cannot pass this test. Carriers more than 60 units (20 yards) past the
                        // line are also left alone.
                        if (AppUtilities.RandomNext(1, player.Intelligence) > cutThreshold && !(player.Y - LineOfScrimmageY > 60f))
                        {
                            // Past 15 units (5 yards) downfield, the carrier cuts away from the
                            // nearest covering defender, but only if that defender is still ahead
                            // of him (has a larger Y).
                            if (player.Y - LineOfScrimmageY > 15f)
                            {
                                Player nearestDefender = GetCoveringDefender(player);
                                if (nearestDefender.Y > player.Y)
                                {
                                    int lateral = AppUtilities.RandomNext(5, 15);
                                    // The default lateral step is 5 to 15 units to the right. When
                                    // the defender is on the carrier's right, the step becomes 5
                                    // to 15 units to the left.
                                    if (nearestDefender.X > player.X)
                                    {
                                        lateral = AppUtilities.RandomNext(-15, -5);
                                    }
                                    int forward = AppUtilities.RandomNext(2, 8);
                                    player.Actions.Add(new Action(false, StringTable.esa(940245126), 0, 0, player.X + lateral, player.Y + forward));
                                }
                            }
                            else if (player.Y - LineOfScrimmageY < 3f)
                            {
                                if (player.X > 105f || player.X < 75f)
                                {
                                    Player nearestDefender = GetCoveringDefender(player);
                                    if (nearestDefender.Y > player.Y)
                                    {
                                        int escapeRoll = AppUtilities.RandomNext(1, 100);
                                        // A carrier faster than his covering defender adds 15 to
                                        // the roll. For example, a roll of 60 becomes 75, which
                                        // moves him from a cut away from the defender into a
                                        // bounce toward his own side.
                                        if (player.Speed > nearestDefender.Speed)
                                        {
                                            escapeRoll += 15;
                                        }
                                        if (escapeRoll > 70)
                                        {
                                            // A roll above 70 bounces the carrier further toward
                                            // the edge he is already on: right when X is over 105,
                                            // left otherwise.
                                            if (player.X > 105f)
                                            {
                                                int lateral = AppUtilities.RandomNext(3, 12);
                                                int forward = AppUtilities.RandomNext(1, 5);
                                                player.Actions.Add(new Action(false, StringTable.esa(940245126), 0, 0, player.X + lateral, player.Y + forward));
                                            }
                                            else
                                            {
                                                int lateral = AppUtilities.RandomNext(-12, -3);
                                                int forward = AppUtilities.RandomNext(1, 5);
                                                player.Actions.Add(new Action(false, StringTable.esa(940245126), 0, 0, player.X + lateral, player.Y + forward));
                                            }
                                        }
                                        else if (escapeRoll > 50)
                                        {
                                            int lateral = AppUtilities.RandomNext(3, 12);
                                            if (nearestDefender.X > player.X)
                                            {
                                                lateral = AppUtilities.RandomNext(-12, -3);
                                            }
                                            int forward = AppUtilities.RandomNext(2, 5);
                                            player.Actions.Add(new Action(false, StringTable.esa(940245126), 0, 0, player.X + lateral, player.Y + forward));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Movement happens for every offensive player every frame, before and independent
                // of the coordinate recording below.
                MoveOffensivePlayer(player, context.BallCarrier, frame, offensivePlay);
                if (!LeagueContext.GameSettings.DisablePlayDisplay)
                {
                    // Coordinates are recorded only when display is enabled and at least one of
                    // these team, league or game-type conditions holds. The defensive loop repeats
                    // the same conditions with the two checks nested in the other order.
                    if (game.HomeTeam.CallPlays || game.AwayTeam.CallPlays || !game.HomeTeam.CPURun || !game.AwayTeam.CPURun || LeagueContext.GameSettings.LeagueType == Enums.LeagueType.RoadToGlory || LeagueContext.GameSettings.LeagueType == Enums.LeagueType.Career || game.GameType == Enums.GameType.BowlGame)
                    {
                        // Frame 1 records every player as a starting position. After that, a
                        // player whose velocity is zero is skipped. MoveOffensivePlayer has already run, so this
                        // continue only skips recording.
                        if (frame != 1)
                        {
                            if (AppUtilities.ApproximatelyEqual(player.Velocity.X, 0f) && AppUtilities.ApproximatelyEqual(player.Velocity.Y, 0f))
                            {
                                continue;
                            }
                        }
                        // Convert.ToInt16 rounds the float positions to the nearest whole number.
                        // HasBall is compared with the current carrier, so after a pitch the
                        // recorded frames show the change of hands.
                        PlayerCoordinate coordinate = new PlayerCoordinate
                        {
                            PlayerID = player.PlayerID,
                            HasBall = (player.PlayerID == context.BallCarrier.PlayerID),
                            X = System.Convert.ToInt16(player.X),
                            Y = System.Convert.ToInt16(player.Y),
                            Frame = System.Convert.ToInt16(frame)
                        };
                        playData.OffensiveTeam.Add(coordinate);
                    }
                }
            }

            // A score is checked only after all offensive players have moved. 300 units is 100
            // yards at three units per yard.
            if (context.BallCarrier.Y >= 300f)
            {
                touchdown = true;
            }
            // X of 180 or more, or 0 or less, counts as out of bounds. Both this test and the
            // touchdown test can be true on the same frame.
            if (context.BallCarrier.X >= 180f || context.BallCarrier.X <= 0f)
            {
                ClockResetRequested = true;
                outOfBounds = true;
            }

            // On a frame that ends in a score or out of bounds, defenders neither move nor tackle.
            if (!touchdown && !outOfBounds)
            {
                foreach (Player defender in DefensivePlayers)
                {
                    // MissedTackle is cleared at the start of every frame for every defender, so
                    // its value applies only to the current frame.
                    defender.MissedTackle = false;
                    bool resumeAllOut = false;
                    string previousAction = defender.CurrentAction;
                    // At most one trait sets awareness (Perceptive 4, Thumper 2, BoxSafety 1). The
                    // value is added to several retargeting rolls in the switch below.
                    int awareness = 0;
                    if (defender.PlayerTraits == Enums.PlayerTraits.Perceptive)
                    {
                        awareness = 4;
                    }
                    else if (defender.PlayerTraits == Enums.PlayerTraits.Thumper)
                    {
                        awareness = 2;
                    }
                    else if (defender.PlayerTraits == Enums.PlayerTraits.BoxSafety)
                    {
                        awareness = 1;
                    }

                    // The check uses the formation slot at the defender's list index, not
                    // defender.Position. It applies only during frames 1 to 5.
                    if (frame <= 5 && GetFormationPosition(DefensivePlayers.IndexOf(defender), defensivePlay.Formation) == Enums.Position.LB)
                    {
                        int lbSkill = defender.GetPositionSkill(Enums.Position.LB);
                        // The override needs both an LB skill under 60 and a low roll. With
                        // Intelligence 40, only rolls of 1 to 14 out of 40 trigger it.
                        if (lbSkill < 60 && AppUtilities.RandomNext(1, defender.Intelligence) < 15)
                        {
                            defender.CurrentAction = StringTable.esa(940245177);
                        }
                    }

                    // Any action matching MatchActionSecond forces the same CurrentAction as the LB override
                    // above.
                    if (defender.Actions.Any(MatchActionSecond))
                    {
                        defender.CurrentAction = StringTable.esa(940245177);
                    }

                    // Each case below may change TargetPlayer, add queued actions or mark one
                    // complete. Unmatched actions fall to the default case, which sends the
                    // defender straight at the carrier.
                    switch (defender.CurrentAction)
                    {
                        case "Defend":
                            // With Intelligence 50, any roll of 11 or more targets the carrier.
                            // From frame 21 on, every Defend defender targets the carrier
                            // regardless of the roll.
                            if (AppUtilities.RandomNext(1, defender.Attributes.Intelligence) > 10 || frame > 20)
                            {
                                defender.TargetPlayer = context.BallCarrier;
                            }
                            else
                            {
                                // This break leaves only the switch, so a defender already chasing
                                // the carrier keeps that target instead of taking GetBestTarget's pick.
                                if (object.ReferenceEquals(defender.TargetPlayer, context.BallCarrier))
                                {
                                    break;
                                }
                                defender.TargetPlayer = GetBestTarget(defender);
                            }
                            break;
                        case "Flush":
                            // A defender keeps its current target while a quarterback carrier is
                            // behind the line, or on a roll of 5 or less. Otherwise it switches to
                            // the carrier.
                            if ((context.BallCarrier.Position == Enums.Position.QB && context.BallCarrier.Y < LineOfScrimmageY) || AppUtilities.RandomNext(1, defender.Attributes.Intelligence) <= 5)
                            {
                                break;
                            }
                            defender.TargetPlayer = context.BallCarrier;
                            break;
                        case "QBHunt ST":
                            // With Agility 75 the chance is under 60 in 100. Success marks the
                            // defender's first queued action as complete.
                            if (AppUtilities.RandomNext(1, 100) < defender.Agility * .8)
                            {
                                defender.Actions[0].Complete = true;
                            }
                            break;
                        case "QBHunt":
                            // During frames 1 to 4, QBHunt defenders target OffensivePlayers[0]. Under
                            // DLRole.RunSupport, only DE and DT may read the run, with a chance of
                            // awareness plus half their Intelligence in 100.
                            if (frame < 5)
                            {
                                if (context.DefensivePlan.DLRole == Libraries.DLRole.RunSupport)
                                {
                                    if (defender.Position != Enums.Position.DT && defender.Position != Enums.Position.DE)
                                    {
                                        break;
                                    }
                                    if (AppUtilities.RandomNext(1, 100) < awareness + defender.Intelligence / 2)
                                    {
                                        defender.TargetPlayer = context.BallCarrier;
                                    }
                                    else
                                    {
                                        defender.TargetPlayer = OffensivePlayers[0];
                                    }
                                }
                                else
                                {
                                    defender.TargetPlayer = OffensivePlayers[0];
                                }
                                break;
                            }
                            // After frame 4, a defender already chasing the carrier stays on him.
                            // The others re-roll each frame between the carrier and
                            // OffensivePlayers[0].
                            if (defender.TargetPlayer != null && defender.TargetPlayer.PlayerID == context.BallCarrier.PlayerID)
                            {
                                break;
                            }
                            if (AppUtilities.RandomNext(1, defender.Intelligence) + awareness > 20)
                            {
                                defender.TargetPlayer = context.BallCarrier;
                            }
                            else
                            {
                                defender.TargetPlayer = OffensivePlayers[0];
                            }
                            break;
                        case "ManCoverage":
                            // A higher roll lets the defender react to the carrier from deeper
                            // behind the line. Above 60, he reacts once the carrier is past
                            // LineOfScrimmageY - 6 (two yards back). At 15 or below, only once the
                            // carrier is past the line. Otherwise the target is
                            // OffensivePlayers[0].
                            int coverageRoll = AppUtilities.RandomNext(1, defender.Intelligence) + awareness;
                            if (coverageRoll > 60)
                            {
                                defender.TargetPlayer = context.BallCarrier.Y > LineOfScrimmageY - 6 ? context.BallCarrier : OffensivePlayers[0];
                            }
                            else if (coverageRoll > 40)
                            {
                                defender.TargetPlayer = context.BallCarrier.Y > LineOfScrimmageY - 4 ? context.BallCarrier : OffensivePlayers[0];
                            }
                            else if (coverageRoll > 15)
                            {
                                defender.TargetPlayer = context.BallCarrier.Y > LineOfScrimmageY - 2 ? context.BallCarrier : OffensivePlayers[0];
                            }
                            else
                            {
                                defender.TargetPlayer = context.BallCarrier.Y > LineOfScrimmageY ? context.BallCarrier : OffensivePlayers[0];
                            }
                            break;
                        case "ManCoverageCorner":
                            // A CB always targets the carrier. Other defenders first risk a low
                            // roll (below 8), which queues an extra action. A quarterback carrier
                            // behind the line queues a shorter one. In any other case the defender
                            // targets the carrier.
                            bool rightSide = false;
                            if (defender.X > 90f)
                            {
                                rightSide = true;
                            }
                            if (rightSide)
                            {
                                if (defender.Position == Enums.Position.CB)
                                {
                                    defender.TargetPlayer = context.BallCarrier;
                                }
                                else if (AppUtilities.RandomNext(1, defender.Attributes.Intelligence) + awareness < 8)
                                {
                                    defender.Actions.Add(new Action(false, StringTable.esa(940231848), 0, 3, 10f, 0f));
                                }
                                else if (context.BallCarrier.Position == Enums.Position.QB && context.BallCarrier.Y < LineOfScrimmageY)
                                {
                                    defender.Actions.Add(new Action(false, StringTable.esa(940231848), 0, 2, 5f, 0f));
                                }
                                else
                                {
                                    defender.TargetPlayer = context.BallCarrier;
                                }
                            }
                            else
                            {
                                if (defender.Position == Enums.Position.CB)
                                {
                                    defender.TargetPlayer = context.BallCarrier;
                                }
                                else if (AppUtilities.RandomNext(1, defender.Attributes.Intelligence) + awareness < 8)
                                {
                                    defender.Actions.Add(new Action(false, StringTable.esa(940231848), 0, 3, 10f, 0f));
                                }
                                else if (context.BallCarrier.Position == Enums.Position.QB && context.BallCarrier.Y < LineOfScrimmageY)
                                {
                                    defender.Actions.Add(new Action(false, StringTable.esa(940231848), 0, 2, 5f, 0f));
                                }
                                else
                                {
                                    defender.TargetPlayer = context.BallCarrier;
                                }
                            }
                            break;
                        case "ShadowQB":
                            // On a roll below 8, an LB queues an action with a random Y offset
                            // between -3 and 3, and other defenders get one between -1 and 1. The
                            // break stops the LB from also receiving the narrower action.
                            // Otherwise the defender targets the carrier.
                            if (AppUtilities.RandomNext(1, defender.Attributes.Intelligence) + awareness < 8)
                            {
                                if (defender.Position == Enums.Position.LB)
                                {
                                    defender.Actions.Add(new Action(false, StringTable.esa(940231848), 0, 1, 0f, AppUtilities.RandomNext(-3, 3)));
                                    break;
                                }
                                defender.Actions.Add(new Action(false, StringTable.esa(940231848), 0, 1, 0f, AppUtilities.RandomNext(-1, 1)));
                            }
                            else
                            {
                                defender.TargetPlayer = context.BallCarrier;
                            }
                            break;
                        case "ShadowQB2":
                            // Same pattern with a threshold of 10. LBs get larger Y values (4, or
                            // 2 against a quarterback carrier behind the line) than other
                            // defenders, who get 1. Otherwise the defender targets the carrier.
                            if (AppUtilities.RandomNext(1, defender.Attributes.Intelligence) + awareness < 10)
                            {
                                if (defender.Position == Enums.Position.LB)
                                {
                                    defender.Actions.Add(new Action(false, StringTable.esa(940231848), 0, 2, 0f, 4f));
                                }
                                else
                                {
                                    defender.Actions.Add(new Action(false, StringTable.esa(940231848), 0, 2, 0f, 1f));
                                }
                            }
                            else if (context.BallCarrier.Position == Enums.Position.QB && context.BallCarrier.Y < LineOfScrimmageY)
                            {
                                if (defender.Position == Enums.Position.LB)
                                {
                                    defender.Actions.Add(new Action(false, StringTable.esa(940231848), 0, 2, 0f, 2f));
                                }
                                else
                                {
                                    defender.Actions.Add(new Action(false, StringTable.esa(940231848), 0, 2, 0f, 1f));
                                }
                            }
                            else
                            {
                                defender.TargetPlayer = context.BallCarrier;
                            }
                            break;
                        case "ZoneCoverage":
                            // A roll over 25 targets the carrier once he is past LineOfScrimmageY
                            // - 3, and OffensivePlayers[1] before that. A roll under 5 targets
                            // OffensivePlayers[0]. A roll of 5 to 25 keeps the current target.
                            int zoneRoll = AppUtilities.RandomNext(1, defender.Intelligence) + awareness;
                            if (zoneRoll > 25)
                            {
                                defender.TargetPlayer = context.BallCarrier.Y > LineOfScrimmageY - 3 ? context.BallCarrier : OffensivePlayers[1];
                            }
                            else if (zoneRoll < 5)
                            {
                                defender.TargetPlayer = OffensivePlayers[0];
                            }
                            // Whatever the roll gave, a carrier past the line overrides it, so
                            // every zone defender then targets the carrier.
                            if (context.BallCarrier.Y > LineOfScrimmageY)
                            {
                                defender.TargetPlayer = context.BallCarrier;
                            }
                            break;
                        case "QB All Out":
                            // This case changes no target. Its work happens after the switch,
                            // where the action is restored and holding actions may be dropped.
                            resumeAllOut = true;
                            break;
                        default:
                            defender.TargetPlayer = context.BallCarrier;
                            break;
                    }

                    if (resumeAllOut)
                    {
                        // previousAction was read before the LB and MatchActionSecond overrides above, so this
                        // undoes any change made to CurrentAction this frame for this defender.
                        defender.CurrentAction = previousAction;
                        if (AppUtilities.RandomNext(1, defender.Agility) > 20)
                        {
                            // With a roll above 20 on RandomNext(1, Agility), queued actions of this type
                            // are dropped so the defender stops holding.
                            defender.Actions.RemoveAll(MatchActionSecond);
                        }
                    }

                    // Every defender moves every frame after retargeting. The velocity-based
                    // continue below comes after this call, so it skips only coordinate recording.
                    ChasePlayer(defender, frame, offensivePlay);
                    if (game.HomeTeam.CallPlays || game.AwayTeam.CallPlays || !game.HomeTeam.CPURun || !game.AwayTeam.CPURun || LeagueContext.GameSettings.LeagueType == Enums.LeagueType.RoadToGlory || LeagueContext.GameSettings.LeagueType == Enums.LeagueType.Career || game.GameType == Enums.GameType.BowlGame)
                    {
                        if (!LeagueContext.GameSettings.DisablePlayDisplay)
                        {
                            if (frame != 1)
                            {
                                if (AppUtilities.ApproximatelyEqual(defender.Velocity.X, 0f) && AppUtilities.ApproximatelyEqual(defender.Velocity.Y, 0f))
                                {
                                    continue;
                                }
                            }
                            PlayerCoordinate coordinate = new PlayerCoordinate
                            {
                                PlayerID = defender.PlayerID,
                                HasBall = (defender.PlayerID == context.BallCarrier.PlayerID),
                                X = System.Convert.ToInt16(defender.X),
                                Y = System.Convert.ToInt16(defender.Y),
                                Frame = System.Convert.ToInt16(frame)
                            };
                            playData.DefensiveTeam.Add(coordinate);
                        }
                    }
                }

                // Tackles are tested only after every defender has moved this frame, in list
                // order.
                foreach (Player defender in DefensivePlayers)
                {
                    // Only the first defender that collides and passes TryTackle makes the tackle. The
                    // break also skips the block-release roll for every defender after it in the
                    // list.
                    if (context.BallCarrier.CollidesWith(defender) && TryTackle(game, defender, context.BallCarrier, offensivePlay, defensivePlay))
                    {
                        // When CheckForPenalty returns true the method exits here, before any tackle, fumble
                        // or rushing stats are recorded for this play.
                        if (CheckForPenalty(game, StringTable.esa(940231899), StringTable.esa(940307131), (int)((context.BallCarrier.Y - LineOfScrimmageY) / 3d), playData))
                        {
                            return;
                        }
                        // In overtime no tackle, tackle-for-loss or fumble stats are recorded,
                        // though the tackle itself still ends the play.
                        if (!OvertimeStarted)
                        {
                            defender.GameStats.Tackles = defender.GameStats.Tackles + 1;
                            if (context.BallCarrier.Y < LineOfScrimmageY)
                            {
                                defender.GameStats.TacklesForLoss = defender.GameStats.TacklesForLoss + 1;
                            }
                        }
                        tackled = true;
                        tackler = defender;
                        // A fumble is only checked after a successful tackle. Recovery is decided
                        // after the loop.
                        if (IsFumble(game, defender, context.BallCarrier, false))
                        {
                            playData.Fumble = true;
                            if (!OvertimeStarted)
                            {
                                defender.GameStats.ForcedFumbles = defender.GameStats.ForcedFumbles + 1;
                                context.BallCarrier.GameStats.Fumbles = context.BallCarrier.GameStats.Fumbles + 1;
                            }
                            fumbled = true;
                            RecordBallCarrierEvent(game, context.BallCarrier, playData);
                        }
                        break;
                    }
                    // A defender with Strength 70 sheds his block on rolls under 70. This applies
                    // to every defender when nobody tackles, and only to those before the tackler
                    // in the list when someone does.
                    if (AppUtilities.RandomNext(1, 100) < defender.Attributes.Strength)
                    {
                        defender.EngagedInBlock = false;
                    }
                }
            }
        }

        // Forward progress is capped at the goal line (300) and truncated toward zero. With the
        // line at 120, a carrier at 167 gains 15 yards, and one at 115 loses 1.
        int yards = (int)((Math.Min(300d, context.BallCarrier.Y) - LineOfScrimmageY) / 3d);
        if (yards == 0)
        {
            // A gain that rounds to 0 but ends in a score, or at or beyond GoalLineY, is credited
            // as 1 yard.
            if (touchdown || context.BallCarrier.Y >= GoalLineY)
            {
                yards = 1;
            }
        }
        // The zero-yard wording is used only for a gain of less than a yard past the line. A
        // carrier at or behind the line with 0 yards gets the yardage formats in the else branch.
        if (yards == 0 && context.BallCarrier.Y > LineOfScrimmageY)
        {
            if (outOfBounds)
            {
                AddPlayText(game, String.Format(StringTable.esa(940231883), context.BallCarrier.ShortName), true, playData, yards, false);
            }
            else if (!touchdown)
            {
                // The tackle texts reach tackler.ShortName. These branches run only when the play
                // ended neither out of bounds nor in a touchdown, which leaves a tackle as the
                // remaining way out of the loop.
                AddPlayText(game, String.Format(StringTable.esa(940231919), context.BallCarrier.ShortName, tackler.ShortName), true, playData, yards, false);
            }
            else
            {
                AddPlayText(game, String.Format(StringTable.esa(940231883), context.BallCarrier.FullName), true, playData, yards, false);
            }
        }
        else
        {
            if (outOfBounds)
            {
                AddPlayText(game, String.Format(StringTable.esa(940231714), context.BallCarrier.ShortName, yards), true, playData, yards, false);
            }
            else if (!touchdown)
            {
                AddPlayText(game, String.Format(StringTable.esa(940231773), context.BallCarrier.ShortName, yards, tackler.ShortName), true, playData, yards, false);
            }
            else
            {
                AddPlayText(game, String.Format(StringTable.esa(940231714), context.BallCarrier.FullName, yards), true, playData, yards, false);
            }
        }

        // After a touchdown the line is placed at the goal, and AdvanceBall is not called.
        if (touchdown)
        {
            // Setting the line to 300 also makes the yards adjustment passed to RecordPlayResult
            // equal to zero.
            LineOfScrimmageY = 300;
        }
        else
        {
            AdvanceBall(yards);
        }

        if (!LeagueContext.GameSettings.DisablePlayDisplay)
        {
            // Runs of 50 or more yards become highlights, except in the three listed game types
            // and when play display is off.
            if (yards >= 50 && game.GameType != Enums.GameType.PBP && game.GameType != Enums.GameType.Exhibition && game.GameType != Enums.GameType.SeniorBowl)
            {
                LeagueContext.GameSettings.GameHighlights.Add(playData);
            }
        }

        if (!OvertimeStarted)
        {
            // Rushing stats go to whoever holds the ball at the end, which after a pitch is
            // OffensivePlayers[1].
            context.BallCarrier.GameStats.RushingAttempts = context.BallCarrier.GameStats.RushingAttempts + 1;
            context.BallCarrier.GameStats.RushingYards = context.BallCarrier.GameStats.RushingYards + yards;
            // The thresholds are strict, so a 40-yard run counts toward Rush20 but not Rush40.
            if (yards > 20)
            {
                context.BallCarrier.GameStats.Rush20 = context.BallCarrier.GameStats.Rush20 + 1;
            }
            if (yards > 40)
            {
                context.BallCarrier.GameStats.Rush40 = context.BallCarrier.GameStats.Rush40 + 1;
            }
            // Negative runs never replace LongestRun when it already holds a gain.
            if (yards > context.BallCarrier.GameStats.LongestRun)
            {
                context.BallCarrier.GameStats.LongestRun = yards;
            }
        }

        if (!touchdown && fumbled)
        {
            // Players from both squads are pooled, so either side can recover.
            IEnumerable<Player> pos = OffensivePlayers.Concat(DefensivePlayers);
            List<Player> candidates = pos.Where(context.IsFumbleRecoverer).ToList();
            // The recoverer may come from either side, chosen from the players that pass IsFumbleRecoverer.
            Player recoverer = candidates[AppUtilities.RandomNext(0, candidates.Count - 1)];
            if (!OvertimeStarted)
            {
                recoverer.GameStats.RecoveredFumbles = recoverer.GameStats.RecoveredFumbles + 1;
            }
            playData.Fumble = true;
            if (!LeagueContext.GameSettings.DisablePlayDisplay)
            {
                FumbleContext fumble = new FumbleContext();
                fumble.Context = context;
                // The null-coalescing fallback gives 0 when Max over a nullable selector returns
                // null.
                fumble.MaxDefensiveFrame = playData.DefensiveTeam.Max(GetFrame) ?? 0;
                fumble.MaxOffensiveFrame = playData.OffensiveTeam.Max(GetFrame) ?? 0;
                // Coordinates picked by the fumble context's predicates have their HasBall flag
                // rewritten, so only the recoverer is shown holding the ball in those frames.
                foreach (PlayerCoordinate coordinate in playData.DefensiveTeam.Where(fumble.IsAfterDefensiveFrame))
                {
                    coordinate.HasBall = (coordinate.PlayerID == recoverer.PlayerID);
                }
                foreach (PlayerCoordinate coordinate in playData.OffensiveTeam.Where(fumble.IsAfterOffensiveFrame))
                {
                    coordinate.HasBall = (coordinate.PlayerID == recoverer.PlayerID);
                }
            }
            // If the offense recovers, play continues to FinishPlay and RecordPlayResult. If the defense recovers,
            // FumblesLost and ChangePossession apply, HandleTurnover runs, and the method returns before FinishPlay and RecordPlayResult.
            if (OffensivePlayers.Contains(recoverer))
            {
                // Offensive recoveries add only a note. Possession stays with the offense and the
                // play finishes normally below.
                AddPlayNote(game, String.Format(StringTable.esa(940231791), context.BallCarrier.ShortName, recoverer.ShortName), playData);
            }
            else
            {
                if (!OvertimeStarted)
                {
                    context.BallCarrier.GameStats.FumblesLost = context.BallCarrier.GameStats.FumblesLost + 1;
                    ChangePossession(game);
                }
                // HandleTurnover runs even in overtime, where FumblesLost and ChangePossession are
                // skipped.
                HandleTurnover(game, recoverer, StringTable.esa(940231607), playData);
                return;
            }
        }

        FinishPlay(game, playData);
        // The last argument adds 300 minus the updated line of scrimmage to the yards. After a
        // touchdown that is 0. With 15 yards and the line at 255 after AdvanceBall, it passes 60.
        RecordPlayResult(game, offensivePlay.Type, context.BallCarrier, yards - (LineOfScrimmageY - 300), tackler, playData);
    }
}
