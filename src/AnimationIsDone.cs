/*
 * Once the "Star" animation has stopped, spawns the explosion prefab and destroys the logo, both
 * exactly once.
 */
using System;

using UnityEngine;


[Serializable]
public class AnimationIsDone : MonoBehaviour
{
	public GameObject explosion;
	public GameObject logo;
	/// <summary>
	/// One-shot flag: 0 until the explosion spawns, then 1, so later frames skip the block.
	/// </summary>
	private int instantiatedExplosion = 0;

	public void Update()
	{
		if (animation.IsPlaying("Star") == false && instantiatedExplosion == 0)
		{
			Instantiate(explosion);
			instantiatedExplosion = 1;
			Destroy(logo);
		}
	}
}
