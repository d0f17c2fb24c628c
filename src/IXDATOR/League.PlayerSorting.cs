/*
 * Orders a list of players by a named key and returns the ordered copy. The key can be a name, a
 * position, a player value, or one game or season statistic. The key string sets the direction
 * first and then the field. Every field other than the name breaks ties by last name and then
 * first name, always in ascending order. Input that cannot be sorted yields an empty list instead
 * of an error, including an unknown key or an exception while reading a player's values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXDATOR
{
    public partial class League
    {
        /// <summary>
        /// SortBy must not be null, because the suffix test below runs outside the try block, so a
        /// null key throws to the caller while every later failure is absorbed. The Players list
        /// itself is never reordered, since each result is a new list built by ToList.
        /// </summary>
        public List<Player> GetPlayersSortedList(string SortBy, List<Player> Players)
        {
            // A key ending in "Rev" sorts descending, e.g. "NameRev" becomes "NameDescending".
            if (SortBy.EndsWith("Rev"))
            {
                SortBy = SortBy.Substring(0, SortBy.Length - 3) + "Descending";
            }
            // Starts empty and is only replaced once a ToList call finishes, so any exception
            // raised mid-sort leaves it empty and the method returns an empty list.
            List<Player> list = new List<Player>();
            // A null or empty Players list returns the empty list before the key is looked at, so
            // an unknown key goes unnoticed in that case.
            if (Players == null || Players.Count == 0)
            {
                return list;
            }
            try
            {
                // Keys reach this test either written as "...Descending" or rewritten from
                // "...Rev" above, and both forms use the same field names as the ascending switch
                // below.
                if (SortBy.EndsWith("Descending"))
                {
                    // Replace removes every occurrence, not only the suffix. For
                    // "PlayerValueDescending" the field name becomes "PlayerValue", while a bare
                    // "Descending" leaves an empty string that matches no case.
                    string text = SortBy.Replace("Descending", string.Empty);
                    switch (text)
                    {
                        case "Name":
                            // Name sorts by FullName alone with no tie-breakers, so players with
                            // equal full names keep their input order because LINQ ordering is
                            // stable.
                            list = Players.OrderByDescending((Player a) => a.FullName).ToList();
                            return list;
                        case "Position":
                            // Only the primary key is reversed, and ThenBy keeps the name
                            // tie-break ascending, so two players at the same position come out A
                            // to Z by last name even in descending mode.
                            list = Players.OrderByDescending((Player a) => a.Position).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "PlayerValue":
                            list = Players.OrderByDescending((Player a) => a.PlayerValue).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "SeasonPassCompletionPercentage":
                            list = Players.OrderByDescending((Player a) => a.SeasonStats.PassingCompletionPercentage).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "GamePassingAttempts":
                            // Game keys read GameStats and Season keys read SeasonStats. If a
                            // player's stats object is null, the selector throws, and the catch
                            // below turns that into an empty result.
                            list = Players.OrderByDescending((Player a) => a.GameStats.PassingAttempts).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "GameRushingAttempts":
                            list = Players.OrderByDescending((Player a) => a.GameStats.RushingAttempts).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "GameReceptions":
                            list = Players.OrderByDescending((Player a) => a.GameStats.Catches).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "GameFGAttempted":
                            list = Players.OrderByDescending((Player a) => a.GameStats.FGAttempted).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "GameFGMade":
                            list = Players.OrderByDescending((Player a) => a.GameStats.FGMade).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "SeasonPassingYards":
                            list = Players.OrderByDescending((Player a) => a.SeasonStats.PassingYards).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "SeasonRushingYards":
                            list = Players.OrderByDescending((Player a) => a.SeasonStats.RushingYards).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "SeasonReceivingYards":
                            list = Players.OrderByDescending((Player a) => a.SeasonStats.ReceivingYards).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "SeasonTackles":
                            list = Players.OrderByDescending((Player a) => a.SeasonStats.Tackles).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "SeasonSacks":
                            list = Players.OrderByDescending((Player a) => a.SeasonStats.Sacks).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                        case "SeasonInterceptions":
                            list = Players.OrderByDescending((Player a) => a.SeasonStats.Interceptions).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                            return list;
                    }
                    // Reached only when no field name matched. The throw is caught below, so an
                    // unknown descending key produces an empty list rather than an exception at
                    // the caller.
                    throw new Exception("League.GetPlayersSortedList()=>FAILED TO MATCH CASE: " + SortBy);
                }
                // Ascending cases break out of the switch and return at the end, while the
                // descending cases return directly, and both paths hand back the same list
                // variable.
                switch (SortBy)
                {
                    case "Name":
                        list = Players.OrderBy((Player a) => a.FullName).ToList();
                        break;
                    case "Position":
                        list = Players.OrderBy((Player a) => a.Position).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "PlayerValue":
                        // Example: if Smith and Brown both have PlayerValue 80 and Adams has 75,
                        // ascending order gives Adams, Brown, Smith, and the descending branch
                        // gives Brown, Smith, Adams.
                        list = Players.OrderBy((Player a) => a.PlayerValue).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "SeasonPassCompletionPercentage":
                        list = Players.OrderBy((Player a) => a.SeasonStats.PassingCompletionPercentage).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "GamePassingAttempts":
                        list = Players.OrderBy((Player a) => a.GameStats.PassingAttempts).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "GameRushingAttempts":
                        list = Players.OrderBy((Player a) => a.GameStats.RushingAttempts).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "GameReceptions":
                        list = Players.OrderBy((Player a) => a.GameStats.Catches).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "GameFGAttempted":
                        list = Players.OrderBy((Player a) => a.GameStats.FGAttempted).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "GameFGMade":
                        list = Players.OrderBy((Player a) => a.GameStats.FGMade).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "SeasonPassingYards":
                        list = Players.OrderBy((Player a) => a.SeasonStats.PassingYards).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "SeasonRushingYards":
                        list = Players.OrderBy((Player a) => a.SeasonStats.RushingYards).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "SeasonReceivingYards":
                        list = Players.OrderBy((Player a) => a.SeasonStats.ReceivingYards).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "SeasonTackles":
                        list = Players.OrderBy((Player a) => a.SeasonStats.Tackles).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "SeasonSacks":
                        list = Players.OrderBy((Player a) => a.SeasonStats.Sacks).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    case "SeasonInterceptions":
                        list = Players.OrderBy((Player a) => a.SeasonStats.Interceptions).ThenBy((Player a) => a.LastName).ThenBy((Player a) => a.FirstName).ToList();
                        break;
                    default:
                        // As in the descending branch, an unmatched key is thrown only to be
                        // caught at once, which leaves list empty.
                        throw new Exception("League.GetPlayersSortedList()=>FAILED TO MATCH CASE: " + SortBy);
                }
            }
            catch (Exception)
            {
            }
            // Returns the sorted list on success, or the empty list created at the start when
            // Players was empty, the key did not match, or sorting threw.
            return list;
        }
    }
}
