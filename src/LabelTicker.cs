using UnityEngine;

namespace SyderRetro
{
	/// <summary>
	/// Scrolls a label across its panel at 100 pixels a second, starting again once it has passed
	/// the panel's width.
	/// </summary>
	public class LabelTicker : MonoBehaviour
	{
		public const float SPEED = 100f;

		protected EvilGuiPanel _panel;
		protected EvilGuiLabel _label;
		protected float _position;

		public void TickMe(EvilGuiPanel panel, EvilGuiLabel label)
		{
			_panel = panel;
			_label = label;
			_position = 0f;
			_label.x = 0;
		}

		public void Update()
		{
			_position += SPEED * Time.deltaTime;
			if(_position > _panel.w)
			{
				_position = 0f;
			}
			_label.x = Mathf.RoundToInt(_position);
		}
	}
}
