/*
 * Screen states for defining controls. They add nothing to the base state beyond a subclass for
 * defining a controller, which shares the same behaviour.
 */
using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro{
	public class SyderRetroLogicState_Controls_Define:SyderRetroLogicState
	{

		public SyderRetroLogicState_Controls_Define(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}

		
		public override void Initialize(){
			base.Initialize();
		}

		public override void Update(){
			base.Update();
		}
	}

	/// <summary>
	/// Exists only as a separate type; its behaviour is the same as its parent's.
	/// </summary>
	public class SyderRetroLogicState_Controls_DefineController:SyderRetroLogicState_Controls_Define
	{
		public SyderRetroLogicState_Controls_DefineController(SyderRetroLogic parentGameLogic):base(parentGameLogic){			
		}
	}
	
}
