using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh: empty scene and preferences, ad SDK not set up, the log captured.</summary>
public abstract class SceneTest : IDisposable {
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter ();

	protected SceneTest () {
		Host.Reset ();
		SelteMex.TenlogixAds.tenlogixAdsSdk_initialized = false;
		Screen.width = 960;
		Screen.height = 640;
		SystemInfo.supportsImageEffects = true;
		Console.SetOut (log);
	}

	protected string Log { get { return log.ToString (); } }

	public void Dispose () {
		Console.SetOut (console);
	}

	protected static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Host.Frame ();
	}

	/// <summary>The script on an object of its own, each unset object or component field given an object (with a rigidbody) of its name.</summary>
	protected static T Make<T> () where T : MonoBehaviour {
		return (T)Make (typeof(T));
	}

	protected static MonoBehaviour Make (Type type) {
		MonoBehaviour script = (MonoBehaviour)Add (new GameObject (type.Name), type);
		foreach (FieldInfo f in type.GetFields ())
			if (f.GetValue (script) == null && (f.FieldType == typeof(GameObject) || f.FieldType.IsSubclassOf (typeof(Component)))) {
				GameObject o = new GameObject (f.Name);
				o.AddComponent<Rigidbody> ();
				f.SetValue (script, f.FieldType == typeof(GameObject) ? o : f.FieldType == typeof(Transform) ? o.transform
					: Add (o, f.FieldType));
			}
		return script;
	}

	static object Add (GameObject o, Type type) {
		return typeof(GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (o, null);
	}
}
