/*
 * Keeps player statistics in three AttributesLogic layers: level, match and all time. Level values
 * are added into match values and match values into all-time values, zeroing the source each time.
 * Only the all-time layer is read from and saved to GlobalStats.txt, and it is read when Self is
 * first used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace SyderRetro {
	/// <summary>
	/// The player's statistics for the level, the match and all time; the all-time ones are saved.
	/// </summary>
	public class SyderRetroStats {
		protected static SyderRetroStats _self;

		public static SyderRetroStats Self {
			get {
				if(_self == null)
				{
					_self = new SyderRetroStats();
				}
				return _self;
			}
			set { _self = value; }
		}

		protected AttributesLogic _levelStats = new AttributesLogic();
		protected AttributesLogic _matchStats = new AttributesLogic();
		protected AttributesLogic _globalStats = new AttributesLogic();

		/// <summary>
		/// Each line is split at '='. A line with no '=' makes pair[1] throw, and anything after a
		/// second '=' is dropped. GetAttribute adds the key with an unbounded def starting at 0,
		/// then the parsed value replaces that 0.
		/// </summary>
		public SyderRetroStats(){
			string file = Path.Combine(Application.persistentDataPath, "GlobalStats.txt");
			if(File.Exists(file))
			{
				foreach(string line in File.ReadAllLines(file))
				{
					string[] pair = line.Split('=');
					_globalStats.GetAttribute(pair[0]).floatValue = float.Parse(pair[1], CultureInfo.InvariantCulture);
				}
			}
		}

		public AttributeLogic GetLevelStat(string name){
			return _levelStats.GetAttribute(name);
		}

		public AttributeLogic GetMatchStat(string name){
			return _matchStats.GetAttribute(name);
		}

		public AttributeLogic GetGlobalStat(string name){
			return _globalStats.GetAttribute(name);
		}

		public void DumpLevelStatsToMatchStatsAdding(){
			Dump(_levelStats, _matchStats);
		}

		public void DumpMatchStatsToGlobalStatsAdding(){
			Dump(_matchStats, _globalStats);
		}

		/// <summary>
		/// Adds each source value into the target, creating any missing key, then zeroes the
		/// source; the keys stay in the source. Example: level Points 5 and match Points 2 give
		/// match Points 7 and level Points 0.
		/// </summary>
		protected static void Dump(AttributesLogic from, AttributesLogic to){
			foreach(KeyValuePair<string, AttributeLogic> stat in from)
			{
				to.GetAttribute(stat.Key).floatValue += stat.Value.floatValue;
				stat.Value.floatValue = 0.0f;
			}
		}

		public void SaveGlobalStats(){
			Save("GlobalStats.txt", _globalStats);
		}

		public void SavePowerUpState(string levelName){
			Save("PowerUps_" + levelName + ".txt", SyderRetroGame.current.logic.player.ship.attributes);
		}

		/// <summary>
		/// Writes one key=value line per attribute with invariant formatting, replacing any earlier
		/// file. This is the format the constructor reads back.
		/// </summary>
		protected static void Save(string fileName, AttributesLogic values){
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, AttributeLogic> value in values)
			{
				lines.Add(value.Key + "=" + value.Value.floatValue.ToString(CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(Path.Combine(Application.persistentDataPath, fileName), lines);
		}

		/// <summary>
		/// Checks every badge and achievement; the badges earned add into LASTSUM and multiply
		/// LASTMUL, which then make the level's points.
		/// </summary>
		public void ProcessBadges(){
			SyderRetroBadgeLogic.LASTSUM = 0.0f;
			SyderRetroBadgeLogic.LASTMUL = 1.0f;
			foreach(Type type in typeof(SyderRetroBadgeLogic).Assembly.GetTypes())
			{
				if(!type.IsSubclassOf(typeof(SyderRetroBadgeLogic)))
				{
					continue;
				}
				// A fresh instance of each subclass is made on every call, through its public
				// parameterless constructor.
				SyderRetroBadgeLogic badge = (SyderRetroBadgeLogic)Activator.CreateInstance(type);
				if(badge.Check() && !badge.achievement)
				{
					SyderRetroBadgeLogic.LASTSUM = badge.Compute(SyderRetroBadgeLogic.LASTSUM);
				}
			}
			AttributeLogic points = GetLevelStat("Points");
			// Example: Points 100, LASTSUM 20 and LASTMUL 1.5 give (100 + 20) × 1.5 = 180.
			points.floatValue = (points.floatValue + SyderRetroBadgeLogic.LASTSUM) * SyderRetroBadgeLogic.LASTMUL;
		}

		public void SetUpPlayerShipAttributesForNextLevel(){
			// Only BombCharge returns to its start value. A ship without BombCharge gets one
			// added, starting at 0.
			AttributeLogic bombCharge = SyderRetroGame.current.logic.player.ship.attributes.GetAttribute("BombCharge");
			bombCharge.floatValue = bombCharge.def.startFloatValue;
		}

		public void SetUpPlayerShipAttributesForNextLevelOnLose(){
			foreach(AttributeLogic attribute in SyderRetroGame.current.logic.player.ship.attributes.Values)
			{
				attribute.floatValue = attribute.def.startFloatValue;
			}
		}
	}
}
