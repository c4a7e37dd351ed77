/*
 * Holds one vehicle's special award counts as plain settable numbers. Nothing here computes or
 * checks them, so callers must fill them in.
 */
namespace WOTStatistics.Core
{
    public class AwardSpecial
    {
        /// <summary>
        /// The owning vehicle, fixed by the constructor.
        /// </summary>
        public Tank Parent { get; private set; }

        public int ArmorPiercer { get; set; }
        public int MouseBane { get; set; }
        public int BeastHunter { get; set; }
        public int MarkOfMastery { get; set; }
        public int Kamikaze { get; set; }
        public int Raider { get; set; }
        public int Invincible { get; set; }
        public int TankExpert { get; set; }
        public int Diehard { get; set; }
        public int HandOfDeath { get; set; }
        public int LumberJack { get; set; }
        public int Sniper { get; set; }

        public AwardSpecial(Tank parent)
        {
            Parent = parent;
        }
    }
}
