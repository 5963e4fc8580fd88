using UnityEngine;
using System;

[Serializable]
public class MouseCursor : MonoBehaviour
{
	private Vector3 anchorPoint = new Vector3(-15,50,0);
	private Vector3 textureSize = new Vector3(52,52,0);
	
	private GUITexture gt; // Cached reference to the texture that we're using
	
	/// <summary>
	/// Read once when the component is created.
	/// </summary>
	private int graphicsSetting = PlayerPrefs.GetInt("UnityGraphicsQuality");
	
	public void Update()
	{
		Vector3 mp = Input.mousePosition;
		
		Vector3 position = transform.position;
		// Mouse pixels are converted to 0..1 viewport coordinates, as GUITexture positions expect.
		position.x = mp.x / Screen.width;
		position.y = mp.y / Screen.height;
		transform.position = position;
	}
	
	public void Main()
	{
		gt=(GUITexture)GetComponent(typeof(GUITexture));
		// In these cases the system cursor is shown and the custom cursor object is removed.
		if((Application.platform == RuntimePlatform.OSXDashboardPlayer)
			||(Application.platform == RuntimePlatform.OSXEditor)
			||(Application.platform == RuntimePlatform.OSXWebPlayer)
			||(Application.platform == RuntimePlatform.WindowsWebPlayer)
			||(Screen.fullScreen == false))
		{
			Screen.showCursor = true;
			Destroy(gameObject);
			return;
		}
		
		if (gt) // Make sure that the texture exists
		{
			gt.texture.filterMode=FilterMode.Point;
	
			// Make sure that our parent transform (the one that this script is attached to), is sized to (0,0,0). 
			// For some reason the GUITexture wants to add the texture size to the parent transforms scale. 
			// What's even weirder is that it add's a 1:1 sized texture if the transform is left at (1,1,1)
			transform.localScale = Vector3.zero;
	
			// Adjust the position of our texture
			Rect inset = gt.pixelInset;
			// With anchor (-15,50) and size 52 the inset spans x 15..67 and y -50..2, so the
			// anchor pixel sits at the mouse point.
			inset.xMin = anchorPoint.x * -1;
			inset.xMax = textureSize.x - anchorPoint.x;
			inset.yMin = anchorPoint.y * -1;
			inset.yMax = textureSize.y - anchorPoint.y;
			gt.pixelInset = inset;
	
			
			Screen.showCursor = false; // And last but not least, get rid of the actual mouse cursor.
		}
		else // some cursory error checking never hurt anyone
		   Debug.Log("Error: MouseCursor requires a GUITexture component");
	}
}
