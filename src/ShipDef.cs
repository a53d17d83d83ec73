using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace SyderRetro {
	/// <summary>
	/// A ship's definition as its file gives it: the types that make it, its attributes and the
	/// components it starts with.
	/// </summary>
	public class ShipDef {
		public string ID;
		public string Logic;
		public string View;
		public string BombChargeAnimation;
		public Dictionary<string, AttributeDef> Attributes = new Dictionary<string, AttributeDef>();
		public List<string> Components = new List<string>();

		public ShipDef(XElement ship){
			ID = (string)ship.Attribute("ID");
			Logic = (string)ship.Attribute("Logic");
			View = (string)ship.Attribute("View");
			BombChargeAnimation = (string)ship.Attribute("BombChargeAnimation");
			foreach(XElement attribute in ship.Elements("Attribute"))
			{
				Attributes[(string)attribute.Attribute("name")] = new AttributeDef(Number(attribute, "min"), Number(attribute, "max"), Number(attribute, "start"));
			}
			foreach(XElement component in ship.Elements("Component"))
			{
				Components.Add((string)component.Attribute("name"));
			}
		}

		static float Number(XElement element, string name){
			return float.Parse((string)element.Attribute(name), CultureInfo.InvariantCulture);
		}
	}
}
