namespace SyderRetro {
	/// <summary>
	/// A shield component of a ship, known by its name.
	/// </summary>
	public class ShieldLogic_Base {
		public string name;

		public ShieldLogic_Base(string name){
			this.name = name;
		}

		public void AddToShip(GenericLogicShip ship){
			ship.components.Add(this);
		}
	}
}
