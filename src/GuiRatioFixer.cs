/*
 * When Main runs, rescales x so the GUI keeps its shape on screens whose ratio differs from the
 * native one.
 */
using UnityEngine;
using System;

[Serializable]
public class GuiRatioFixer : MonoBehaviour
{
    public float m_NativeRatio = 4.0f / 3.0f;
    
    public void Main()
    {
		// Adding 0.0f forces float division; a 16:9 screen gives 1.778, so x scale is multiplied
		// by 1.333/1.778, which is 0.75.
		float ratio = (Screen.width + 0.0f) / Screen.height;
		
        float scale = transform.localScale.x * (m_NativeRatio/ratio);
		transform.localScale = new Vector3(scale, transform.localScale.y, transform.localScale.z);
    }
}
