/*
 * Holds one vehicle's running total for each rare battle medal as plain settable counters, which
 * EpicsDelta reads by the same names to subtract the previous snapshot's counts from the current
 * ones.
 */
namespace WOTStatistics.Core
{
    public class Epics
    {

        /// <summary>
        /// Fixed at construction and the counters' only link to their vehicle. The counters start
        /// at 0 and accept any int, including negatives.
        /// </summary>
        public Tank Parent { get; private set; }

        public int Orlik { get; set; }
        public int Burda { get; set; }
        public int Oskin { get; set; }
        public int Halonen { get; set; }
        public int Billotte { get; set; }
        public int TamadaYoshio { get; set; }
        public int Horoshilov { get; set; }
        public int Lister { get; set; }
        public int HeroesOfRassenai { get; set; }
        public int Kolobanov { get; set; }
        public int Fadin { get; set; }
        public int Erohin { get; set; }
        public int DeLaglanda { get; set; }
        public int Boelter { get; set; }

        /// <summary>
        ///     Constructor.
        /// </summary>
        public Epics(Tank parent)
        {
            Parent = parent;
        }

    }
}
