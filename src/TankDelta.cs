/*
 * One vehicle's changes between the two snapshots of a WOTCompare. It holds the vehicle's key and
 * the comparison as Root, and creates the delta classes with itself as their parent; they compute
 * their values from Root on every read.
 */
using System;

namespace WOTStatistics.Core
{
    public class TankDelta
    {
        public WOTCompare Root { get; private set; }
        public Int32 CountryID { get; private set; }
        public Int32 TankID { get; private set; }

        public AwardsBattleDelta Battle { get; private set; }
        public AwardSpecialDelta Special { get; private set; }
        public AwardSeriesDelta Series { get; private set; }
        public EpicsDelta Epics { get; private set; }

        public TankDelta(WOTCompare root, Int32 countryID, Int32 tankID)
        {
            Root = root;
            CountryID = countryID;
            TankID = tankID;
            Battle = new AwardsBattleDelta(this);
            Special = new AwardSpecialDelta(this);
            Series = new AwardSeriesDelta(this);
            Epics = new EpicsDelta(this);
        }
    }
}
