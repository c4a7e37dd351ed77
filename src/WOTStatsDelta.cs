/*
 * The changes between the two snapshots of a WOTCompare: one TankDelta for each vehicle of the
 * current snapshot, in its order, made when the comparison is built.
 */
using System.Collections.Generic;
using System.Linq;

namespace WOTStatistics.Core
{
    public class WOTStatsDelta
    {
        public List<TankDelta> tanks { get; private set; }

        public WOTStatsDelta(WOTCompare root)
        {
            tanks = root.WOTCurrent.tanks.Select(t => new TankDelta(root, t.CountryID, t.TankID)).ToList();
        }
    }
}
