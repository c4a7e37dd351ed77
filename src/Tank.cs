/*
 * One vehicle in a statistics snapshot, keyed by CountryID and TankID. It creates its award
 * holders with itself as their parent, so each holder reaches back to the vehicle it belongs to.
 */
using System;

namespace WOTStatistics.Core
{
    public class Tank
    {
        public Int32 CountryID { get; set; }
        public Int32 TankID { get; set; }

        public AwardsBattle Battle { get; private set; }
        public AwardsMajor Major { get; private set; }
        public AwardSpecial Special { get; private set; }
        public AwardSeries Series { get; private set; }
        public Epics Epics { get; private set; }

        public Tank()
        {
            Battle = new AwardsBattle(this);
            Major = new AwardsMajor(this);
            Special = new AwardSpecial(this);
            Series = new AwardSeries(this);
            Epics = new Epics(this);
        }
    }
}
