using UnityEngine;

public partial class WheelsTouch : MonoBehaviour
{
	//the wheel colliders and the level collider they touch, set in the level
	public Collider frontRoller;
	public Collider backRoller;
	public Collider theLevel;
	//set when a wheel touches the level, cleared by MoveEnemy
	public bool isTouching = false;

	/// <summary>
	/// Each collider pair can show up from either side, so both orders of this and other collider
	/// are checked.
	/// </summary>
	void OnCollisionStay (Collision collisionInfo)
	{
		//foreach contact points, check if there is a front or back wheel and the ground object it is touching
		foreach (ContactPoint contact in collisionInfo.contacts) {
				//if the contact is the frontwheel or rear wheel
				if (contact.thisCollider == frontRoller || contact.thisCollider == backRoller) {
						//and if it is touching the level
						if (contact.otherCollider == theLevel) {
								//set it to true
								isTouching = true;
						}

				}
				//if the contact is the ground or level, check if it has the frontwheel or rear wheel there
				if (contact.otherCollider == frontRoller || contact.otherCollider == backRoller) {
						//its is touching the level with the tank
						if (contact.thisCollider == theLevel) {
								//set it to true for the moveScript
								isTouching = true;
						}
				}
		}
	}
}
