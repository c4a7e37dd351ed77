/*
 * Holds settable per-vehicle counts of battle awards, tied to the owning Tank given at
 * construction. AwardsBattleDelta reads them by the same names. The counts stay zero until
 * assigned.
 */
using System;

namespace WOTStatistics.Core
{
    public class AwardsBattle
    {
        public Tank Parent { get; private set; }

        public Int32 SteelWall { get; set; }
        public Int32 Warrior { get; set; }
        public Int32 BattleHeroes { get; set; }
        public Int32 Scout { get; set; }
        public Int32 Invader { get; set; }
        public Int32 Defender { get; set; }
        public Int32 EvilEye { get; set; }
        public Int32 Supporter { get; set; }
        public Int32 Sniper { get; set; }

        public AwardsBattle(Tank parent)
        {
            Parent = parent;
        }
    }
}
