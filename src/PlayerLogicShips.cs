/*
 * Three ship variants that add nothing to PlayerLogicShip and only give each ship its own type.
 */
using UnityEngine;

namespace SyderRetro {
	public class PlayerLogicShip_Dart : PlayerLogicShip {
		public PlayerLogicShip_Dart(){}
	}

	public class PlayerLogicShip_Mule : PlayerLogicShip {
		public PlayerLogicShip_Mule(){}
	}

	public class PlayerLogicShip_Wasp : PlayerLogicShip {
		public PlayerLogicShip_Wasp(){}
	}
}
