// Stand-in for the maker's 2D GUI toolkit: it keeps the live components by name and what each is
// given (position, size, skin, text, texture, handlers); nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class EvilGui {
	static readonly EvilGui _instance = new EvilGui();

	// By full name: the gui's name, a dot, then the component's name within it.
	readonly Dictionary<string, EvilGuiComponent> components = new Dictionary<string, EvilGuiComponent>();

	public static EvilGui instance(){
		return _instance;
	}

	internal void Add(EvilGuiComponent component){
		components[component.gameObject.name] = component;
	}

	static string GuiOf(string fullName){
		int dot = fullName.IndexOf('.');
		return dot < 0 ? fullName : fullName.Substring(0, dot);
	}

	public void destroyGui(string gui){
		foreach(string name in new List<string>(components.Keys)){
			if(GuiOf(name) != gui) continue;
			Object.Destroy(components[name].gameObject);
			components.Remove(name);
		}
	}

	public EvilGuiComponent getComponent(string name){
		foreach(KeyValuePair<string, EvilGuiComponent> entry in components){
			bool named = entry.Key == name || entry.Key == GuiOf(entry.Key) + "." + name;
			if(named && entry.Value != null) return entry.Value;
		}
		return null;
	}
}

public class EvilGuiComponent : MonoBehaviour {
	public enum Align { Top, Middle, Bottom, Left, Right }

	public delegate void EvilGuiEvent(Vector3 coords, EvilGuiComponent cmp);

	readonly Dictionary<string, EvilGuiEvent> events = new Dictionary<string, EvilGuiEvent>();

	public int x, y, w, h, zorder;
	public Align horizontalAlign, verticalAlign;
	public string tagString;
	public string skin;
	public int fontSize;
	public Rect clipArea;
	public EvilGuiComponent parent;

	protected static T Create<T>(string name, int x, int y, int w, int h, EvilGuiComponent parent, Align vertical, Align horizontal) where T : EvilGuiComponent {
		T component = new GameObject(name).AddComponent<T>();
		component.x = x;
		component.y = y;
		component.w = w;
		component.h = h;
		component.parent = parent;
		component.verticalAlign = vertical;
		component.horizontalAlign = horizontal;
		if(parent != null){
			component.transform.parent = parent.transform;
			component.zorder = parent.zorder + 1;
		}
		EvilGui.instance().Add(component);
		return component;
	}

	public void setSkin(string skin){ this.skin = skin; }
	public void setFontSize(int size){ fontSize = size; }
	public void setClipArea(int x, int y, int w, int h){ clipArea = new Rect(x, y, w, h); }

	public void setAlignment(Align vertical, Align horizontal){
		verticalAlign = vertical;
		horizontalAlign = horizontal;
	}

	// The entry animation has nothing to draw.
	public void appear(float duration, float delay){}

	public virtual void Update(){}

	public void registerDelegate(string eventName, EvilGuiEvent handler){
		events[eventName] = handler;
	}

	// The host's side: raises the event as a click on the component would.
	public void raise(string eventName){
		EvilGuiEvent handler;
		if(events.TryGetValue(eventName, out handler) && handler != null) handler(transform.position, this);
	}
}

public class EvilGuiLabel : EvilGuiComponent {
	public string text;

	public static EvilGuiLabel create(string name, string text, int x, int y, EvilGuiComponent parent = null, Align vertical = Align.Top, Align horizontal = Align.Left){
		EvilGuiLabel label = Create<EvilGuiLabel>(name, x, y, 0, 0, parent, vertical, horizontal);
		label.text = text;
		return label;
	}
}

public class EvilGuiImage : EvilGuiComponent {
	public Texture2D texture;

	public static EvilGuiImage create(string name, Texture2D texture, int x, int y, int w, int h, EvilGuiComponent parent, Align vertical, Align horizontal){
		EvilGuiImage image = Create<EvilGuiImage>(name, x, y, w, h, parent, vertical, horizontal);
		image.texture = texture;
		return image;
	}
}

public class EvilGuiPanel : EvilGuiComponent {
	public static EvilGuiPanel create(string name, int x, int y, int w, int h, EvilGuiComponent parent, Align vertical, Align horizontal){
		return Create<EvilGuiPanel>(name, x, y, w, h, parent, vertical, horizontal);
	}
}

public class EvilGuiButton : EvilGuiComponent {
	public EvilGuiLabel labelScript;
	public EvilGuiPanel panelScript;

	public static EvilGuiButton create(string name, string text, int x, int y, int w, int h, EvilGuiComponent parent = null, Align vertical = Align.Top, Align horizontal = Align.Left){
		EvilGuiButton button = Create<EvilGuiButton>(name, x, y, w, h, parent, vertical, horizontal);
		button.panelScript = EvilGuiPanel.create(name + ".panel", 0, 0, w, h, button, Align.Top, Align.Left);
		button.labelScript = EvilGuiLabel.create(name + ".label", text, 0, 0, button, Align.Middle, Align.Middle);
		return button;
	}
}

public class EvilGuiWindow : EvilGuiComponent {
	public EvilGuiPanel panelScript;

	public static EvilGuiWindow create(string name, string title, int x, int y, int w, int h, bool draggable, EvilGuiComponent parent, Align vertical, Align horizontal){
		EvilGuiWindow window = Create<EvilGuiWindow>(name, x, y, w, h, parent, vertical, horizontal);
		window.panelScript = EvilGuiPanel.create(name + ".panel", 0, 0, w, h, window, Align.Top, Align.Left);
		return window;
	}
}
