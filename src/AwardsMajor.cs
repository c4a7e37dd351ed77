/*
 * Holds settable per-vehicle counts of major awards, tied to the owning Tank given at
 * construction. The counts stay zero until assigned.
 */
using System;

namespace WOTStatistics.Core
{
	public class AwardsMajor
	{
		public Tank Parent { get; private set; }

		public Int32 Ekins { get; set; }
		
		public Int32 Abrams { get; set; }
		public Int32 Carius { get; set; }
		public Int32 Poppel { get; set; }
		
		public Int32 Kay { get; set; }
		public Int32 LeClerc { get; set; }
		
		public Int32 Knispel { get; set; }
		
		public Int32 Lavrinenko { get; set; }
		

		public AwardsMajor(Tank parent)
		{
			Parent = parent;
		}
	}
}
