/*
 * Runs a unit's death. notifyDie plays a death sound and a death animation, reports the unit to
 * the battle controller, and schedules the object to be hidden after a random delay. An animator
 * event can end that wait early through animatorDieCallbackEvent0. Whichever comes first
 * deactivates the object and cancels the pending timer. Gate units are never deactivated here, and
 * they get their own death sound and animation.
 */
using UnityEngine;
using DragonUnity.Define;

public class DieController : MonoBehaviour {
	/// <summary>
	/// minDestroyCooldownTime and maxDestroyCooldownTime bound, in seconds, the random delay before
	/// the dead unit's object is deactivated.
	/// </summary>
	[Header("Sau khi hp <= 0, thì sau khoảng time này sẽ destroy object.")]
	public float minDestroyCooldownTime;
	public float maxDestroyCooldownTime;

	[Header("Unit")]
	public UnitV2 unit;
	[Header("Battle controller.")]
	public BattleTurnController battleController;
    public IBattleAdapter battleAdapter
    {
        get { return battleController.battleDataAdapter; }
    }
    
	public void notifyDie(){
		playDieSound ();
		playDieAnim();
		battleController.onUnitDie (unit);
		// Float Random.Range picks a value between the two bounds, inclusive; for example, 1.5 and
		// 2.5 give a delay anywhere from 1.5 to 2.5 seconds.
		float cooldown = UnityEngine.Random.Range (minDestroyCooldownTime, maxDestroyCooldownTime);
		// Invoke finds the method by its string name, so renaming outOfDestroyCooldownTime stops
		// this timer without a compile error.
		this.Invoke ("outOfDestroyCooldownTime", cooldown);
	}

    /// <summary>
    /// Called from an animation event; the int argument is ignored and the object is hidden at
    /// once.
    /// </summary>
    public void animatorDieCallbackEvent0(int unitAnim){
        outOfDestroyCooldownTime();
    }

    void outOfDestroyCooldownTime()
    {
        // Gates stay active, so for them this does nothing and their death animation stays
        // visible.
        if (!unit.isGate())
        {
            // Cancelling the pending Invoke stops a second call when the animation event fired
            // before the timer ran out.
            this.CancelInvoke("outOfDestroyCooldownTime");
            this.gameObject.SetActive(false);
        }
	}

	void playDieSound(){
		// A single roll in [0, 1] picks the clip for the matched unit group: thresholds 0.3 and
		// 0.6 split three ways, and 0.5 splits two ways. For example, 0.45 for type 32 plays
		// RangerDie2. Units that match no branch play no sound.
		float random = Random.Range (0f, 1f);
		if (unit.unitTypeId == 32) {
			if (random < 0.3f) {
				SoundEffectController.spawn0 (SoundType.RangerDie1);
			} else if (random < 0.6f) {
				SoundEffectController.spawn0 (SoundType.RangerDie2);
			} else if (random < 1f) {
				SoundEffectController.spawn0 (SoundType.RangerDie3);
			}
		} else if (unit.unitTypeId == 21 || unit.unitId == 201 || unit.unitId == 202) {
			if (random < 0.5f) {
				SoundEffectController.spawn0 (SoundType.GunnerDead1);
			} else if (random < 1f) {
				SoundEffectController.spawn0 (SoundType.GunnerDead1);
			}
		}else if (unit.unitTypeId == 13) {
			if (random < 0.5f) {
				SoundEffectController.spawn0 (SoundType.BruteDead1);
			} else if (random < 1f) {
				SoundEffectController.spawn0 (SoundType.BruteDead2);
			}
		}else if (unit.unitTypeId == 43) {
			if (random < 0.3f) {
				SoundEffectController.spawn0 (SoundType.RaiderDead1);
			} else if (random < 0.6f) {
				SoundEffectController.spawn0 (SoundType.RaiderDead2);
			} else if (random < 1f) {
				SoundEffectController.spawn0 (SoundType.RaiderDead3);
			}
		}else if (unit.unitTypeId == 42) {
			if (random < 0.5f) {
				SoundEffectController.spawn0 (SoundType.CentaurDead1);
			} else if (random < 1f) {
				SoundEffectController.spawn0 (SoundType.CentaurDead2);
			}
		}else if (unit.unitTypeId == 24) {
			if (random < 0.5f) {
				SoundEffectController.spawn0 (SoundType.AcolyteDead1);
			} else if (random < 1f) {
				SoundEffectController.spawn0 (SoundType.AcolyteDead2);
			}
		}else if (unit.unitTypeId == 44 || unit.unitTypeId == 14 || unit.unitTypeId == 34 || unit.unitTypeId == 16 || unit.unitTypeId == 26 || unit.unitTypeId == 36 || unit.unitTypeId == 46) {
			if (random < 0.3f) {
				SoundEffectController.spawn0 (SoundType.UndeadDead1);
			} else if (random < 0.6f) {
				SoundEffectController.spawn0 (SoundType.UndeadDead2);
			} else if (random < 1f) {
				SoundEffectController.spawn0 (SoundType.UndeadDead3);
			}
		}else if (unit.unitTypeId == 22) {
			if (random < 0.5f) {
				SoundEffectController.spawn0 (SoundType.WizardDead1);
			} else if (random < 1f) {
				SoundEffectController.spawn0 (SoundType.WizardDead2);
			}
		}else if (unit.unitTypeId == 11 || unit.unitTypeId == 12 || unit.unitTypeId == 15 || 
			unit.unitTypeId == 16 || unit.unitTypeId == 23 || unit.unitTypeId == 25 || 
			unit.unitTypeId == 26 || unit.unitTypeId == 31 || unit.unitTypeId == 33 || unit.unitTypeId == 36 || unit.unitId == 101 ||
			unit.unitId == 301 || unit.unitId == 302  || unit.unitId == 102  || unit.unitId == 103) {
			if (random < 0.5f) {
				SoundEffectController.spawn0 (SoundType.Dead_1);
			} else if (random < 1f) {
				SoundEffectController.spawn0 (SoundType.Dead_2);
			}
		} else if (unit.unitId == 401 || unit.unitId == 402) {
			if (random < 0.5f) {
				SoundEffectController.spawn0 (SoundType.Horse_1);
			} else if (random < 1f) {
				SoundEffectController.spawn0 (SoundType.Horse_2);
			}
		}else if (unit.unitTypeId == 41) {
			if (random < 0.3f) {
				SoundEffectController.spawn0 (SoundType.Knight_Dead_1);
			} else if (random < 0.6f) {
				SoundEffectController.spawn0 (SoundType.Knight_Dead_2);
			} else if (random < 1f) {
				SoundEffectController.spawn0 (SoundType.Knight_Dead_3);
			}
		}
	}

	void playDieAnim(){
		// Gates and heroes always use the base Die state. Other units pick Die, Die1 or Die2, with
		// roughly 30, 30 and 40 percent chances.
		if(unit.isGate()){
            playDieGate();
        }
		else if(unit.isHero()){
            unit.playDieAnim(UnitV2AnimState.Die);
        }
		else{
			float random = Random.Range (0f, 1f);
			if (random < 0.3f) {
				unit.playDieAnim(UnitV2AnimState.Die);
			} else if (random < 0.6f) {
				unit.playDieAnim(UnitV2AnimState.Die1);
			} else if (random < 1f) {
				unit.playDieAnim(UnitV2AnimState.Die2);
			}
		}
	}

    void playDieGate()
    {
        // Stops the animator's playback, then plays the gate death sound and the Die state.
        if(unit.isGate()){
            unit.animator.StopPlayback();
            SoundEffectController.spawn0 (SoundType.Gate_Die);
            unit.playDieAnim(UnitV2AnimState.Die);
        }
    }
}
