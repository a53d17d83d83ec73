/*
 * Controls screen state whose setup and update defer entirely to the base state, so it keeps the
 * base handling of back input.
 */
using UnityEngine;
using z4g0Lib.Events;

namespace SyderRetro{
	public class SyderRetroLogicState_Controls:SyderRetroLogicState
	{
		public SyderRetroLogicState_Controls(SyderRetroLogic parentGameLogic):base(parentGameLogic){
		}

		public override void Initialize(){
			base.Initialize();
		}

		public override void Update(){
			base.Update();
		}
	}
}
