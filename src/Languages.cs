/*
 * Holds one name as a national and an English string.
 */
using System;

namespace WOTStatistics.Core {
    public class Languages {
        public String National { get; set; }
        public String English { get; set; }
    }
}
