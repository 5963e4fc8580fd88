/*
 * While grounded, pushes the enemy's parent rigidbody backward along this object's local axis.
 * Awake picks the force and ray length for a tank or a truck, and WheelsTouch sets isGrounded.
 */
using UnityEngine;
using System;

[Serializable]
public partial class MoveEnemy : MonoBehaviour
{
	public bool isTank = false;
	public bool isGrounded = false;
	private float targetForceTruck = 30.0f;
	private float targetForceTank = 55.0f;
	private float tankRayLength = 1.5f;
	private float truckRayLength = 1f;
	private float rayLength;
	private float forceApplied;
	private float targetForce = 0.0f;
	private Rigidbody parentRigidBody;
	
	private Vector3 contactPoint;
	
    public void Awake()
    {
    	// The body being pushed belongs to the parent, so this component must sit on a child of
    	// the enemy's rigidbody.
    	parentRigidBody = transform.parent.rigidbody;
    	
		if (isTank) {
			targetForce = targetForceTank;
			rayLength = tankRayLength;
		}
		else {
			targetForce = targetForceTruck;
			rayLength = truckRayLength;
		}
    }
    
	public void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.red;
		
		Vector3 forward = transform.TransformDirection(Vector3.down * rayLength);
		Gizmos.DrawRay (transform.position, forward);
		
		forward = transform.TransformDirection (Vector3.back);
		Gizmos.DrawRay (transform.position, forward);
	}
	
    public void FixedUpdate() {
		if (isGrounded == true) {
			// Force is applied at a point rayLength below this object, for example 1.5 units below
			// for a tank.
			contactPoint = transform.position + transform.TransformDirection(Vector3.down * rayLength);

			// The velocity term is the absolute x speed, so the push fades near the target. A tank
			// moving at x speed 20 gets (55 - 20) times the step time, and above 55 the push
			// reverses.
			forceApplied = (targetForce - parentRigidBody.velocity.x*Mathf.Sign(parentRigidBody.velocity.x)) * Time.deltaTime;
			
			// Acceleration mode ignores mass, so tanks and trucks respond the same way to equal
			// values.
			parentRigidBody.AddForceAtPosition(forceApplied * transform.TransformDirection(Vector3.back), contactPoint, ForceMode.Acceleration);
		}
    }
}
