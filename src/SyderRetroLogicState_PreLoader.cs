/*
 * Preloader state that writes a trace line on every frame it is updated.
 */
using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro{
	public class SyderRetroLogicState_PreLoader:SyderRetroLogicState
	{
		public SyderRetroLogicState_PreLoader(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		

		public override void Initialize(){
			base.Initialize();
		}


		public override void Update(){
			base.Update();
			Trace.Log("PreLoader");
		}
	}
}
