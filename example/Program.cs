/*
 * Example caller of the library: compares two snapshots built in code, logs a message through a
 * MessageQueue and prints the tank type descriptions from the settings file.
 */
using System;
using WOTStatistics.Core;

namespace WOTStatistics.Example
{
    public static class Program
    {
        public static void Main()
        {
            // The previous snapshot holds vehicle 0/1 with Warrior 3 and Kamikaze 2; the current
            // one raises Warrior to 5, lowers Kamikaze to 1 and adds Kolobanov 1.
            var previous = new WOTStats();
            var before = new Tank { CountryID = 0, TankID = 1 };
            before.Battle.Warrior = 3;
            before.Special.Kamikaze = 2;
            previous.tanks.Add(before);

            var current = new WOTStats();
            var now = new Tank { CountryID = 0, TankID = 1 };
            now.Battle.Warrior = 5;
            now.Special.Kamikaze = 1;
            now.Epics.Kolobanov = 1;
            current.tanks.Add(now);
            // This second vehicle has no match in the previous snapshot, so the tests expect all
            // of its deltas to be zero.
            current.tanks.Add(new Tank { CountryID = 1, TankID = 1 });

            // The current snapshot goes first. One delta comes per current vehicle, in list order,
            // so the first line should show Warrior 2, Kamikaze -1 and Kolobanov 1.
            foreach (TankDelta tank in new WOTCompare(current, previous).Delta.tanks)
            {
                Console.WriteLine("Country {0}, tank {1}: Warrior {2}, Kamikaze {3}, Kolobanov {4}",
                    tank.CountryID, tank.TankID, tank.Battle.Warrior, tank.Special.Kamikaze, tank.Epics.Kolobanov);
            }

            var queue = new MessageQueue();
            // Subscribing before Add lets the handler print the message that Add raises.
            queue.ItemAdded += (sender, e) => Console.WriteLine("Message {0}: {1}", e.Key, e.Value);
            queue.Add("Snapshots compared");

            // The using block disposes the descriptions; the tests show that lookups give
            // "Unknown" after Dispose.
            using (var descriptions = new TankTypeDescription(queue))
            {
                foreach (var tankType in descriptions)
                {
                    Console.WriteLine("{0}: {1}", tankType.Key, tankType.Value);
                }
            }
        }
    }
}
