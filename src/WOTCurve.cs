/*
 * Holds the settings for one chart curve: the chart it belongs to, how the tanks it covers are
 * selected, and how it is drawn.
 */
using System;

namespace WOTStatistics.Core
{
    public class WOTCurve
    {
        public String chartName { get; set; }
        public String Name { get; set; }
        public String Category { get; set; }
        public String Country { get; set; }
        public String Class { get; set; }
        public Int32 Tier { get; set; }
        public String Tank { get; set; }
        public String Display { get; set; }
        public String Color { get; set; }
        public Boolean ShowValues { get; set; }
    }
}
