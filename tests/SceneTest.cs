using System;
using System.IO;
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

	protected static GameObject Body (string name = "body") {
		GameObject o = new GameObject (name);
		o.AddComponent<Rigidbody> ();
		return o;
	}
}
