/*
 * Holds one vehicle's award-streak figures: five streak kinds, each with a current value and a
 * Max_ value. All of them are settable freely, with no check that a current value stays within its
 * maximum.
 */
namespace WOTStatistics.Core
{
    public class AwardSeries
    {

        /// <summary>
        /// Fixed at construction and the only link back to the owning vehicle. Every streak value
        /// starts at 0.
        /// </summary>
        public Tank Parent { get; private set; }

        public int Max_Piercing { get; set; }
        public int Max_Killing { get; set; }
        public int Max_Invincible { get; set; }
        public int Max_Diehard { get; set; }
        public int Piercing { get; set; }
        public int Sniper { get; set; }
        public int Diehard { get; set; }
        public int Invincible { get; set; }
        public int Killing { get; set; }
        public int Max_Sniper { get; set; }

        /// <summary>
        ///     Constructor.
        /// </summary>
        public AwardSeries(Tank parent)
        {
            Parent = parent;
        }

    }
}
