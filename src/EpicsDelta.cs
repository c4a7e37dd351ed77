/*
 * Computes, for one vehicle, how much each rare-medal count changed between two statistics
 * snapshots. Every property reaches through Parent to its Root, joins the current and previous
 * tank lists on country and tank id, keeps the pair whose current side is the parent vehicle, and
 * subtracts the previous count from the current one. Nothing is cached, so each read reruns the
 * whole join against whatever snapshots Root holds at that moment. A vehicle missing from either
 * snapshot reads as 0 for every medal.
 */
using System.Linq;

namespace WOTStatistics.Core
{
    /// <summary>
    /// Holds no counts of its own and only reads the snapshots through Parent, so it never needs
    /// refreshing after the snapshots change.
    /// </summary>
    public class EpicsDelta
    {
        /// <summary>
        /// Set only by the constructor. It supplies the vehicle identity (CountryID, TankID) used
        /// as the filter and, through Root, both snapshots. A null parent is not rejected here and
        /// makes every getter throw NullReferenceException.
        /// </summary>
        public TankDelta Parent { get; private set; }

        /// <summary>
        /// If a snapshot lists the same vehicle more than once, the join yields several pairs and
        /// FirstOrDefault keeps the first, which follows the order of the current list.
        /// </summary>
        public int Orlik
        {
            get
            {
                // Both key selectors build an anonymous type with members named country and
                // TankID, so keys compare by value and a pair forms only when both ids agree. Join
                // is an inner join, so a vehicle first seen in the current snapshot yields no pair
                // and the result is FirstOrDefault's 0, not its current count. For example,
                // current 3 and previous 1 gives 2, while a drop from 2 to 1 gives -1, since the
                // result is not clamped.
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.Orlik - a.y.Epics.Orlik).FirstOrDefault();
            }
        }
        /// <summary>
        /// Same join, filter and defaulting as Orlik, with the Burda counters subtracted instead.
        /// </summary>
        public int Burda
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.Burda - a.y.Epics.Burda).FirstOrDefault();
            }
        }
        /// <summary>
        /// Oskin change, found the same way: current minus previous for the matched pair, or 0 when
        /// there is no pair.
        /// </summary>
        public int Oskin
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.Oskin - a.y.Epics.Oskin).FirstOrDefault();
            }
        }
        /// <summary>
        /// Halonen change, using the same country-and-tank join, so it is 0 for a vehicle absent
        /// from the previous snapshot.
        /// </summary>
        public int Halonen
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.Halonen - a.y.Epics.Halonen).FirstOrDefault();
            }
        }
        /// <summary>
        /// Billotte change, found the same way as Orlik; a negative value means the stored count
        /// went down.
        /// </summary>
        public int Billotte
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.Billotte - a.y.Epics.Billotte).FirstOrDefault();
            }
        }
        /// <summary>
        /// TamadaYoshio change, found by the same inner join and subtraction, with 0 when no pair
        /// matches.
        /// </summary>
        public int TamadaYoshio
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.TamadaYoshio - a.y.Epics.TamadaYoshio).FirstOrDefault();
            }
        }
        /// <summary>
        /// Horoshilov change, found by the same join; each read scans both tank lists again.
        /// </summary>
        public int Horoshilov
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.Horoshilov - a.y.Epics.Horoshilov).FirstOrDefault();
            }
        }
        /// <summary>
        /// Lister change: current Lister minus previous Lister for the parent vehicle, 0 if it is
        /// unmatched.
        /// </summary>
        public int Lister
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.Lister - a.y.Epics.Lister).FirstOrDefault();
            }
        }
        /// <summary>
        /// HeroesOfRassenai change, found by the same join and filter as the other medals.
        /// </summary>
        public int HeroesOfRassenai
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.HeroesOfRassenai - a.y.Epics.HeroesOfRassenai).FirstOrDefault();
            }
        }
        /// <summary>
        /// Kolobanov change, found the same way; for example, 1 now and 1 before reads as 0, the
        /// same as a missing vehicle.
        /// </summary>
        public int Kolobanov
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.Kolobanov - a.y.Epics.Kolobanov).FirstOrDefault();
            }
        }
        /// <summary>
        /// Fadin change, found by the same join, with the same first-pair rule for duplicates.
        /// </summary>
        public int Fadin
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.Fadin - a.y.Epics.Fadin).FirstOrDefault();
            }
        }
        /// <summary>
        /// Erohin change: current minus previous for the matched vehicle, 0 otherwise.
        /// </summary>
        public int Erohin
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.Erohin - a.y.Epics.Erohin).FirstOrDefault();
            }
        }
        /// <summary>
        /// DeLaglanda change, found by the same country-and-tank join and subtraction.
        /// </summary>
        public int DeLaglanda
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.DeLaglanda - a.y.Epics.DeLaglanda).FirstOrDefault();
            }
        }
        /// <summary>
        /// Boelter change, found the same way; it is the last of the fourteen medals, each
        /// mirroring a counter in Epics.
        /// </summary>
        public int Boelter
        {
            get
            {
                return (from a in
                            Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks,
                                                                x => new { country = x.CountryID, x.TankID },
                                                                y => new { country = y.CountryID, y.TankID },
                                                                (x, y) => new { x, y })
                        where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID
                        select a.x.Epics.Boelter - a.y.Epics.Boelter).FirstOrDefault();
            }
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        public EpicsDelta(TankDelta parent)
        {
            // Stores the reference only. The snapshots are first read when a property is read.
            Parent = parent;
        }

    }
}
