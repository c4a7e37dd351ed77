/*
 * Computes per-tank battle award gains between two statistics snapshots. WOTCompare holds the
 * current and previous snapshots and creates a WOTStatsDelta with itself. AwardsBattleDelta
 * reaches those snapshots through its TankDelta parent's Root. On each read of an award property
 * it pairs the tanks of both snapshots, picks the parent's tank and subtracts the previous count
 * from the current one. Nothing is cached, so every read re-runs the query against whatever the
 * snapshots hold at that moment.
 */
using System.Linq;

namespace WOTStatistics.Core {
    /// <summary>
    /// Award counts here are differences, not totals, and can be negative if the current snapshot
    /// holds a lower count than the previous one.
    /// </summary>
    public class AwardsBattleDelta {
        // ReSharper disable once InconsistentNaming
        public TankDelta Parent { get; private set; }

        /// <summary>
        /// Inner-joins current and previous tanks on country and tank ID, keeps the pair matching
        /// the parent's tank, and returns current minus previous; for example 5 steel walls now and
        /// 3 before gives 2. A tank present in only one snapshot yields no pair, so FirstOrDefault
        /// returns 0 instead of its full count; if a key occurs more than once, the first joined
        /// pair wins.
        /// </summary>
        public int SteelWall { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y })
                                             where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                                             select a.x.Battle.SteelWall - a.y.Battle.SteelWall).FirstOrDefault(); } }
        /// <summary>
        /// Same join and subtraction as SteelWall, applied to the Warrior count; all award
        /// properties below follow this pattern and share its zero result for unmatched tanks.
        /// </summary>
        public int Warrior { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y })
                                          where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                                          select a.x.Battle.Warrior - a.y.Battle.Warrior).FirstOrDefault(); } }
        public int BattleHeroes { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y })
                                               where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                                                select a.x.Battle.BattleHeroes - a.y.Battle.BattleHeroes).FirstOrDefault(); } }
        public int Scout { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y })
                                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                                        select a.x.Battle.Scout - a.y.Battle.Scout).FirstOrDefault(); } }
        public int Invader { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y })
                                          where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                                          select a.x.Battle.Invader - a.y.Battle.Invader).FirstOrDefault(); } }
        public int Defender { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y })
                                           where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                                            select a.x.Battle.Defender - a.y.Battle.Defender).FirstOrDefault(); } }
        public int EvilEye { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y })
                                          where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                                           select a.x.Battle.EvilEye - a.y.Battle.EvilEye).FirstOrDefault(); } }
        public int Supporter { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y })
                                            where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                                                select a.x.Battle.Supporter - a.y.Battle.Supporter).FirstOrDefault(); } }
        public int Sniper { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y })
                                         where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                                         select a.x.Battle.Sniper - a.y.Battle.Sniper).FirstOrDefault(); } }

        /// <summary>
        /// The parent must be non-null and have a Root with both snapshots set before any award
        /// property is read, since every getter dereferences that chain.
        /// </summary>
        public AwardsBattleDelta(TankDelta parent) {
            Parent = parent;
        }
    }

    public class WOTCompare {
        public WOTStats WOTCurrent { get; private set; }
        public WOTStats WOTPrevious { get; private set; }

        public WOTStatsDelta Delta { get; private set; }

        /// <summary>
        /// Both snapshots are assigned before WOTStatsDelta is built, so they are already set when
        /// it receives this instance.
        /// </summary>
        public WOTCompare(WOTStats currentStats, WOTStats previousStats) {
            WOTCurrent = currentStats;
            WOTPrevious = previousStats;
            Delta = new WOTStatsDelta(this);
        }
    }
}
