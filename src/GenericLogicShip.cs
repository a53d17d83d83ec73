/*
 * Builds a ship from its XML definition and runs it as a process. CreateFromFile parses the file
 * into a ShipDef, creates the logic and view objects from the type names it gives, copies each
 * defined attribute into a fresh AttributeLogic, builds the shield components and hands the ship
 * to ApplicationManager.Run. DestroyShip only raises OnDestroy, while Destroy only empties the
 * component list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using UnityEngine;
using z4g0Lib.Processes;

namespace SyderRetro {
	/// <summary>
	/// A ship's logic, made from its definition file and run as a process.
	/// </summary>
	public class GenericLogicShip : IProcess {
		public ShipDef shipDef;

		public ShipDef Def {
			get { return shipDef; }
		}

		public AttributesLogic attributes = new AttributesLogic();

		public MonoBehaviour view;

		public List<ShieldLogic_Base> components = new List<ShieldLogic_Base>();

		public delegate void ShipEvent(GenericLogicShip ship);

		public event ShipEvent OnDestroy;

		public bool ignorePause {
			get { return false; }
		}

		public virtual void Initialize(){
		}

		public virtual void Update(){
		}

		public void Destroy(){
			DestroyAllComponents();
		}

		public virtual void DestroyShip(){
			DispatchOnDestroy();
		}

		public void DestroyAllComponents(){
			components.Clear();
		}

		public void DispatchOnDestroy(){
			if(OnDestroy != null)
			{
				OnDestroy(this);
			}
		}

		/// <summary>
		/// Clearing first means a second call rebuilds the list instead of doubling it.
		/// </summary>
		public void SetupDefComponents(){
			DestroyAllComponents();
			foreach(string name in shipDef.Components)
			{
				new ShieldLogic_Base(name).AddToShip(this);
			}
		}

		/// <summary>
		/// Reads Resources/Ships/name.xml and runs the ship of the Logic type it names.
		/// </summary>
		public static T CreateFromFile<T>(string name) where T : GenericLogicShip {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", "Ships", name + ".xml");
			if(!File.Exists(file))
			{
				Trace.LogError("Ship not found: " + name);
				return null;
			}
			ShipDef def = new ShipDef(XElement.Load(file));
			// Type.GetType with true throws when no type SyderRetro.<Logic> exists, and the cast
			// throws when it is not a T. A bad file therefore fails here, whereas a missing file
			// returns null.
			T ship = (T)Activator.CreateInstance(Type.GetType("SyderRetro." + def.Logic, true));
			ship.shipDef = def;
			foreach(KeyValuePair<string, AttributeDef> attribute in def.Attributes)
			{
				ship.attributes.Add(attribute.Key, new AttributeLogic(attribute.Value));
			}
			ship.view = (MonoBehaviour)new GameObject(def.ID).AddComponent(Type.GetType("SyderRetro." + def.View, true));
			ship.SetupDefComponents();
			ApplicationManager.Run(ship);
			return ship;
		}
	}
}
