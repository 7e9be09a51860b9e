// Stand-in of the Unity engine: the components the scripts use. Physics is not simulated and nothing is drawn:
// what physics or rendering would compute, the host sets.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Rigidbody : Component {
		public bool isKinematic;
		public Vector3 centerOfMass;
		public Vector3 velocity;

		/// <summary>Changes the velocity by the force over one frame, as on a mass of 1; no torque.</summary>
		public void AddForceAtPosition (Vector3 force, Vector3 position) {
			if (!isKinematic)
				velocity = velocity + force * Time.deltaTime;
		}
	}

	public class Collider : Component { }

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3 (1f, 1f, 1f);
	}

	public struct WheelFrictionCurve {
		public float extremumSlip;
	}

	public struct WheelHit {
		public Vector3 point;
		public float forwardSlip, sidewaysSlip;
	}

	/// <summary>What the scripts set stays as set; rpm and the ground contact (null when airborne) are the host's.</summary>
	public class WheelCollider : Collider {
		public float steerAngle, motorTorque, brakeTorque, rpm;
		public float radius = 0.5f, suspensionDistance = 0.3f;
		public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { extremumSlip = 1f };
		public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { extremumSlip = 1f };
		public WheelHit? groundHit;

		public bool GetGroundHit (out WheelHit hit) {
			hit = groundHit ?? new WheelHit ();
			return groundHit.HasValue;
		}
	}

	/// <summary>A plain orthographic camera looking along its forward axis.</summary>
	public class Camera : Component {
		public float orthographicSize = 5f;

		public Ray ScreenPointToRay (Vector3 position) {
			float unit = orthographicSize / (Screen.height / 2f);
			Vector3 offset = new Vector3 ((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0f);
			return new Ray (transform.position + transform.rotation * offset, transform.forward);
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 p = transform.InverseTransformPoint (position);
			float pixels = (Screen.height / 2f) / orthographicSize;
			return new Vector3 (Screen.width / 2f + p.x * pixels, Screen.height / 2f + p.y * pixels, p.z);
		}

		/// <summary>Renders one frame: each enabled script of the camera gets OnRenderImage.</summary>
		public void Render () {
			RenderTexture source = new RenderTexture (), destination = new RenderTexture ();
			foreach (MonoBehaviour s in gameObject.components.OfType<MonoBehaviour> ().ToList ())
				if (s.enabled)
					Host.Call (s, "OnRenderImage", source, destination);
		}
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component {
		public float emissionRate;
		public bool enableEmission = true;
	}

	public class Sprite : Object {
		public Rect rect, textureRect;
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class Texture : Object { }

	public class RenderTexture : Texture { }

	public class Shader : Object {
		public bool isSupported = true;
	}

	/// <summary>Keeps what is set on it.</summary>
	public class Material : Object {
		readonly Dictionary<string, object> properties = new Dictionary<string, object> ();

		public Material (Shader shader) { }

		public void SetTexture (string propertyName, Texture texture) {
			properties[propertyName] = texture;
		}

		public Texture GetTexture (string propertyName) {
			object v;
			return properties.TryGetValue (propertyName, out v) ? (Texture)v : null;
		}

		public void SetFloat (string propertyName, float value) {
			properties[propertyName] = value;
		}

		public float GetFloat (string propertyName) {
			object v;
			return properties.TryGetValue (propertyName, out v) ? (float)v : 0f;
		}
	}

	/// <summary>Draws nothing; Blit keeps the material the last render went through.</summary>
	public static class Graphics {
		public static Material lastBlitMaterial;

		public static void Blit (Texture source, RenderTexture dest, Material mat) {
			lastBlitMaterial = mat;
		}
	}

	public static class SystemInfo {
		public static bool supportsImageEffects = true;
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
