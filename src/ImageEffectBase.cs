using UnityEngine;

[RequireComponent(typeof(Camera))]
[AddComponentMenu("")]
public class ImageEffectBase : MonoBehaviour 
{
    /// Provides a shader property that is set in the inspector 
	/// and a material instantiated from the shader
	public Shader shader;
	private Material m_Material;
	
	// Called by camera to apply image effect
	protected virtual void Start()
	{
		// Disable if we don't support image effects
		if (!SystemInfo.supportsImageEffects) {
      enabled = false;
			return;
		}

		// Disable the image effect if the shader can't
		// run on the users graphics card
		if (!shader || !shader.isSupported)
			enabled = false;
	}
	
	/// <summary>
	/// The material is built lazily from shader on first use. HideAndDontSave keeps it out of the
	/// hierarchy and out of scene saves, so OnDisable has to destroy it.
	/// </summary>
	protected Material material {
		get {
			if (m_Material == null) {
				m_Material = new Material (shader);
				m_Material.hideFlags = HideFlags.HideAndDontSave;
			}		
			return m_Material;
		}
	}
	
	protected virtual void OnDisable() 
	{
		if( m_Material ) {
			// DestroyImmediate is needed because this also runs in edit mode, and the getter
			// rebuilds the material if the component is re-enabled.
			DestroyImmediate( m_Material );
		}
	}
}
