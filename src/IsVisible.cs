/*
 * Passes this renderer's visibility changes to the EnemyHit component on its grandparent, which
 * must exist two levels up.
 */
using UnityEngine;
using System;

[Serializable]
public class IsVisible : MonoBehaviour
{
	public void OnBecameVisible(){
		// Calling transform.parent.parent needs both parents to exist.
		Transform parent = transform.parent.parent;
		EnemyHit hit = (EnemyHit) parent.GetComponent(typeof(EnemyHit));
		hit.becameVisible();
	}
	
	public void OnBecameInvisible(){
		Transform parent = transform.parent.parent;
		EnemyHit hit = (EnemyHit) parent.GetComponent(typeof(EnemyHit));
		hit.becameInvisible();
	}
}
