/*
 * Computes, for one vehicle, how many of each special award were gained between the previous and
 * current snapshots reached through its TankDelta parent. Every property runs the same query. It
 * joins the current and previous tank lists on CountryID and TankID, keeps the pair matching the
 * parent's CountryID and TankID, and subtracts the previous count from the current one. Nothing is
 * cached, so each read re-runs the join against whatever snapshots Parent.Root holds at that
 * moment.
 */
using System;
using System.Linq;

namespace WOTStatistics.Core
{
	public class AwardSpecialDelta
	{
		/// <summary>
		/// Set only by the constructor. Every property reads the snapshots and the CountryID/TankID
		/// key through it, so with a null parent any property read throws a NullReferenceException.
		/// </summary>
		public TankDelta Parent { get; private set; }

		/// <summary>
		/// The join pairs a vehicle only when it exists in both snapshots. If either snapshot lacks
		/// it, the sequence is empty and FirstOrDefault returns 0 instead of throwing. For example,
		/// a current ArmorPiercer of 5 and a previous one of 3 give 2. If a key occurs more than
		/// once in a list, the join yields several pairs and only the first is used. The result is
		/// negative when the current count is lower.
		/// </summary>
		public Int32 ArmorPiercer { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.ArmorPiercer - a.y.Special.ArmorPiercer).FirstOrDefault(); } }
		public Int32 MouseBane { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.MouseBane - a.y.Special.MouseBane).FirstOrDefault(); } }
		public Int32 BeastHunter { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.BeastHunter - a.y.Special.BeastHunter).FirstOrDefault(); } }
		
		/// <summary>
		/// This uses the same join and subtraction, over MarkOfMastery values, so the result is the
		/// plain arithmetic difference between the two snapshot values.
		/// </summary>
		public Int32 MarkOfMastery { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.MarkOfMastery - a.y.Special.MarkOfMastery).FirstOrDefault(); } }
		
		public Int32 Kamikaze { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.Kamikaze - a.y.Special.Kamikaze).FirstOrDefault(); } }
		public Int32 Raider { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.Raider - a.y.Special.Raider).FirstOrDefault(); } }
		public Int32 Invincible { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.Invincible - a.y.Special.Invincible).FirstOrDefault(); } }
		public Int32 TankExpert { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.TankExpert - a.y.Special.TankExpert).FirstOrDefault(); } }
		
		public Int32 Diehard { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.Diehard - a.y.Special.Diehard).FirstOrDefault(); } }
		
		public Int32 HandOfDeath { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.HandOfDeath - a.y.Special.HandOfDeath).FirstOrDefault(); } }

		public Int32 LumberJack { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.LumberJack - a.y.Special.LumberJack).FirstOrDefault(); } }
		/// <summary>
		/// This is the last of the per-award deltas. Adding another award means copying this query
		/// and changing only the field name on both sides of the subtraction.
		/// </summary>
		public Int32 Sniper { get { return (from a in Parent.Root.WOTCurrent.tanks.Join(Parent.Root.WOTPrevious.tanks, x => new { x.CountryID, x.TankID }, y => new { y.CountryID, y.TankID }, (x, y) => new { x, y }) where a.x.CountryID == Parent.CountryID && a.x.TankID == Parent.TankID select a.x.Special.Sniper - a.y.Special.Sniper).FirstOrDefault(); } }
		

		/// <summary>
		/// Stores the parent only, so no snapshot data is read until a property is accessed.
		/// </summary>
		public AwardSpecialDelta(TankDelta parent)
		{
			Parent = parent;
		}
	}
}
