/*
 * One saved statistics snapshot of a player: the list of vehicles with their award counts. The
 * delta classes join the tanks of two such snapshots.
 */
using System.Collections.Generic;

namespace WOTStatistics.Core
{
    public class WOTStats
    {
        public List<Tank> tanks { get; private set; }

        public WOTStats()
        {
            tanks = new List<Tank>();
        }
    }
}
