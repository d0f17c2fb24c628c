/*
 * Provides one-argument predicates and a sort key for filtering and ordering the form's players,
 * teams, offers and rating evaluations. Several compare against currentPlayer, so they need it
 * assigned first. TeamContext binds a team to the form so one predicate can test both player and
 * team.
 */
using System;

using IXDATOR;
using IXDATOR.Enums;
using IXDATOR.Libraries;

public sealed partial class PlayerCardForm : BaseForm
{
    /// <summary>
    /// Starts null, so IsCurrentTarget, IsPlayerId and MatchesPlayerAndTeam throw until it is
    /// assigned.
    /// </summary>
    private Player currentPlayer = null;

    private static int GetSequence(PlayerAttributes attributes)
    {
        return attributes.Sequence;
    }

    private static bool IsTeamLoggedIn(Team team)
    {
        return team.LoggedIn;
    }

    private bool IsCurrentTarget(TargetPlayer target)
    {
        return target.PlayerID == currentPlayer.PlayerID;
    }

    private static bool IsActivelyRecruiting(SchoolOffer offer)
    {
        return offer.ActiveRecruiting;
    }

    private static bool IsAgilityRating(AttributeEval eval)
    {
        return eval.Attribute == PlayerRating.Agility;
    }

    private static bool IsArmRating(AttributeEval eval)
    {
        return eval.Attribute == PlayerRating.Arm;
    }

    private static bool IsKickDistanceRating(AttributeEval eval)
    {
        return eval.Attribute == PlayerRating.KickDistance;
    }

    private static bool IsPassBlockingRating(AttributeEval eval)
    {
        return eval.Attribute == PlayerRating.PassBlocking;
    }

    private static bool IsSpeedRating(AttributeEval eval)
    {
        return eval.Attribute == PlayerRating.Speed;
    }

    private bool IsPlayerId(int playerId)
    {
        return playerId.Equals(currentPlayer.PlayerID);
    }

    /// <summary>
    /// Both fields must be set before MatchesPlayerAndTeam runs.
    /// </summary>
    private sealed class TeamContext
    {
        public Team TargetTeam;
        public PlayerCardForm Owner;

        public TeamContext()
        {
        }

        public bool MatchesPlayerAndTeam(SchoolOffer offer)
        {
            // An offer for the current player from another team fails.
            return offer.PlayerID == Owner.currentPlayer.PlayerID && offer.TeamID == TargetTeam.TeamID;
        }
    }

    private sealed class CounterState
    {
        /// <summary>
        /// Wrapping the int in a class lets holders of the same instance share one changing count.
        /// </summary>
        public int Value;
    }
}
