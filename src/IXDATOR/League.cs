/*
 * Builds ranked lists of one conference's active players. GetPlayersSortedList filters
 * AllActivePlayers to the given conference and normalises the sort key. It then picks one of two
 * switch tables: keys ending in the Season suffix use the first table, and other keys use the
 * second, which has a few variants of its own. Most cases rank descending on one stat and break
 * ties by last name, then first name. Unknown keys, and any exception inside the sorting block,
 * yield an empty list instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ProtoBuf;

namespace IXDATOR
{
    public partial class League
    {
        #region Sorted/Sized Lists
        /// <summary>
        /// Returns a new list on each call, and gives an empty list rather than null when there is
        /// no data, no player in the conference, or an unknown key. SortBy and conf must be
        /// non-null: both are dereferenced before the try block, so a null there throws to the
        /// caller.
        /// </summary>
        public List<Player> GetPlayersSortedList(string SortBy, bool Qualified, Conference conf)
        {
            // AllActivePlayers may not be loaded yet, so that case is treated as having no
            // players.
            if (AllActivePlayers == null)
                return new List<Player>();

            // Matches on the conference name string rather than on object identity. ToList
            // materialises the filter, so the Max call and the sorts below all work on the same
            // list.
            var players = AllActivePlayers.Where(x => x.CollegeConference == conf.Name).ToList();

            // Besides giving the empty result, this guard keeps players.Max below from throwing,
            // because Max on an empty sequence throws InvalidOperationException.
            if (players.Count == 0)
                return new List<Player>();

            // Keys ending in the Average suffix are routed to the season table. For example,
            // "XAverage" becomes "XAverageSeason", and stripping Season later gives back
            // "XAverage" as the case label.
            if (SortBy.EndsWith(IXDATOR.Enums.StatType.Average.ToString()))
                SortBy += IXDATOR.Enums.StatType.Season.ToString();
            // Stays empty if the switch throws, and that empty list is what the caller gets for an
            // unrecognised key.
            var tlist = new List<Player>();
            try
            {
                // Holds the filter for the default case and is assigned only inside those
                // branches.
                Func<Player, bool> f;
                // The minimum passing attempts a player needs to count as qualified. It stays 0
                // when no threshold applies, and then every player passes.
                int q = 0;
                // Replace removes every occurrence of the Season text, not only the suffix, so the
                // comparison is made on the bare key.
                if ((Qualified) && (SortBy.Replace(IXDATOR.Enums.StatType.Season.ToString(), string.Empty) == IXDATOR.Enums.StatisticText.StatDatumText[Enums.StatisticDatum.RushingYardsPG]))
                {
                    int maxAttempts = players.Max(a => a.SeasonStats.PassingAttempts);
                    // The threshold is 65 percent of the conference leader's attempts, truncated
                    // by the int cast. A leader with 203 attempts gives 131.95, so q is 131.
                    q = (int)(0.65 * maxAttempts);
                }
                // Season-suffixed keys use this table, and several labels rank on different stats
                // here than in the table below.
                if (SortBy.EndsWith(IXDATOR.Enums.StatType.Season.ToString()))
                {
                    switch (SortBy.Replace(IXDATOR.Enums.StatType.Season.ToString(), string.Empty))
                    {
                        case "LastName":
                            // Unlike the other table, last names are ordered descending here, from
                            // Z to A.
                            tlist = players.OrderByDescending(a => a.LastName.ToString()).ToList();
                            break;

                        case "Position":
                            tlist = players.OrderByDescending(a => a.Position).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Rating":
                            tlist = players.OrderByDescending(a => a.PlayerValue).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Year":
                            tlist = players.OrderByDescending(a => (int)a.Class).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Pause":
                            // Pause, Length, Athl and Otbl rank on GameStats in both tables, while
                            // the remaining stat keys rank on SeasonStats.
                            tlist = players.OrderByDescending(a => a.GameStats.PassingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Length":
                            tlist = players.OrderByDescending(a => a.GameStats.RushingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Athl":
                            tlist = players.OrderByDescending(a => a.GameStats.Catches).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Otbl":
                            tlist = players.OrderByDescending(a => a.GameStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "GdSec":
                            tlist = players.OrderByDescending(a => a.SeasonStats.PassingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Recog":
                            tlist = players.OrderByDescending(a => a.SeasonStats.RushingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Pspd":
                            tlist = players.OrderByDescending(a => a.SeasonStats.ReceivingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Bspd":
                            // Bspd and Tackle both rank on SeasonStats.Tackles in both tables, so
                            // the two keys produce identical orderings.
                            tlist = players.OrderByDescending(a => a.SeasonStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Tackle":
                            tlist = players.OrderByDescending(a => a.SeasonStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Back":
                            // Ties here break on LastName, then FullName, instead of FirstName.
                            tlist = players.OrderByDescending(a => a.SeasonStats.Safeties).ThenBy(a => a.LastName).ThenBy(a => a.FullName).ToList();
                            break;

                        case "Catch":
                            tlist = players.OrderByDescending(a => a.SeasonStats.Interceptions).ThenBy(a => a.LastName).ThenBy(a => a.FullName).ToList();
                            break;

                        case "Carry":
                            tlist = players.OrderByDescending(a => a.SeasonStats.PassingCompletions).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Block":
                            // Keeps only players whose Apy is not below 9,000,000 before ranking
                            // on PointsFor. The other table filters by position instead.
                            tlist = players.Where(a => (!(a.Apy < 9000000)))
                                .OrderByDescending(a => a.SeasonStats.PointsFor)
                                .ThenBy(a => a.LastName).ThenBy(a => a.FullName).ToList();
                            break;

                        default:
                            // The only other recognised key is the RushingYardsPG display text,
                            // which in this table ranks by PassingInterceptions.
                            if (SortBy.Replace(IXDATOR.Enums.StatType.Season.ToString(), string.Empty) == IXDATOR.Enums.StatisticText.StatDatumText[Enums.StatisticDatum.RushingYardsPG])
                            {
                                if (Qualified)
                                {
                                    // Keeps only players at or above the threshold computed
                                    // earlier. With q of 131, a player with 130 attempts is
                                    // dropped.
                                    f = a => a.SeasonStats.PassingAttempts >= q;
                                }
                                else
                                {
                                    f = a => true;
                                }
                                tlist =
                                    players
                                        .Where(f)
                                        .OrderByDescending(a => a.SeasonStats.PassingInterceptions)
                                        .ThenBy(a => a.LastName)
                                        .ThenBy(a => a.FirstName)
                                        .ToList();
                            }
                            else
                            {
                                // This is caught by the empty catch below, so the caller sees an
                                // empty list rather than this message.
                                throw new Exception("League.GetPlayerListSortedBy(string): Cannot find " + SortBy);
                            }
                            break;
                    }
                }
                else
                {
                    // Keys without the Season suffix are matched exactly as given.
                    switch (SortBy)
                    {
                        case "LastName":
                            // Sorts ascending from A to Z with no tiebreak, the reverse of the
                            // season table.
                            tlist = players.OrderBy(a => a.LastName).ToList();
                            break;

                        case "Position":
                            tlist = players.OrderByDescending(a => a.Position).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Rating":
                            tlist = players.OrderByDescending(a => a.PlayerValue).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Year":
                            tlist = players.OrderByDescending(a => (int)a.Class).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Pause":
                            tlist = players.OrderByDescending(a => a.GameStats.PassingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Length":
                            tlist = players.OrderByDescending(a => a.GameStats.RushingAttempts).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Athl":
                            tlist = players.OrderByDescending(a => a.GameStats.Catches).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Otbl":
                            tlist = players.OrderByDescending(a => a.GameStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "GdSec":
                            tlist = players.OrderByDescending(a => a.SeasonStats.PassingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Recog":
                            tlist = players.OrderByDescending(a => a.SeasonStats.RushingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Pspd":
                            tlist = players.OrderByDescending(a => a.SeasonStats.ReceivingYards).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Bspd":
                            tlist = players.OrderByDescending(a => a.SeasonStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Tackle":
                            tlist = players.OrderByDescending(a => a.SeasonStats.Tackles).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Back":
                            // Here Back ranks on PassingInterceptions, whereas the season table
                            // ranks it on Safeties.
                            tlist = players.OrderByDescending(a => a.SeasonStats.PassingInterceptions).ThenBy(a => a.LastName).ThenBy(a => a.FullName).ToList();
                            break;

                        case "Catch":
                            tlist = players.OrderByDescending(a => a.SeasonStats.Interceptions).ThenBy(a => a.LastName).ThenBy(a => a.FullName).ToList();
                            break;

                        case "Carry":
                            // Carry ranks on PassingTouchdowns here but on PassingCompletions in
                            // the season table.
                            tlist = players.OrderByDescending(a => a.SeasonStats.PassingTouchdowns).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
                            break;

                        case "Block":
                            // Excludes quarterbacks before ranking on PointsFor.
                            tlist = players.Where(a => a.Position != Enums.Position.QB)
                                .OrderByDescending(a => a.SeasonStats.PointsFor)
                                .ThenBy(a => a.LastName).ThenBy(a => a.FullName).ToList();
                            break;

                        default:
                            // Uses the same threshold filter as the season table but ranks by
                            // PassingRating.
                            if (SortBy == IXDATOR.Enums.StatisticText.StatDatumText[Enums.StatisticDatum.RushingYardsPG])
                            {
                                if (Qualified)
                                {
                                    f = a => a.SeasonStats.PassingAttempts >= q;
                                }
                                else
                                {
                                    f = a => true;
                                }
                                tlist =
                                    players
                                        .Where(f)
                                        .OrderByDescending(a => a.SeasonStats.PassingRating)
                                        .ThenBy(a => a.LastName)
                                        .ThenBy(a => a.FirstName)
                                        .ToList();
                            }
                            else
                            {
                                throw new Exception("League.GetPlayerListSortedBy(string): Cannot find " + SortBy);
                            }
                            break;
                    }
                }
            }
            catch (Exception) { }
            // An exception raised inside the try, such as the unknown-key throw, leaves tlist as
            // the empty list created before the try. This holds because each case assigns tlist
            // only after its whole query finishes.
            return tlist;
        }
        #endregion
    }
}
