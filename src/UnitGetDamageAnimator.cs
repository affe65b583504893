/*
 * Plays the underatk animator state when the unit takes damage; init must run first to cache the
 * Animator.
 */
using UnityEngine;

public class UnitGetDamageAnimator : MonoBehaviour {
	private Animator animator;

	public void init(){
		animator = GetComponent<Animator>();
	}

	public void onGetDamage(){
		animator.Play(UnitV2AnimState.underatk.ToString());
	}
}
