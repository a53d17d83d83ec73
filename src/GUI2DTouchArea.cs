/*
 * Provides a screen rectangle that takes input from GUI2DTouchAreaManager. It registers itself
 * with the manager when constructed and unregisters in Destroy. The manager calls the Touch and
 * Mouse methods. These track a single finger or mouse button id and pass positions to the Down,
 * Pressed and Up hooks, which subclasses override. OnUp fires only when the owning id is released
 * inside the rectangle.
 */
using UnityEngine;

namespace SyderRetro
{
	public class GUI2DTouchArea {
		public delegate void AreaEvent();
		protected Rect _rectangle;
		/// <summary>
		/// -1 means no input owns the area; touch finger ids and mouse button numbers share this
		/// field.
		/// </summary>
		protected int _touchUniqueID = -1;
		
		public GUI2DTouchArea(Rect rectangle)
		{
			this._rectangle = rectangle;
			//Add it to the autoUpdate global list...
			GUI2DTouchAreaManager.Self.Add (this);
		}
		
		public int inputID
		{
			get {return _touchUniqueID;}
		}
		
		public virtual void Update()
		{
			
		}
		
		public virtual void Destroy()
		{
			GUI2DTouchAreaManager.Self.Remove(this);
		}
		
		public event AreaEvent OnUp;
		
		public bool Contains (Vector2 point)
		{
			return this._rectangle.Contains(point);
		}
		
		/// <summary>
		/// Any touch that starts inside takes ownership, replacing whatever id was held before.
		/// </summary>
		public virtual void TouchDownIn (Touch touch)
		{	
			_touchUniqueID = touch.fingerId;
			Down (touch.position);
		}
		
		public virtual void TouchDownOut (Touch touch)
		{
			
		}
		
		/// <summary>
		/// Acts only for the owning finger. The id is cleared before Up and OnUp run, so both see
		/// inputID as -1.
		/// </summary>
		public virtual void TouchUpIn (Touch touch)
		{
			if (touch.fingerId == _touchUniqueID)
			{
				_touchUniqueID = -1;
				Up(touch.position);
				if (OnUp != null)
				{
					OnUp();
				}
			}
		}
		
		/// <summary>
		/// A release outside still calls Up so the subclass can reset, but OnUp does not fire.
		/// </summary>
		public  virtual void TouchUpOut (Touch touch)
		{
			if (touch.fingerId == _touchUniqueID)
			{
				_touchUniqueID = -1;
				Up(touch.position);
			}
		}
		
		public virtual void TouchStayOrMoved (Touch touch)
		{
			
			if (touch.fingerId == _touchUniqueID)
			{
				Pressed (touch.position);
			}
		}
		
		
		
		
		/// <summary>
		/// Mouse input uses the button number as the owning id and reads the position from
		/// Input.mousePosition.
		/// </summary>
		public virtual void MouseDownIn (int mouseButton)
		{
			_touchUniqueID = mouseButton;
			Down (GUI2DTouchAreaManager.FixInputPosition(Input.mousePosition));
		}
		
		public virtual void MouseDownOut (int mouseButton)
		{
			
		}
		
		public virtual void MouseUpIn (int mouseButton)
		{
			if (mouseButton == _touchUniqueID)
			{
				_touchUniqueID = -1;
				Up (GUI2DTouchAreaManager.FixInputPosition(Input.mousePosition));
				if (OnUp != null)
				{
					OnUp();
				}
			}
		}
		
		public virtual void MouseUpOut (int mouseButton)
		{
			if (mouseButton == _touchUniqueID)
			{
				_touchUniqueID = -1;
				Up (GUI2DTouchAreaManager.FixInputPosition(Input.mousePosition));
			}
		}
		
		public virtual void MouseStayOrMoved (int mouseButton)
		{
			if (mouseButton == _touchUniqueID)
			{
				Pressed (GUI2DTouchAreaManager.FixInputPosition(Input.mousePosition));
			}
		}
		
		//This is overridden
		public virtual void Down (Vector2 position)
		{
			
		}
		public virtual void Up (Vector2 position)
		{
			
		}
		public virtual void Pressed (Vector2 position)
		{
			
		}
		
	}
}
