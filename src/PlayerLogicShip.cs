/*
 * Player ship that adds a bomb-charge cycle and life-based respawn to the shared ship logic.
 * Update looks up the BombCharge and BombNumber attributes the first time it runs. From then on it
 * turns a full charge into one more bomb, up to the configured maximum. DestroyShip either ends
 * the game or spends a life, depending on the difficulty's RespawnMode.
 */
using UnityEngine;

namespace SyderRetro {
	public class PlayerLogicShip : GenericLogicShip {
		public PlayerLogicShip(){
		}

		protected Player _player;

		public Player player{
			get {return _player;}
			// Assigning a player triggers the SetUpPlayer hook, which is empty here.
			set { _player = value; SetUpPlayer();}
		}

		protected AttributeLogic _bombCharge;
		protected AttributeLogic _bombNumber;

		public virtual void SetUpPlayer(){

		}

		public override void Update () {
			// God mode skips the base update, while the bomb logic below still runs.
			if(!SyderRetroGame.GODMODE)
			{
				base.Update ();
			}

			if(_bombCharge != null)
			{
				// Once the charge reaches its maximum, it resets to the minimum. A bomb is added
				// only when the count is below BombMaxNumber, so at the cap the charge is lost.
				if(_bombCharge.floatValue >= _bombCharge.def.maxFloatValue)
				{
					
					_bombCharge.floatValue = _bombCharge.def.minFloatValue;

					if(_bombNumber.floatValue < SyderRetroDef.Self.Config.BombMaxNumber)
					{
						_bombNumber.floatValue++;

						if(this.shipDef.BombChargeAnimation != null)
						{
							ShipGfxScript.CreateFromDef(this.view, this.shipDef.BombChargeAnimation);
						}

						((PlayerViewShip)this.view).BombUp();
					}
				}
				
			}else{
				// The first Update only fetches the attributes, so charge checks begin on the next
				// frame.
				_bombCharge = attributes.GetAttribute("BombCharge");
				_bombNumber = attributes.GetAttribute("BombNumber");
			}

		}

		public override void DestroyShip ()
		{
			// RespawnMode 0 means one death ends the game. Components are released before LoseDo,
			// and the destroy event fires last.
			if(SyderRetroOptions.currentDifficulty.RespawnMode == 0)
			{
				Release();
				
				SyderRetroGame.current.logic.LoseDo ();
				this.DispatchOnDestroy();
				
				
			}else
			{
				AttributeLogic atr = this.attributes.GetAttribute("LifeNumber");
				
				atr.SubFloat(1.0f);
				
				// With 3 lives, a death leaves 2: the ship gets a fresh health shield and keeps
				// playing. With 1 life, a death leaves 0 and the game is lost.
				if(atr.floatValue>=1.0f)
				{
					this.DispatchOnDestroy();
					new ShieldLogic_Base("Shield_Health").AddToShip(this);
				}else
				{
					Release();
					
					SyderRetroGame.current.logic.LoseDo ();
					this.DispatchOnDestroy();
				}
			}
		}

		public void Release()
		{
			this.DestroyAllComponents();
		}
	}
}
