/*
 * Sets isGrounded on the parent's MoveEnemy while this trigger overlaps a collider tagged Level.
 */
using UnityEngine;
using System;

[Serializable]
public partial class WheelsTouch : MonoBehaviour
{
	private Transform parentObject;
	private MoveEnemy moveEnemy;
	
	public void Awake(){
		parentObject = transform.parent;
		moveEnemy = (MoveEnemy) parentObject.GetComponent(typeof(MoveEnemy));
	}

	public void OnTriggerEnter(object myCollision){
		if(((Component) myCollision).gameObject.tag == "Level")
		{
			moveEnemy.isGrounded = true;
		}
	}

	/// <summary>
	/// Leaving any one Level collider clears the flag, even if another is still being touched.
	/// </summary>
	public void OnTriggerExit(object myCollision){
		if(((Component) myCollision).gameObject.tag == "Level")
		{
			moveEnemy.isGrounded = false;
		}
	}
	
}
