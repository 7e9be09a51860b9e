using UnityEngine;
using Xunit;

public class ControlsTests : SceneTest {
	int downs, ups;

	DialogButton Button () {
		GameObject hud = new GameObject ("HUDCamera") { tag = "HUDCamera" };
		hud.AddComponent<Camera> ();
		hud.transform.position = new Vector3 (0f, 0f, -10f);
		GameObject o = new GameObject ("Button") { tag = "Button" };
		o.AddComponent<BoxCollider> ();
		o.AddComponent<SpriteRenderer> ();
		DialogButton button = o.AddComponent<DialogButton> ();
		button.hasTexture = true;
		button.texture1 = new Sprite ();
		button.texture2 = new Sprite ();
		button.TouchDown_Click_Event += g => downs++;
		button.TouchUp_Click_Event += g => ups++;
		return button;
	}

	static Sprite Shown (DialogButton button) {
		return button.GetComponent<SpriteRenderer> ().sprite;
	}

	[Fact]
	public void ButtonPressedWithTheMouseShrinksAndRestores () {
		Screen.width = 1920;
		Screen.height = 1080;
		DialogButton button = Button ();
		button.multiResX = button.multiResY = true;
		button.transform.position = new Vector3 (1f, 0f, 0f);
		Host.Frame ();
		float scale = 640f / 960f * 1920f / 1080f;
		Assert.Equal (scale, button.transform.localScale.x, 3);
		Assert.Equal (scale, button.transform.position.x, 3);

		Input.mousePosition = button.cam.WorldToScreenPoint (button.transform.position);
		Input.mouseButtonDown = Input.mouseButtonHeld = true;
		Frames (30);
		Assert.Same (button.texture2, Shown (button));
		Assert.Equal (scale - 0.5f, button.transform.localScale.y, 2);
		Assert.Equal (1, downs);
		Input.mouseButtonUp = true;
		Input.mouseButtonHeld = false;
		Frames (30);
		Assert.Same (button.texture1, Shown (button));
		Assert.Equal (scale, button.transform.localScale.x, 3);
		Assert.Equal (1, ups);

		button.SetDisable (true);
		Input.mouseButtonDown = Input.mouseButtonHeld = true;
		Frames (30);
		Assert.Same (button.texture1, Shown (button));
		Assert.Equal (scale, button.transform.localScale.x, 3);
		Assert.Equal (1, downs);
		Input.mouseButtonUp = true;
		Input.mouseButtonHeld = false;
		Host.Frame ();
		Assert.Equal (1, ups);
	}

	[Fact]
	public void ButtonAnswersTouchesOnPhones () {
		Application.platform = RuntimePlatform.Android;
		DialogButton button = Button ();
		Host.Frame ();
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2 (100f, 100f) } };
		Host.Frame ();
		Assert.Equal (0, downs);
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2 (480f, 320f) } };
		Host.Frame ();
		Assert.Same (button.texture2, Shown (button));
		Assert.Equal (1, downs);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2 (480f, 320f) } };
		Frames (30);
		Assert.Same (button.texture1, Shown (button));
		Assert.Equal (1f, button.transform.localScale.x, 3);
		Assert.Equal (1, ups);
	}

	[Fact]
	public void SwipeOverAHundredPixelsLeftMovesTheObjectOnce () {
		SwipeControl swipe = new GameObject ("Swiper").AddComponent<SwipeControl> ();
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2 (500f, 300f) } };
		Host.Frame ();
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2 (420f, 240f) } };
		Frames (2);
		Assert.Equal (0f, swipe.transform.position.x);
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2 (399f, 300f) } };
		Frames (25);
		Assert.InRange (swipe.transform.position.x, -220f, -180f);
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2 (300f, 300f) } };
		Frames (25);
		Assert.InRange (swipe.transform.position.x, -220f, -180f);
	}

	[Fact]
	public void UtilsMapTheLayoutToTheScreenAndReadTheBackKey () {
		Screen.width = 1920;
		Screen.height = 1080;
		Assert.Equal (960f, Utils.getX (400f));
		Assert.Equal (540f, Utils.getY (240f));
		Assert.Equal (1920f, Utils.percX (800f));
		Assert.Equal (1080f, Utils.percY (480f));
		Assert.False (new Utils ().isBackKeyPressed ());
		Input.keysDown.Add ("escape");
		Assert.True (new Utils ().isBackKeyPressed ());
	}

	[Fact]
	public void ArrowsTurnToFaceTheirTargets () {
		ArrowMovement arrow = Make<ArrowMovement> ();
		ArrowsMovement arrows = Make<ArrowsMovement> ();
		arrow.target.position = arrows.planeTarget.position = new Vector3 (10f, 0f, 0f);
		Frames (3);
		Assert.Equal (1f, arrow.transform.forward.x, 3);
		Assert.Equal (1f, arrows.transform.forward.x, 3);
		arrow.target.position = new Vector3 (0f, 0f, -10f);
		Frames (3);
		Assert.Equal (-1f, arrow.transform.forward.z, 3);
	}

	[Fact]
	public void CarMovesForwardUntilSomethingIsWithinTwenty () {
		CarMoveForward mover = Make<CarMoveForward> ();
		mover.carToMove = mover.gameObject;
		GameObject wall = new GameObject ("Wall");
		wall.AddComponent<BoxCollider> ();
		wall.transform.position = new Vector3 (0f, 0f, 30f);
		for (int i = 0; i < 20; i++)
			Host.Frame (1f);
		Assert.Equal (9.9f, mover.transform.position.z, 3);
		Assert.Contains ("Collided with Wall", Log);
	}

	[Fact]
	public void TireFollowsTheGroundAndSkidsPastTheFrictionPeak () {
		TireToWheel tire = Make<TireToWheel> ();
		WheelCollider wheel = tire.wheelCollider;
		ParticleSystem skid = wheel.gameObject.AddComponent<ParticleSystem> ();
		wheel.transform.position = new Vector3 (0f, 1f, 0f);
		wheel.steerAngle = 30f;
		wheel.groundHit = new WheelHit { forwardSlip = 0.5f };
		Host.Frame ();
		Assert.Equal (500f, skid.emissionRate);
		Assert.Equal (-0.5f, tire.transform.localPosition.y, 3);
		Assert.False (skid.enableEmission);
		Assert.Equal (Quaternion.Euler (0f, 30f, 90f), tire.transform.localRotation);

		wheel.groundHit = new WheelHit { sidewaysSlip = -1f };
		Host.Frame ();
		Assert.True (skid.enableEmission);
		wheel.groundHit = null;
		Host.Frame ();
		Assert.Equal (-0.49f, tire.transform.localPosition.y, 3);
		Assert.False (skid.enableEmission);
	}
}
