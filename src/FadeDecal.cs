using UnityEngine;

//make sure object stays in game for certain length of time
//fade out decal onces time limit is reaches
//destroy object
public partial class FadeDecal: MonoBehaviour
{
	//time until object gets destroyed and after that time the decal starts to fade out
	public float timeUntilFade = 10f;
	//the lerp constant used to fade out the decal
	public float fadeLerpConstant = 0.1f;
	//special time untill destroy
	public float timeUntilDestroy = 10f;
	//threshold of transparence until the object deletes itself
	public float clearThreshold = 0.1f;
	//0 while waiting, 1 while fading
	int state = 0;

	// Update is called once per frame
	void Update ()
	{
		// state is 0 while waiting, 1 while fading, and anything past 1 matches no case, so a
		// decal that is already being destroyed does nothing more.
		switch (state) {
		case 0:
				//decrease time until fading
				timeUntilFade -= Time.deltaTime;
				if (timeUntilFade < 0) {
						//move onto next stage
						state++;
				}
				break;
		case 1:
				//decrease the time untill destroy, when the decal has faded out
				timeUntilDestroy -= Time.deltaTime;
				// Two ways out of the fade: this timer runs out, or the alpha drops under
				// clearThreshold below, whichever comes first.
				if (timeUntilDestroy <= 0) {
						//move onto next state
						state++;
						//destroy the object, when this time hits 0
						Destroy (gameObject);
				}
				//fade all the materials out
				float alpha = Mathf.Lerp (renderer.material.color.a, 0f, Time.deltaTime * fadeLerpConstant);
				// Each frame the alpha moves a fraction deltaTime * fadeLerpConstant of the way to
				// 0, so the fade slows down as it goes; at 60 fps with 0.1 that is about 0.17
				// percent per frame.
				renderer.material.color = new Color (renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, alpha);
				//if the alpha is lower then the clearthreshold, go on to the next state
				if (renderer.material.color.a < clearThreshold) {
						//move onto the next state
						state++;
						//if the alpha is lower then the threshold, destroy the object and its decals
						Destroy (gameObject);
				}
				break;
		}
	}
}
