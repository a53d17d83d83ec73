// Stand-in for the game engine's scene objects (UnityEngine): it keeps the live objects and their
// components so that the game's code runs; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		static readonly List<Object> live = new List<Object>();
		bool destroyed;

		public Object(){
			live.Add(this);
		}

		public static Object FindObjectOfType(Type type){
			return live.Find(o => type.IsInstanceOfType(o));
		}

		public static Object[] FindObjectsOfType(Type type){
			return live.FindAll(o => type.IsInstanceOfType(o)).ToArray();
		}

		// Removes the object (with a GameObject, its components too); like the engine's, a
		// destroyed object compares equal to null from then on.
		public static void Destroy(Object obj){
			// Unity defers destruction to the end of the frame; this stub marks the object and
			// drops it at once.
			if((object)obj == null) return;
			obj.destroyed = true;
			live.Remove(obj);
			GameObject go = obj as GameObject;
			if((object)go != null) go.components.ForEach(Destroy);
		}

		public static bool operator ==(Object a, Object b){
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if(aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b){
			return !(a == b);
		}

		public override bool Equals(object other){
			return other is Object o ? this == o : base.Equals(other);
		}

		public override int GetHashCode(){
			return base.GetHashCode();
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public string name;
		public int layer;
		public readonly Transform transform;
		public readonly Renderer renderer = new Renderer();

		public GameObject(string name){
			this.name = name;
			transform = new Transform(this);
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type){
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T[] GetComponents<T>(){
			List<T> found = new List<T>();
			foreach(Component c in components){
				if(c is T t && c != null) found.Add(t);
			}
			return found.ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class BoxCollider : Component {
	}

	public class Camera : Behaviour {
		public float fov = 60f;
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }
		/// <summary>
		/// Unity returns the first enabled camera tagged MainCamera; this returns the first live
		/// Camera of any tag.
		/// </summary>
		public static Camera main { get { return (Camera)FindObjectOfType(typeof(Camera)); } }
	}

	public class Transform {
		public Transform(GameObject gameObject){
			this.gameObject = gameObject;
		}

		public readonly GameObject gameObject;
		public Transform parent;
		/// <summary>
		/// Here position and localPosition are separate fields; in Unity, setting one moves the
		/// other.
		/// </summary>
		public Vector3 position;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.Euler(0f, 0f, 0f);
	}

	public class Renderer {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material {
		public int renderQueue = 2000;
	}
}
