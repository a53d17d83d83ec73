// Stand-in for the maker's 3D GUI renderer (z4g0Lib.GUI3D): gadgets are scene objects that keep
// their prefab, text, 2D position and rectangle; nothing is drawn.
using UnityEngine;

namespace z4g0Lib.GUI3D {
	public class GUI3DScreen {
		public Vector3 scaleFactor = Vector3.one;
		public float scale9BorderFactor = 1f;
	}

	public class GUI3DGadget {
		public static GameObject CURRENT_GUI_LAYER;
		public static GUI3DScreen SCREEN3D;

		public static void InitializeScreen3D(){
			if(CURRENT_GUI_LAYER != null) return;
			CURRENT_GUI_LAYER = new GameObject("GUI3DLayer");
			SCREEN3D = new GUI3DScreen();
		}

		public GameObject GameObject { get; protected set; }

		protected GUI3DGadget(string name, Vector3 position, Vector3 rotation, Vector3 scale, GUI3DGadget parent){
			GameObject = new GameObject(name);
			if(parent != null) GameObject.transform.parent = parent.GameObject.transform;
			GameObject.transform.localPosition = position;
			GameObject.transform.localRotation = Quaternion.Euler(rotation);
			GameObject.transform.localScale = scale;
		}

		// Screen pixels; the renderer would place them on its layer.
		public void Set2DPosition(Vector2 position){
			GameObject.transform.localPosition = position;
		}

		public virtual void Initialize(){}

		public void Destroy(){
			Object.Destroy(GameObject);
		}
	}

	public class GUI3DTextPrefab : GUI3DGadget {
		public string prefabName;
		public string text;

		protected GUI3DTextPrefab(string name, string prefabName, Vector3 position, Vector3 rotation, Vector3 scale, GUI3DGadget parent, string text)
			: base(name, position, rotation, scale, parent){
			this.prefabName = prefabName;
			this.text = text;
		}

		public static GUI3DTextPrefab CreateTextPrefab(string name, string prefabName, Vector3 position, Vector3 rotation, Vector3 scale, GUI3DGadget parent, string text){
			return new GUI3DTextPrefab(name, prefabName, position, rotation, scale, parent, text);
		}

		public void MakeBorders(){}
	}

	public class GUI3DTextPrefab2D : GUI3DTextPrefab {
		protected GUI3DTextPrefab2D(string name, string prefabName, Vector3 position, Vector3 rotation, Vector3 scale, GUI3DGadget parent, string text)
			: base(name, prefabName, position, rotation, scale, parent, text){}

		public static new GUI3DTextPrefab2D CreateTextPrefab(string name, string prefabName, Vector3 position, Vector3 rotation, Vector3 scale, GUI3DGadget parent, string text){
			return new GUI3DTextPrefab2D(name, prefabName, position, rotation, scale, parent, text);
		}
	}

	public interface IGUIScale9 {
		GameObject GameObject { get; }
		Vector3 Scale { get; set; }
		void Set2DRect(Rect rect);
	}

	public class GUI3DScale9 : GUI3DGadget {
		public Rect rect;

		protected GUI3DScale9(string name, Vector3 position, Vector3 rotation, Vector3 scale, GUI3DGadget parent)
			: base(name, position, rotation, scale, parent){}

		public static GUI3DScale9 CreateScale9(string name, Texture2D texture, Rect border, float factor, Vector3 position, Vector3 rotation, Vector3 scale){
			return new GUI3DScale9(name, position, rotation, scale, null);
		}

		public void Set2DRect(Rect rect){
			this.rect = rect;
		}
	}

	public class GUI3DScale9GL : GUI3DScale9, IGUIScale9 {
		protected GUI3DScale9GL(string name, Vector3 position, Vector3 rotation, Vector3 scale, GUI3DGadget parent)
			: base(name, position, rotation, scale, parent){}

		public static GUI3DScale9GL CreateScale9GL(string name, Texture2D texture, Rect border, float factor, Vector3 position, Vector3 rotation, Vector3 scale, GUI3DGadget parent){
			return new GUI3DScale9GL(name, position, rotation, scale, parent);
		}

		public Vector3 Scale {
			get { return GameObject.transform.localScale; }
			set { GameObject.transform.localScale = value; }
		}
	}
}
