/*
 * Turns kills into score and drives a combo dial that sets the score multiplier. Each kill asks
 * for 45 more degrees of dial. Update applies that rotation, then lets the dial drift back, and
 * maps the dial angle to a multiplier from 1 to 6. Reaching 6 fires a camera shake and a particle
 * burst once.
 */
using System;

using UnityEngine;


[Serializable]
public class DamageController : MonoBehaviour
{
	public Score score;
	/// <summary>
	/// Current dial angle in degrees; it grows by 45 per applied kill and decays between kills.
	/// </summary>
	public float combo = 0;
	public float rotationTarget = 0;
	public int comboRotating = 0;
	
	public Transform comboDial;
	
	public int modifier = 1;
	
	public CameraShake cameras;
	
	public HolyCrapParticles holyCrapParticles;
	
	private bool didShake = false;
	
	public void KillTank()
	{
		GameObject myObject = GameObject.FindGameObjectWithTag("Score");
		Score score = (Score)myObject.GetComponent(typeof(Score));
		// The tank is scored at the multiplier in force before this kill, because the dial only
		// moves on the next Update.
		score.TankAddToScore(modifier);
		addToCombo();
	}
		
	public void KillTruck()
	{
		GameObject myObject = GameObject.FindGameObjectWithTag("Score");
		Score score = (Score)myObject.GetComponent(typeof(Score));
		score.TruckAddToScore(modifier);
		addToCombo();
	}
	
	public void addToCombo()
	{
		// Once combo reaches 180, kills still score but ask for no more rotation.
		if (combo < 180)
		{
			rotationTarget += 45;
			comboRotating = 1;
		}
	}
	
	/// <summary>
	/// Smoothstep of t between edge0 and edge1, clamped to 0..1. Update passes the edges in
	/// descending order, 0 and combo, so x works out as 1 - t/combo.
	/// </summary>
	public float Hermite(float edge1, float edge0, float t)
	{
		// Scale, bias and saturate x to 0..1 range
		float x = Mathf.Min(Mathf.Max((t - edge0) / (edge1 - edge0), 0.0f), 1.0f);
		// Evaluate polynomial
		float y = x * x * (3 - 2 * x);
		return y;
	}
	
	public void Update()
	{
		if (comboRotating == 1)
		{
			float localRot = rotationTarget;
			// Consumes the whole pending rotation in one frame, leaving rotationTarget at 0.
			rotationTarget -= localRot;
			
			// The step is applied only if it keeps combo under 180. At combo 90, 180 - 90 - 45 =
			// 45, so combo becomes 135. At exactly 135 the step is dropped, but after a little
			// decay (134.9) it passes and gives 179.9.
			float shouldStop = 180 - combo - localRot;
			if (shouldStop > 0)
			{
				comboDial.Rotate(0, 0, localRot);
				combo += localRot;
			}
			
			if (rotationTarget <= 1.0f)
			{
				comboRotating = 0;
			}
		}
		
		if (comboRotating == 0)
		{
			if (combo > 0)
			{
				// With t near 0, x is about 1 and so is hm. At combo 90 and deltaTime 0.02, x = 1
				// - 0.0002/90, which rounds to 1, so the dial loses about 1/3 degree per frame.
				float hm = Hermite(0, combo, Time.deltaTime * 0.01f);
				hm /= 3;
				combo -= hm;
				comboDial.Rotate(0, 0, hm * -1);
			}
		}
				
		// The bands share their edges and are checked in order, so a later band wins at a
		// boundary. Combo 10 gives 2, combo 36 gives 3, and combo 144 gives 6.
		if (combo <= 10)
		{
			modifier = 1;
		}
			
		if (combo >= 10 && combo <= 36)
		{
			modifier = 2;
		}
		
		if (combo >= 36 && combo <= 72)
		{
			modifier = 3;
		}
		
		if (combo >= 72 && combo <= 108)
		{
			modifier = 4;
		}
			
		if (combo >= 108 && combo <= 144)
		{
			modifier = 5;
		}
			
		if (combo >= 144 && combo <= 190)
		{
			modifier = 6;
		}
		
		if (modifier == 6)
		{
			// didShake limits the effects to one trigger per stay at multiplier 6; dropping below
			// 6 re-arms it.
			if (didShake == false)
			{
				cameras.doCoShake();
				
				holyCrapParticles.startEmit();
				didShake = true;
			}
		}
		else
		{
			didShake = false;
		}
	}
}
