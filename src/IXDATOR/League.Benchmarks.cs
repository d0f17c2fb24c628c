/*
 * Computes a benchmark for each base position and player rating, which is the average of that
 * attribute over the position's players, and stores it in the shared
 * LeagueProvider.PositionBenchmarks dictionary. GetBenchmark reads from that dictionary and fills
 * it on first use. The remaining methods look up conferences, divisions and schedules by name or
 * season.
 */
using System.Linq;
using System.Data;
using IXDATOR.Enums;

namespace IXDATOR
{
    public partial class League
    {

        /// <summary>
        /// Keys are the position enum name, a space, then the rating enum name. Each call
        /// overwrites the values for every base position.
        /// </summary>
        public void LoadBenchmarks()
        {
            if (LeagueProvider.CurrentLeague == null)
                return;

            foreach (Position pos in AppUtilities.BasePositions)
            {
                // Every key is first set to zero. This means positions with no players still get
                // entries, so the lookup in GetBenchmark will not throw for them.
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Accuracy] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Agility] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Arm] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Endurance] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Hands] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Intelligence] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.KickAccuracy] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.KickDistance] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.PassBlocking] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.RunBlocking] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Speed] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Strength] = 0;
                LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Tackling] = 0;
                // Active players are used when there are any. If a position has no active players,
                // all of that position's players are used instead.
                var players = LeagueProvider.CurrentLeague.AllActivePlayers.Where(b => b.Position == pos).ToList();
                if (players.Count == 0) { players = LeagueProvider.CurrentLeague.AllPlayers.Where(b => b.Position == pos).ToList(); }
                // Average throws on an empty list, which is why this is guarded. For example,
                // Speed values of 60, 70 and 80 give a benchmark of 70.
                if (players.Count > 0)
                {
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Accuracy] = players.Average(a => a.Attributes.Accuracy);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Agility] = players.Average(a => a.Attributes.Agility);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Arm] = players.Average(a => a.Attributes.Arm);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Endurance] = players.Average(a => a.Attributes.Endurance);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Hands] = players.Average(a => a.Attributes.Hands);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Intelligence] = players.Average(a => a.Attributes.Intelligence);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.KickAccuracy] = players.Average(a => a.Attributes.KickAccuracy);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.KickDistance] = players.Average(a => a.Attributes.KickDistance);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.PassBlocking] = players.Average(a => a.Attributes.PassBlocking);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.RunBlocking] = players.Average(a => a.Attributes.RunBlocking);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Speed] = players.Average(a => a.Attributes.Speed);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Strength] = players.Average(a => a.Attributes.Strength);
                    LeagueProvider.PositionBenchmarks[pos + " " + PlayerRating.Tackling] = players.Average(a => a.Attributes.Tackling);
                }
            }
        }

        public double GetBenchmark(Position pos, PlayerRating rating)
        {
            // The dictionary is loaded only when it is empty. If there is no current league, it
            // stays empty, and the indexer below throws KeyNotFoundException.
            if (LeagueProvider.PositionBenchmarks.Count == 0) { LoadBenchmarks(); }
            return LeagueProvider.PositionBenchmarks[pos + " " + rating];
        }

        /// <summary>
        /// Names are matched with ordinal, case-sensitive equality. The first match is returned, or
        /// null when there is none.
        /// </summary>
        public Conference GetConferenceByName(string ConferenceName)
        {
            return Conferences.FirstOrDefault(a => a.Name == ConferenceName);
        }

        /// <summary>
        /// This is static because it searches only the given conference's divisions, not the
        /// league's.
        /// </summary>
        public static Division GetDivisionByName(Conference c, string DivisionName)
        {
            return c.Divisions.FirstOrDefault(a => a.Name == DivisionName);
        }

        public Schedule GetScheduleBySeason(int Season)
        {
            // Returns the first schedule whose season matches, or the default value when none
            // does.
            return Schedules.FirstOrDefault(a => a.Season == Season);
        }

    }
}
