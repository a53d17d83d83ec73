using System.Collections.Generic;

namespace SyderRetro {
	/// <summary>
	/// The bounds and start value of a numeric attribute.
	/// </summary>
	public class AttributeDef {
		public float minFloatValue;
		public float maxFloatValue;
		public float startFloatValue;

		public AttributeDef(float min, float max, float start){
			minFloatValue = min;
			maxFloatValue = max;
			startFloatValue = start;
		}
	}

	/// <summary>
	/// A numeric attribute's current value; it starts at its def's start value.
	/// </summary>
	public class AttributeLogic {
		public AttributeDef def;
		public float floatValue;

		public AttributeLogic(AttributeDef def){
			this.def = def;
			floatValue = def.startFloatValue;
		}

		public void SubFloat(float value){
			floatValue -= value;
		}
	}

	/// <summary>
	/// A set of attributes by name; asking for a missing one adds it with an unbounded def from 0.
	/// </summary>
	public class AttributesLogic : Dictionary<string, AttributeLogic> {
		public AttributeLogic GetAttribute(string name){
			AttributeLogic attribute;
			if(!TryGetValue(name, out attribute))
			{
				attribute = new AttributeLogic(new AttributeDef(0f, float.MaxValue, 0f));
				Add(name, attribute);
			}
			return attribute;
		}
	}
}
