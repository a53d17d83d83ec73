namespace SyderRetro {
	/// <summary>
	/// Marks the game-logic parts.
	/// </summary>
	public interface ISyderRetroLogic {
	}
}
