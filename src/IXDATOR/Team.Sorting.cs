/*
 * Sorts lists of players and teams for display without reordering the input lists; each method
 * builds and returns a new List. GetPlayersSortedList turns a text sort key into a LINQ ordering,
 * with a trailing "Desc" or "Descending" selecting the descending variant, and breaks ties on
 * player names. GetOrderedTeamListByRanking orders teams by TeamRank.
 * GetOrderedTeamListByStandings groups teams by conference wins, from most to fewest, and orders
 * each tied group with further tiebreakers.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace IXDATOR
{
    public partial class Team
    {
        public static List<Player> GetPlayersSortedList(string SortBy, List<Player> ListToSearch)
        {
            // Turns a short suffix into the long form, so "PYDesc" becomes "PYDescending", and the
            // check below then strips it back to the base key "PY".
            if (SortBy.EndsWith("Desc")) { SortBy += "ending"; }  //stupid as this may be, it's the only way to make this work without a gigantically ugly switch statement with a million different variations on PlayerName/Position/ and ThenByDescendings
            List<Player> PlayerList = null;

            #region Descending sort results
            // Keys that already end in "Descending" reach this branch directly, without the append
            // above.
            if (SortBy.EndsWith("Descending"))
            {
                // Replace removes every "Descending" in the key, so only the remaining base key
                // has to match one of the cases.
                switch (SortBy.Replace("Descending", string.Empty))
                {
                    case "Name":
                        // Name sorts on FullName alone, with no name tiebreakers after it.
                        PlayerList = ListToSearch.OrderByDescending(a => a.FullName).ToList();
                        break;
                    case "Position":
                        // In the descending Position sort, ties fall back to FirstName then
                        // LastName, while the ascending Position sort below uses LastName then
                        // FirstName.
                        PlayerList = ListToSearch.OrderByDescending(a => a.Position).ThenBy(a => a.FirstName).ThenBy(a => a.LastName).ToList();
                        break;
                    case "Player Value":
                        PlayerList = ListToSearch.OrderByDescending(a => a.PlayerValue).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Player Recruit Value":
                        // RecruitPlayerValue is called once per player, with that player's own
                        // TeamID as the argument.
                        PlayerList = ListToSearch.OrderByDescending(a => a.RecruitPlayerValue(a.TeamID)).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "PA":
                        // "PA" reads GameStats, the per-game figures, while "Att" on the next case
                        // reads SeasonStats for the same passing attempts statistic.
                        PlayerList = ListToSearch.OrderByDescending(a => a.GameStats.PassingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Att":
                        PlayerList = ListToSearch.OrderByDescending(a => a.SeasonStats.PassingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "FG Attempted":
                        PlayerList = ListToSearch.OrderByDescending(a => a.GameStats.FGAttempted).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Game Tackles":
                        PlayerList = ListToSearch.OrderByDescending(a => a.GameStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "PY":
                        PlayerList = ListToSearch.OrderByDescending(a => a.SeasonStats.PassingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "RY":
                        PlayerList = ListToSearch.OrderByDescending(a => a.SeasonStats.RushingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "REC":
                        PlayerList = ListToSearch.OrderByDescending(a => a.SeasonStats.Catches).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Tackles":
                        PlayerList = ListToSearch.OrderByDescending(a => a.SeasonStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Safeties":
                        PlayerList = ListToSearch.OrderByDescending(a => a.SeasonStats.Safeties).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Sacks":
                        PlayerList = ListToSearch.OrderByDescending(a => a.SeasonStats.Sacks).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "INTs":
                        PlayerList = ListToSearch.OrderByDescending(a => a.SeasonStats.Interceptions).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    default:
                        // An unmatched base key throws, and the message shows the key with its
                        // "Descending" ending, as rewritten above.
                        throw new Exception("Couldn't sort by this value: " + SortBy);
                }
            }
            #endregion
            #region Ascending sort results
            else if (SortBy != null)
                switch (SortBy)
                {
                    // Keys without a descending suffix are matched exactly here, so they are
                    // case-sensitive and the spaces must match.
                    case "Name":
                        PlayerList = ListToSearch.OrderBy(a => a.FullName).ToList();
                        break;
                    case "Position":
                        PlayerList = ListToSearch.OrderBy(a => a.Position).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Player Value":
                        // Ascending Player Value breaks ties by FirstName then LastName, the
                        // reverse of the descending Player Value sort.
                        PlayerList = ListToSearch.OrderBy(a => a.PlayerValue).ThenBy(a => a.FirstName).ThenBy(a => a.LastName).ToList();
                        break;
                    case "Player Recruit Value":
                        PlayerList = ListToSearch.OrderBy(a => a.RecruitPlayerValue(a.TeamID)).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "PA":
                        PlayerList = ListToSearch.OrderBy(a => a.GameStats.PassingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Att":
                        PlayerList = ListToSearch.OrderBy(a => a.SeasonStats.PassingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "FG Attempted":
                        PlayerList = ListToSearch.OrderBy(a => a.GameStats.FGAttempted).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Game Tackles":
                        PlayerList = ListToSearch.OrderBy(a => a.GameStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "PY":
                        PlayerList = ListToSearch.OrderBy(a => a.SeasonStats.PassingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "RY":
                        PlayerList = ListToSearch.OrderBy(a => a.SeasonStats.RushingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "REC":
                        PlayerList = ListToSearch.OrderBy(a => a.SeasonStats.Catches).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Tackles":
                        PlayerList = ListToSearch.OrderBy(a => a.SeasonStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Safeties":
                        PlayerList = ListToSearch.OrderBy(a => a.SeasonStats.Safeties).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "Sacks":
                        PlayerList = ListToSearch.OrderBy(a => a.SeasonStats.Sacks).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    case "INTs":
                        PlayerList = ListToSearch.OrderBy(a => a.SeasonStats.Interceptions).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                        break;
                    default:
                        // An unknown ascending key throws instead of returning an unsorted list.
                        throw new Exception("Couldn't sort by this value: " + SortBy);
                }
            #endregion

            // Each case either assigns PlayerList or throws, so the value returned here is a newly
            // built list, not ListToSearch reordered in place.
            return PlayerList;
        }

        public static List<Team> GetOrderedTeamListByRanking(List<Team> Teams)
        {
            // Ascending order places rank 1 first; teams with equal TeamRank keep their input
            // order because LINQ OrderBy is a stable sort.
            return Teams.OrderBy(a => a.TeamRank).ToList();
        }

        public static List<Team> GetOrderedTeamListByStandings(List<Team> Teams) 
        {
            // ToList copies only the references, so the Team objects are shared with the caller's
            // list.
            List<Team> lt = Teams.ToList();  //makes a copy of this list, so we don't mess up sorting elsewhere
            List<Team> NewOrderList = new List<Team>();  //this is where we're going to store the newly re-ranked teams

            // This ordered query is lazy, so it sorts lt again each time the loop below reads it.
            var NewSortOrder1 = lt.OrderByDescending(a => a.ConferenceWins);
            while (NewOrderList.Count != lt.Count)
            {
                var SortedTeamIDs = NewOrderList.Select(a => a.teamid);
                // For example, with conference wins 5, 5 and 3, the first pass picks 5 and places
                // both 5-win teams together, then the second pass skips those IDs and picks 3.
                var LowestWinRecord = NewSortOrder1.First(a => !SortedTeamIDs.Contains(a.teamid)).ConferenceWins;  //looking for the team with the most conference wins at this round of sorting, but then excluding teams we've already sorted
                var TiedList = new List<Team>();
                // Every team with this win count is added in the same pass, so none of them can
                // already be in NewOrderList and no team is added twice.
                TiedList.AddRange(NewSortOrder1.Where(a => a.ConferenceWins == LowestWinRecord));

                if (TiedList.Count == 1)  //if there's only one team with X number of wins then it's the next one in the standings, so just add it to the list
                    NewOrderList.AddRange(TiedList);
                else if (TiedList.Count >= 2)  //otherwise, we need to break the tie
                    NewOrderList.AddRange(TiedList.OrderByDescending(a => a.Wins).ThenByDescending(a => a.SRSRating).ThenByDescending(a => a.SOSRating).ThenBy(a => a.TotalWins).ThenByDescending(a => Guid.NewGuid().ToString()));                  
            }            
            // The result goes from the most conference wins to the fewest, with each tied group
            // ordered as above.
            return NewOrderList;
        }

        /// <summary>
        /// Reads and writes the teamid field, which the standings method above compares directly.
        /// </summary>
        public int TeamID
        {
            get { return teamid; }
            set { teamid = value; }
        }
    }
}
