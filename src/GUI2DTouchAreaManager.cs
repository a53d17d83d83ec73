/*
 * Runs as a lazily created singleton IProcess, handed to ApplicationManager.Run when first built.
 * Each Update sends every current touch to every registered area according to its phase. After
 * that it calls Update on each area.
 */
using UnityEngine;
using System.Collections.Generic;
using z4g0Lib.Processes;
using System;

namespace SyderRetro
{	
	public class GUI2DTouchAreaManager : IProcess  {
		protected static GUI2DTouchAreaManager _instance;
		protected List<GUI2DTouchArea> _areas = new List<GUI2DTouchArea>();
		
		public GUI2DTouchAreaManager()
		{
			ApplicationManager.Run(this); 
		}
		
		public static GUI2DTouchAreaManager Self
		{
			get
			{
				if (_instance == null)
				{
					_instance = new GUI2DTouchAreaManager();
				}
				return _instance;
			}
		}
		
		/// <summary>
		/// Returns the position unchanged; converting it to Vector3 sets z to 0.
		/// </summary>
		public static Vector3 FixInputPosition (Vector2 position)
		{
			return position;
		}
		
		public bool ignorePause
		{
			get
			{
				return false;
			}
		}
		
		public void Initialize(){}
		
		public void Update()
		{
			for (int i = 0 ; i < Input.touches.Length; i++)
			{
				Touch t = Input.touches[i];
				// Flips y so that it counts from the top of the screen: with height 720, a touch
				// at y 700 is tested at y 20.
				Vector2 testPoint = new Vector2(t.position.x,Screen.height - t.position.y);
				// Areas must not be added or removed inside these callbacks, because List<T>
				// throws InvalidOperationException when changed during foreach.
				foreach (GUI2DTouchArea area in this._areas)
				{
					bool contained = area.Contains (testPoint);
					if (t.phase == TouchPhase.Began)
					{
						if (contained)
						{
							area.TouchDownIn(t);
						}
						else
						{	
							area.TouchDownOut(t);
						}
					}
					// Every area receives moves and stationary touches; each one filters by its
					// own owning id.
					if (t.phase == TouchPhase.Stationary || t.phase == TouchPhase.Moved)
					{
						
						area.TouchStayOrMoved(t);
					}
					
					// A canceled touch releases its area as one ended outside, with no OnUp.
					if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
					{
						if (contained && t.phase == TouchPhase.Ended)
						{
							area.TouchUpIn(t);
						}
						else
						{
							area.TouchUpOut(t);
						}
					}
					
				}
			}
			foreach (GUI2DTouchArea area in this._areas)
			{
				area.Update();
			}
		}
		
		public void Destroy(){}
		
		public void Add(GUI2DTouchArea area)
		{
			this._areas.Add (area);
		}
		
		public void Remove (GUI2DTouchArea area)
		{
			this._areas.Remove(area);
		}
		
		
	}
}
