/*
 * Options screen state whose setup and update defer entirely to the base state.
 */
using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro{
	public class SyderRetroLogicState_Options:SyderRetroLogicState
	{
		public SyderRetroLogicState_Options(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}
		

		public override void Initialize(){
			base.Initialize();
		}


		public override void Update(){
			base.Update();
		}
	}
}
