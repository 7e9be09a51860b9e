/*
 * Each rendered frame, binds textureRamp to the inherited material's _RampTex and blits the camera
 * image through that material into destination.
 */
using UnityEngine;

[AddComponentMenu ("Image Effects/Color Correction (Ramp)")]
[ExecuteInEditMode]
public class ColorCorrectionEffect : ImageEffectBase 
{	
	public Texture textureRamp;
	
	void OnRenderImage (RenderTexture source, RenderTexture destination) 
	{
		material.SetTexture ("_RampTex", textureRamp);

		Graphics.Blit (source, destination, material);
	}	
}
