/*
 * Tests of the snapshot comparison: WOTCompare.Delta gives, per vehicle, current minus previous
 * for the awards of each delta class.
 */
using System.Linq;
using WOTStatistics.Core;
using Xunit;

namespace WOTStatistics.Core.Tests
{
    public class WOTCompareTests
    {
        /// <summary>
        /// Returns the tank it added, so the caller can set award counts on the object already in
        /// the list.
        /// </summary>
        private static Tank AddTank(WOTStats stats, int countryID, int tankID)
        {
            var tank = new Tank { CountryID = countryID, TankID = tankID };
            stats.tanks.Add(tank);
            return tank;
        }

        [Fact]
        public void DeltaGivesCurrentMinusPreviousForEachAward()
        {
            var current = new WOTStats();
            var previous = new WOTStats();
            var now = AddTank(current, 1, 10);
            var before = AddTank(previous, 1, 10);
            now.Battle.Warrior = 5;
            before.Battle.Warrior = 3;
            now.Special.Kamikaze = 1;
            before.Special.Kamikaze = 4;
            now.Series.Max_Sniper = 9;
            before.Series.Max_Sniper = 6;
            // The previous Kolobanov stays 0, so its delta is the full 2.
            now.Epics.Kolobanov = 2;

            // Single also checks that the comparison made exactly one delta for the one current
            // vehicle.
            var delta = new WOTCompare(current, previous).Delta.tanks.Single();

            // The expected values are current minus previous: 5 - 3 = 2, 1 - 4 = -3, 9 - 6 = 3 and
            // 2 - 0 = 2. Sniper is unset on both sides, so it is 0.
            Assert.Equal(2, delta.Battle.Warrior);
            Assert.Equal(-3, delta.Special.Kamikaze);
            Assert.Equal(3, delta.Series.Max_Sniper);
            Assert.Equal(2, delta.Epics.Kolobanov);
            Assert.Equal(0, delta.Battle.Sniper);
        }

        [Fact]
        public void VehicleMissingFromPreviousSnapshotGivesZero()
        {
            var current = new WOTStats();
            AddTank(current, 1, 10).Battle.Warrior = 5;

            // With an empty previous snapshot the delta is 0, not the current count of 5.
            var delta = new WOTCompare(current, new WOTStats()).Delta.tanks.Single();

            Assert.Equal(0, delta.Battle.Warrior);
        }

        [Fact]
        public void SameTankIDInDifferentCountriesIsKeptApart()
        {
            var current = new WOTStats();
            var previous = new WOTStats();
            AddTank(current, 1, 10).Battle.Warrior = 5;
            AddTank(current, 2, 10).Battle.Warrior = 7;
            // The previous list is in reverse order and both vehicles share TankID 10. Pairing by
            // position would give 5 - 1 = 4 and 7 - 3 = 4, while pairing by both IDs gives 2 and
            // 6.
            AddTank(previous, 2, 10).Battle.Warrior = 1;
            AddTank(previous, 1, 10).Battle.Warrior = 3;

            var deltas = new WOTCompare(current, previous).Delta.tanks;

            // The deltas follow the order of the current snapshot: country 1 first, then country
            // 2.
            Assert.Equal(new[] { 2, 6 }, deltas.Select(d => d.Battle.Warrior));
        }
    }
}
