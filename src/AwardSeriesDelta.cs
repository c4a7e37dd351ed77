/*
 * Reports, for one vehicle, how much each award streak count changed between two saved player
 * results, for both current streaks and best streaks. Every property runs the same query. It pairs
 * the current and previous tank lists reached through Parent.Root on matching CountryID and
 * TankID, keeps the pair for the parent's vehicle, and subtracts the previous Series value from
 * the current one. Nothing is cached, so each read repeats the join and reflects whatever the two
 * lists hold at that moment.
 */
using System.Linq;

namespace WOTStatistics.Core
{
    public class AwardSeriesDelta
    {
        /// <summary>
        /// Set once by the constructor. Every property reads the vehicle's CountryID, TankID and
        /// Root through it, so it must not be null when a property is read.
        /// </summary>
        public TankDelta Parent { get; private set; }

        public int Max_Piercing
        {
            get
            {
                // The join comes before the filter, so a vehicle present in only one of the two
                // lists yields no pair, and FirstOrDefault then returns 0 rather than the current
                // value. If the keys repeat in a list, only the first matching pair counts. For
                // example, a current Max_Piercing of 7 against a previous 4 gives 3.
                return
                (from a in (from x in Parent.Root.WOTCurrent.tanks join y in Parent.Root.WOTPrevious.tanks on new { x.CountryID, x.TankID } equals new { y.CountryID, y.TankID } select new { x, y })
                            where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                            select a.x.Series.Max_Piercing - a.y.Series.Max_Piercing).FirstOrDefault();
            }
        }

        public int Max_Killing
        {
            get
            {
                // Same pattern as Max_Piercing. The difference is negative if the current value is
                // lower than the previous one.
                return
                (from a in (from x in Parent.Root.WOTCurrent.tanks join y in Parent.Root.WOTPrevious.tanks on new { x.CountryID, x.TankID } equals new { y.CountryID, y.TankID } select new { x, y })
                 where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                 select a.x.Series.Max_Killing - a.y.Series.Max_Killing).FirstOrDefault();
            }
        }

        public int Max_Invincible
        {
            get
            {
                return
                 (from a in (from x in Parent.Root.WOTCurrent.tanks join y in Parent.Root.WOTPrevious.tanks on new { x.CountryID, x.TankID } equals new { y.CountryID, y.TankID } select new { x, y })
                  where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                  select a.x.Series.Max_Invincible - a.y.Series.Max_Invincible).FirstOrDefault();
            }
        }

        public int Max_Diehard
        {
            get
            {
                return
                (from a in (from x in Parent.Root.WOTCurrent.tanks join y in Parent.Root.WOTPrevious.tanks on new { x.CountryID, x.TankID } equals new { y.CountryID, y.TankID } select new { x, y })
                 where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                 select a.x.Series.Max_Diehard - a.y.Series.Max_Diehard).FirstOrDefault();
            }
        }

        public int Piercing
        {
            get
            {
                // This is the current streak delta, not the best streak. For example, a current
                // Piercing of 2 against a previous 5 gives -3.
                return
                (from a in (from x in Parent.Root.WOTCurrent.tanks join y in Parent.Root.WOTPrevious.tanks on new { x.CountryID, x.TankID } equals new { y.CountryID, y.TankID } select new { x, y })
                 where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                 select a.x.Series.Piercing - a.y.Series.Piercing).FirstOrDefault();
            }
        }

        public int Sniper
        {
            get
            {
                return
                (from a in (from x in Parent.Root.WOTCurrent.tanks join y in Parent.Root.WOTPrevious.tanks on new { x.CountryID, x.TankID } equals new { y.CountryID, y.TankID } select new { x, y })
                 where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                 select a.x.Series.Sniper - a.y.Series.Sniper).FirstOrDefault();
            }
        }

        public int DieHard
        {
            get
            {
                // Reads Series.Diehard, the current streak, not the Series.Max_Diehard used by
                // Max_Diehard.
                return
                (from a in (from x in Parent.Root.WOTCurrent.tanks join y in Parent.Root.WOTPrevious.tanks on new { x.CountryID, x.TankID } equals new { y.CountryID, y.TankID } select new { x, y })
                 where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                 select a.x.Series.Diehard - a.y.Series.Diehard).FirstOrDefault();
            }
        }

        public int Invincible
        {
            get
            {
                return
                (from a in (from x in Parent.Root.WOTCurrent.tanks join y in Parent.Root.WOTPrevious.tanks on new { x.CountryID, x.TankID } equals new { y.CountryID, y.TankID } select new { x, y })
                 where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                 select a.x.Series.Invincible - a.y.Series.Invincible).FirstOrDefault();
            }
        }

        public int Killing
        {
            get
            {
                return
                (from a in (from x in Parent.Root.WOTCurrent.tanks join y in Parent.Root.WOTPrevious.tanks on new { x.CountryID, x.TankID } equals new { y.CountryID, y.TankID } select new { x, y })
                 where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                 select a.x.Series.Killing - a.y.Series.Killing).FirstOrDefault();
            }
        }

        public int Max_Sniper
        {
            get
            {
                // Each read runs its own join over both full tank lists, so reading all eight
                // properties repeats that work eight times.
                return
                (from a in (from x in Parent.Root.WOTCurrent.tanks join y in Parent.Root.WOTPrevious.tanks on new { x.CountryID, x.TankID } equals new { y.CountryID, y.TankID } select new { x, y })
                 where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                 select a.x.Series.Max_Sniper - a.y.Series.Max_Sniper).FirstOrDefault();
            }
        }

        /// <summary>
        /// Keeps only the reference to parent and copies no data. Values are computed from parent's
        /// Root on every read.
        /// </summary>
        public AwardSeriesDelta(TankDelta parent)
        {
            Parent = parent;
        }
    }

}
