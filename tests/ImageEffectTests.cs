/*
 * Checks the image-effect base through GrayscaleEffect and ColorCorrectionEffect on cameras.
 * Rendering blits through a material that carries the ramp texture and, for grayscale, the ramp
 * offset. Disabling an effect destroys that material and re-enabling builds a new one. Effects
 * switch themselves off when the shader is missing or unsupported or the system has no
 * image-effect support.
 */
using UnityEngine;
using Xunit;

public class ImageEffectTests : SceneTest {
	/// <summary>
	/// The effect goes on a new object with a camera, and its shader is set before the first frame
	/// so the start-up checks see it.
	/// </summary>
	static T Effect<T> (Shader shader) where T : ImageEffectBase, new() {
		GameObject o = new GameObject (typeof(T).Name);
		o.AddComponent<Camera> ();
		T effect = o.AddComponent<T> ();
		effect.shader = shader;
		return effect;
	}

	[Fact]
	public void EffectsRenderThroughTheirMaterialAndDropItWhenSwitchedOff () {
		GrayscaleEffect gray = Effect<GrayscaleEffect> (new Shader ());
		gray.textureRamp = new Texture ();
		gray.rampOffset = 0.3f;
		ColorCorrectionEffect color = Effect<ColorCorrectionEffect> (new Shader ());
		color.textureRamp = new Texture ();
		Host.Frame ();
		gray.GetComponent<Camera> ().Render ();
		// Graphics.lastBlitMaterial holds whichever material the most recent Render blitted with,
		// so it is read right after each render.
		Material material = Graphics.lastBlitMaterial;
		Assert.Same (gray.textureRamp, material.GetTexture ("_RampTex"));
		Assert.Equal (0.3f, material.GetFloat ("_RampOffset"));
		color.GetComponent<Camera> ().Render ();
		Assert.Same (color.textureRamp, Graphics.lastBlitMaterial.GetTexture ("_RampTex"));

		gray.enabled = false;
		// A destroyed Unity object converts to false, which is how the test sees that switching
		// off dropped the material.
		Assert.False (material);
		gray.enabled = true;
		gray.GetComponent<Camera> ().Render ();
		Assert.True (Graphics.lastBlitMaterial && Graphics.lastBlitMaterial != material);
	}

	[Fact]
	public void EffectsSwitchOffWhereTheyCannotRun () {
		ImageEffectBase noShader = Effect<GrayscaleEffect> (null);
		ImageEffectBase unsupported = Effect<GrayscaleEffect> (new Shader { isSupported = false });
		ImageEffectBase supported = Effect<ColorCorrectionEffect> (new Shader ());
		Host.Frame ();
		Assert.False (noShader.enabled || unsupported.enabled);
		Assert.True (supported.enabled);

		// With image effects unsupported, even a supported shader ends disabled; SceneTest sets
		// this flag back to true for every test.
		SystemInfo.supportsImageEffects = false;
		ImageEffectBase noEffects = Effect<ColorCorrectionEffect> (new Shader ());
		Host.Frame ();
		Assert.False (noEffects.enabled);
	}
}
