/*
 * Plays one whole game from setup to final stats, blocking the caller until it ends. It prepares
 * the game, then runs four 900-second quarters and, if the score is tied, overtime periods in the
 * league's format. Each snap picks both plays (from a human via the game form, or automatically),
 * calls BeforeSnap and sends the play to a resolver by its Type. The clock, quarter and overtime
 * flags are static fields of PlayResolver shared with the methods it calls. RunGame never lowers
 * ClockSecondsRemaining itself, so a period ends only through the clock changes those methods
 * make.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IXDATOR;
using Enums = IXDATOR.Enums;

public static partial class PlayResolver
{
    public static void RunGame(Game game)
    {
        // With no game settings the method returns before any setup and leaves the game form open;
        // the failed-preparation path below closes it instead.
        if (LeagueContext.GameSettings == null)
        {
            return;
        }

        // PrepareGame must succeed before any quarter starts; on failure the form is closed and
        // nothing is played or recorded.
        if (!PrepareGame(game))
        {
            LeagueContext.GameForm.Close();
            return;
        }

        for (int quarter = 1; quarter <= 4; quarter++)
        {
            // Each quarter starts with 900 seconds on both the remaining and the full clock, and
            // asks for a clock reset so the display restarts from that value.
            ClockSecondsRemaining = 900;
            FullClockSeconds = 900;
            ClockResetRequested = true;
            CurrentQuarter = quarter;
            // An empty PlayData entry is appended so the quarter heading has a row of its own in
            // the play log, added before any snap of the quarter.
            PlayData quarterStart = new PlayData {};
            game.GamePlayData.Add(quarterStart);
            Play offensivePlay = default;
            Play defensivePlay = default;
            // Quarters outside 1 to 4 get no heading, but the loop bounds keep the value in that
            // range.
            switch (CurrentQuarter)
            {
                case 1:
                    AddPlayText(game, "1st Quarter", true, quarterStart, 0, false);
                    break;
                case 2:
                    AddPlayText(game, "2nd Quarter", true, quarterStart, 0, false);
                    break;
                case 3:
                    AddPlayText(game, "3rd Quarter", true, quarterStart, 0, false);
                    break;
                case 4:
                    AddPlayText(game, "4th Quarter", true, quarterStart, 0, false);
                    break;
            }

            // The opening quarter restores energy, assigns possession from the coin toss and sets
            // up the opening kickoff.
            if (quarter == 1)
            {
                foreach (Player player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                {
                    // Energy becomes 100 minus the injury severity, so a severity of 20 gives 80
                    // and a healthy player gets 100; the Min only caps the value when the severity
                    // is negative.
                    player.Energy = Math.Min(100, 100 - player.InjurySeverity);
                }

                // Home winning and choosing Kick or Defer both put the home team on offense for
                // the opening kickoff set up below, and Home Receive puts the away team there; the
                // Away cases mirror these. Only one of the six tests can match, and an unmatched
                // pair leaves whatever teams were already set.
                if (CoinTossWinner == Enums.PossessionSide.Home && CoinTossChoice == Enums.CoinTossChoice.Kick)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinTossWinner == Enums.PossessionSide.Home && CoinTossChoice == Enums.CoinTossChoice.Defer)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinTossWinner == Enums.PossessionSide.Home && CoinTossChoice == Enums.CoinTossChoice.Receive)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinTossWinner == Enums.PossessionSide.Away && CoinTossChoice == Enums.CoinTossChoice.Kick)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinTossWinner == Enums.PossessionSide.Away && CoinTossChoice == Enums.CoinTossChoice.Defer)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinTossWinner == Enums.PossessionSide.Away && CoinTossChoice == Enums.CoinTossChoice.Receive)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                // SetupKickoff runs only after the offensive and defensive teams are assigned,
                // since it uses that assignment.
                SetupKickoff(game);
            }

            // The third quarter repeats the energy restore and then sets the second-half
            // possession from the same toss result.
            if (quarter == 3)
            {
                foreach (Player player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                {
                    player.Energy = Math.Min(100, 100 - player.InjurySeverity);
                }

                // For every choice, the second half swaps the first-half kicking side.
                if (CoinTossWinner == Enums.PossessionSide.Home && CoinTossChoice == Enums.CoinTossChoice.Kick)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinTossWinner == Enums.PossessionSide.Home && CoinTossChoice == Enums.CoinTossChoice.Receive)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinTossWinner == Enums.PossessionSide.Home && CoinTossChoice == Enums.CoinTossChoice.Defer)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinTossWinner == Enums.PossessionSide.Away && CoinTossChoice == Enums.CoinTossChoice.Kick)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                if (CoinTossWinner == Enums.PossessionSide.Away && CoinTossChoice == Enums.CoinTossChoice.Receive)
                {
                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                }

                if (CoinTossWinner == Enums.PossessionSide.Away && CoinTossChoice == Enums.CoinTossChoice.Defer)
                {
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                }

                // Each team gets three timeouts back at the half, whatever it had left.
                game.HomeTimeOuts = 3;
                game.AwayTimeOuts = 3;
                SetupKickoff(game);
            }

            // The quarter goes on snap by snap until the shared clock reaches zero, so a play that
            // does not consume time leaves the loop on the same quarter.
            while (ClockSecondsRemaining > 0)
            {
                // SelectPlay proposes a play for both sides on every snap, even for human-called
                // teams; the offensive proposal supplies the formation shown to the human callers
                // and stays in use if no selection is made.
                offensivePlay = SelectPlay(game, StringTable.esa(940297142));
                defensivePlay = SelectPlay(game, StringTable.esa(940297092));
                if (game.OffensiveTeam.CallPlays)
                {
                    // For a human offense the play-calling screen is shown and the loop spins
                    // until a play is selected or the team stops calling its own plays.
                    LeagueContext.GameForm.ShowPlayCalling(game.OffensiveTeam, "Offense", offensivePlay.Formation);
                    while (LeagueContext.GameForm.GetSelectedPlay() == null && game.OffensiveTeam.CallPlays)
                    {
                        // DoEvents pumps the Windows Forms message queue so the form can take the
                        // user's click while this method keeps the thread.
                        Application.DoEvents();
                    }

                    // If the wait ended because CallPlays turned false, no selection exists and
                    // the SelectPlay result is kept.
                    if (LeagueContext.GameForm.GetSelectedPlay() != null)
                    {
                        offensivePlay = LeagueContext.GameForm.GetSelectedPlay();
                        // Only a human-called offensive play is stored in CalledOffensivePlay;
                        // defensive selections are not recorded there.
                        LeagueContext.CalledOffensivePlay = offensivePlay;
                    }
                }
                else
                {
                    // For a computer-controlled offense AutoCallPlay is called with the same side
                    // key used for SelectPlay above; the play sent to the resolver below is still
                    // the one SelectPlay returned.
                    AutoCallPlay(game, StringTable.esa(940297142));
                }

                if (game.DefensiveTeam.CallPlays)
                {
                    // The defensive caller is shown the offense's formation, so the defense is
                    // chosen with the offensive alignment known.
                    LeagueContext.GameForm.ShowPlayCalling(game.DefensiveTeam, "Defense", offensivePlay.Formation);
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

                // BeforeSnap runs once per snap, after both plays are fixed and before any
                // resolver.
                BeforeSnap(game);
                // The play's Type string, compared with StringTable values, chooses the resolver;
                // the first two cases then apply the last PlayData in the log, so their resolvers
                // must append the entry for this snap.
                switch (offensivePlay.Type)
                {
                    case var t when t == StringTable.esa(940307084):
                        ResolvePlay(game, offensivePlay, defensivePlay);
                        ApplyPlayResult(game, game.GamePlayData.Last());
                        break;
                    case var t when t == StringTable.esa(940307131):
                        ResolveRunPlay(game, offensivePlay, defensivePlay);
                        ApplyPlayResult(game, game.GamePlayData.Last());
                        break;
                    // The last two cases resolve through ResolveKickoff or ResolvePunt, skip
                    // ApplyPlayResult and request a clock reset instead.
                    case var t when t == StringTable.esa(940257731):
                        ResolveKickoff(game);
                        ClockResetRequested = true;
                        break;
                    case var t when t == StringTable.esa(940257704):
                        ResolvePunt(game);
                        ClockResetRequested = true;
                        break;
                }
            }
        }

        // A tie after four quarters is settled by the overtime format in the game settings; a
        // format other than the two handled here leaves the tie in place for the check below.
        if (game.HomeScore == game.AwayScore)
        {
            if (LeagueContext.GameSettings.LeagueOvertimeFormat == Enums.OvertimeFormat.SuddenDeath)
            {
                // Sudden death repeats 900-second overtime periods, each opened with a fresh
                // kickoff, until the scores differ; scores carry over between periods.
                while (game.HomeScore == game.AwayScore)
                {
                    ClockSecondsRemaining = 900;
                    FullClockSeconds = 900;
                    ClockResetRequested = true;
                    // Quarter 5 marks every overtime period, and each period is headed "OT1" in
                    // the play log.
                    CurrentQuarter = 5;
                    game.Overtime = true;
                    {
                        PlayData overtimeStart = new PlayData {};
                        game.GamePlayData.Add(overtimeStart);
                        AddPlayText(game, "OT1", true, overtimeStart, 0, false);
                    }

                    SetupKickoff(game);
                    // Unlike regulation, the snap loop also stops as soon as the scores differ, so
                    // the first score in sudden death ends the game mid-period.
                    while (ClockSecondsRemaining > 0 && game.HomeScore == game.AwayScore)
                    {
                        Play offensivePlay = default;
                        Play defensivePlay = default;
                        // Each overtime snap is called and resolved the same way as a regulation
                        // snap.
                        offensivePlay = SelectPlay(game, StringTable.esa(940297142));
                        defensivePlay = SelectPlay(game, StringTable.esa(940297092));
                        if (game.OffensiveTeam.CallPlays)
                        {
                            LeagueContext.GameForm.ShowPlayCalling(game.OffensiveTeam, "Offense", offensivePlay.Formation);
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
                            LeagueContext.GameForm.ShowPlayCalling(game.DefensiveTeam, "Defense", offensivePlay.Formation);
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
                        switch (offensivePlay.Type)
                        {
                            case var t when t == StringTable.esa(940307084):
                                ResolvePlay(game, offensivePlay, defensivePlay);
                                ApplyPlayResult(game, game.GamePlayData.Last());
                                break;
                            case var t when t == StringTable.esa(940307131):
                                ResolveRunPlay(game, offensivePlay, defensivePlay);
                                ApplyPlayResult(game, game.GamePlayData.Last());
                                break;
                            case var t when t == StringTable.esa(940257731):
                                ResolveKickoff(game);
                                ClockResetRequested = true;
                                break;
                            case var t when t == StringTable.esa(940257704):
                                ResolvePunt(game);
                                ClockResetRequested = true;
                                break;
                        }
                    }
                }
            }

            // The enhanced format tracks possessions through the static overtime flags, repeating
            // periods until OvertimeDecided becomes true.
            if (LeagueContext.GameSettings.LeagueOvertimeFormat == Enums.OvertimeFormat.Enhanced)
            {
                OvertimeDecided = false;
                while (!OvertimeDecided)
                {
                    // Every new period starts a fresh possession cycle: the first possession is
                    // pending, the opponent has not had the ball, and OvertimeRound restarts at 1.
                    OvertimeFirstPossession = true;
                    OvertimeOpponentHadBall = false;
                    OvertimeRound = 1;
                    ClockSecondsRemaining = 900;
                    FullClockSeconds = 900;
                    ClockResetRequested = true;
                    CurrentQuarter = 5;
                    game.Overtime = true;
                    {
                        PlayData overtimeStart = new PlayData {};
                        game.GamePlayData.Add(overtimeStart);
                        AddPlayText(game, "OT1", true, overtimeStart, 0, false);
                    }

                    // SetupOvertimePossession chooses the team that starts on offense, and its
                    // TeamID is captured next as the team that starts each possession cycle.
                    SetupOvertimePossession(game);
                    OvertimeDecided = false;
                    OvertimeStartingTeamId = game.OffensiveTeam.TeamID;
                    // These checks run only before a snap, so a score does not end the period
                    // until the next snap is about to start, and a period whose clock runs out
                    // undecided starts a new "OT1" period with the same scores.
                    while (ClockSecondsRemaining > 0 && !OvertimeDecided)
                    {
                        // The game is decided when the starting team is about to snap again after
                        // the opponent has had the ball and the scores differ. For example, the
                        // starting team kicks a field goal, the opponent then fails to score, and
                        // the check at the starting team's next snap sees 3-0 and ends overtime.
                        if (game.OffensiveTeam.TeamID == OvertimeStartingTeamId && OvertimeOpponentHadBall && !OvertimeFirstPossession && Math.Abs(game.HomeScore - game.AwayScore) > 0)
                        {
                            OvertimeDecided = true;
                            break;
                        }

                        // If both teams have had the ball and the score is level when the starting
                        // team is back on offense, the flags reset and a new cycle begins; for
                        // example, field goals on both sides leave 3-3 and play continues.
                        if (game.OffensiveTeam.TeamID == OvertimeStartingTeamId && OvertimeOpponentHadBall && !OvertimeFirstPossession && Math.Abs(game.HomeScore - game.AwayScore) == 0)
                        {
                            OvertimeFirstPossession = true;
                            OvertimeOpponentHadBall = false;
                        }

                        // The opponent's first snap closes the starting team's first possession
                        // and records that the opponent has had the ball, which the two checks
                        // above depend on.
                        if (game.OffensiveTeam.TeamID != OvertimeStartingTeamId && OvertimeFirstPossession)
                        {
                            OvertimeFirstPossession = false;
                            OvertimeOpponentHadBall = true;
                        }

                        Play offensivePlay = default;
                        Play defensivePlay = default;
                        offensivePlay = SelectPlay(game, StringTable.esa(940297142));
                        defensivePlay = SelectPlay(game, StringTable.esa(940297092));
                        if (game.OffensiveTeam.CallPlays)
                        {
                            LeagueContext.GameForm.ShowPlayCalling(game.OffensiveTeam, "Offense", offensivePlay.Formation);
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
                            LeagueContext.GameForm.ShowPlayCalling(game.DefensiveTeam, "Defense", offensivePlay.Formation);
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
                        switch (offensivePlay.Type)
                        {
                            case var t when t == StringTable.esa(940307084):
                                ResolvePlay(game, offensivePlay, defensivePlay);
                                ApplyPlayResult(game, game.GamePlayData.Last());
                                break;
                            case var t when t == StringTable.esa(940307131):
                                ResolveRunPlay(game, offensivePlay, defensivePlay);
                                ApplyPlayResult(game, game.GamePlayData.Last());
                                break;
                            case var t when t == StringTable.esa(940257731):
                                ResolveKickoff(game);
                                ClockResetRequested = true;
                                break;
                            case var t when t == StringTable.esa(940257704):
                                ResolvePunt(game);
                                ClockResetRequested = true;
                                break;
                        }
                    }
                }
            }
        }

        // Every path that reaches this point must leave a winner; a remaining tie throws, and the
        // stats update and form closing below do not run.
        if (game.HomeScore == game.AwayScore)
        {
            throw new Exception("OT Points can't be tied");
        }

        // Stats are updated from the finished game before the form is closed, which ends the
        // display of this game.
        UpdateGameStats(game);
        LeagueContext.GameForm.Close();
    }
}
