namespace SyderRetro {
	/// <summary>
	/// The player: the ship flown and the attributes kept across levels.
	/// </summary>
	public class Player {
		protected PlayerLogicShip _ship;

		public PlayerLogicShip ship {
			get { return _ship; }
			set {
				_ship = value;
				if(value != null)
				{
					value.player = this;
				}
			}
		}

		public AttributesLogic globalAttributes = new AttributesLogic();
	}
}
