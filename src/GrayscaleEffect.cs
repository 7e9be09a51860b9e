/*
 * Each rendered frame, passes textureRamp and rampOffset to the inherited material as _RampTex and
 * _RampOffset, then blits the camera image through it into destination.
 */
using UnityEngine;

[AddComponentMenu ("Image Effects/Grayscale")]
[ExecuteInEditMode]
public class GrayscaleEffect : ImageEffectBase 
{
	public Texture textureRamp;
	public float rampOffset;
	
	void OnRenderImage (RenderTexture source, RenderTexture destination) 
	{
		material.SetTexture ("_RampTex", textureRamp);
		material.SetFloat ("_RampOffset", rampOffset);

		Graphics.Blit (source, destination, material);
	}
}
