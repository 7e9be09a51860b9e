/*
 * Makes a world-space sprite button that works by raycasting from a camera. On press it shows
 * texture2, shrinks with an elastic iTween and raises TouchDown_Click_Event. On release it
 * restores the rest scale and texture1 and raises TouchUp_Click_Event. Android and iPhone read
 * touches, and other platforms read the left mouse button. Start first adapts scale and position
 * to the screen's aspect ratio, then records the resulting scale in px and py, which every later
 * tween returns to.
 */
using UnityEngine;

public class DialogButton : MonoBehaviour {
	
	public Sprite texture1;
	public Sprite texture2;
	bool isTouchDown;
	bool isActive =  true;
	public bool hasTexture;
	/// <summary>
	/// While disabled, presses are still tracked, but the sprite, the tweens and both events are
	/// suppressed.
	/// </summary>
	bool disabled;
	SpriteRenderer render;
	public Camera cam;
	
	/// <summary>
	/// Set to this transform on press and cleared on release; the mouse path uses it to know a
	/// press began here.
	/// </summary>
	Transform selected;
	float px,py;
	public int Tagging;
	/// <summary>
	/// Subtracted from the rest scale for the pressed look: with px = 1 and offsetX = 0.5, the
	/// pressed x scale is 0.5.
	/// </summary>
	public float offsetX =.5f, offsetY=.5f;
	
	public bool multiResX;
	public bool multiResY;
	
	public bool MultiresPosition =true;
	public bool MultiresScale =true;
	
	public int DefaultScreenHeight=640;
	
	public int DefaultScreenWidth=960;
	
	
	
	public event System.Action<GameObject> TouchDown_Click_Event;
	public event System.Action<GameObject> TouchUp_Click_Event;
	
	void Start(){

        // Every button that starts forces landscape-left orientation.
        Screen.orientation = ScreenOrientation.LandscapeLeft;

		
		// With no camera assigned, uses the camera on the object tagged HUDCamera.
		if(cam== null)cam = GameObject.FindGameObjectWithTag("HUDCamera").GetComponent<Camera>();

		if (MultiresScale && MultiresPosition){
			makeMultiresolution(true, true);		
		}else if(MultiresPosition) {
			makeMultiresolution(false, true);
		}else if(MultiresScale) {
			makeMultiresolution(true,false);		
		}
			
		
		// Read after the multiresolution step, so tweens restore the adjusted scale rather than
		// the scale set in the editor.
		px = gameObject.transform.localScale.x;
		py = gameObject.transform.localScale.y;
		// render must be a SpriteRenderer whenever hasTexture is true, or the sprite swaps have
		// nothing to set.
		render = gameObject.GetComponent<SpriteRenderer>();
	}
	
	/// <summary>
	/// This is the button's own flag, not GameObject.SetActive; false makes Update ignore all
	/// input.
	/// </summary>
	public void SetActive(bool s){
		isActive = s;
	}
	
	public bool GetActive(){
		return isActive;
	}
	
	public void SetDisable(bool s){
		 disabled = s;
	}
	
	public bool isDisabled(){
		return disabled;
	}
	
	public void Normal (){
		if(hasTexture){
			render.sprite = texture1;
		}
	}
	
	public void Selected(){
		if(hasTexture){
			render.sprite = texture2;
		}
	}
	
	void Update(){
		if (isActive) {
			// The mouse ray is built first; in the touch branch it is rebuilt for each touch.
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
				for(int i = 0;i < Input.touchCount; ++i){
					Touch touch = Input.GetTouch(i);
					ray = cam.ScreenPointToRay(touch.position);
					if(touch.phase == TouchPhase.Began ){
						// On touch, the hit must be tagged Button and be this exact transform; the
						// mouse path at 487 skips the tag check.
						if(Physics.Raycast(ray, out hit, 100) && hit.collider.tag == "Button" && hit.collider.transform == transform){
							selected = transform;
							isTouchDown = true;
							if(!disabled){
						
								if(hasTexture){
									render.sprite = texture2;
								}
								iTween.ScaleTo(gameObject,iTween.Hash("x", px-(offsetX), "y", py-(offsetY), "time", .4f, "easetype", iTween.EaseType.easeOutElastic));
							
							if(TouchDown_Click_Event != null)
								TouchDown_Click_Event(transform.gameObject);
							}
						}
					}else if( touch.phase == TouchPhase.Ended){
						// Any touch that ends releases the button, not only the finger that
						// pressed it.
						if(isTouchDown){
							isTouchDown = false;
							if(!disabled){
							iTween.ScaleTo(gameObject,iTween.Hash("x", px, "y", py, "time", .4f, "easetype", iTween.EaseType.easeOutElastic));
							if(hasTexture){
								render.sprite = texture1;
							}
							if(TouchUp_Click_Event != null)
								TouchUp_Click_Event(transform.gameObject);
						}
							
						}
						selected = null;
					}
				}
			}else{
					
				if(Input.GetMouseButtonDown(0)){
					if(Physics.Raycast(ray, out hit, 100) && hit.collider.transform == transform){
						selected = transform;
						isTouchDown = true;
						if(!disabled){
							if(hasTexture){
								render.sprite = texture2;
							}
							iTween.ScaleTo(gameObject,iTween.Hash("x", px-(offsetX), "y", py-(offsetY), "time", .4f, "easetype", iTween.EaseType.easeOutElastic));
							
							if(TouchDown_Click_Event != null)
								TouchDown_Click_Event(transform.gameObject);
						}
					}
				}
				// While the mouse is held over the button that was pressed, the pressed sprite and
				// tween are reapplied every frame.
				if(Input.GetMouseButton(0) && selected && !disabled){
						if(Physics.Raycast(ray, out hit, 100) && selected == hit.collider.transform ){
							if(isTouchDown){
								if(hasTexture){
									render.sprite = texture2;
								}
								iTween.ScaleTo(gameObject,iTween.Hash("x", px-(offsetX), "y", py-(offsetY), "time", .4f, "easetype", iTween.EaseType.easeOutElastic));
								
							}else{
								iTween.ScaleTo(gameObject,iTween.Hash("x", px, "y", py, "time", .4f, "easetype", iTween.EaseType.easeOutElastic));
							}
						}
				}else if(Input.GetMouseButtonUp(0) && selected){
						if(isTouchDown){
							isTouchDown = false;
							if(!disabled){
							iTween.ScaleTo(gameObject,iTween.Hash("x", px, "y", py, "time", .4f, "easetype", iTween.EaseType.easeOutElastic));	
							if(hasTexture){
								render.sprite = texture1;
							}
							if(TouchUp_Click_Event != null)
								TouchUp_Click_Event(transform.gameObject);
						}
							
						}
						selected = null;
				}
				
			}
			
		}
	}
	
	/// <summary>
	/// Centres a rect on the button's screen point. The y value is flipped because GUI coordinates
	/// start at the top-left while screen points start at the bottom-left.
	/// </summary>
	Rect createRect(){
		return new Rect(cam.WorldToScreenPoint(transform.position).x-Utils.getX(render.sprite.rect.width)/2,Screen.height-cam.WorldToScreenPoint(transform.position).y-Utils.getY(render.sprite.rect.height)/2,Utils.getX(render.sprite.textureRect.width),Utils.getY(render.sprite.textureRect.height));
	}
	
	
	/// <summary>
	/// The factor is (DefaultScreenHeight / DefaultScreenWidth) × (screenW / screenH). With 640/960
	/// on a 1920×1080 screen, that is 0.667 × 1.778 ≈ 1.185, so a scale of 1 becomes about 1.185.
	/// On any 3:2 screen the factor is 1.
	/// </summary>
	public void makeMultiresolution(bool MultiresScale, bool MultiresPosition){
		float screenW = Screen.width;
		float screenH = Screen.height;
		float w= transform.localScale.x;
		float h=transform.localScale.y;
		
		float W = w*DefaultScreenHeight/DefaultScreenWidth*screenW/screenH;
		float H = h*DefaultScreenHeight/DefaultScreenWidth*screenW/screenH;
		
		// Both flags give (W, H), and one flag alone gives a uniform scale from that axis. With
		// neither flag set, the scale is left unchanged.
		if (MultiresScale){
			if(multiResX && multiResY) {
				transform.localScale = new Vector3(W, H, transform.localScale.z);}
			else if(multiResX && !multiResY) {
				transform.localScale = new Vector3(W, W, transform.localScale.z);
			}else if(!multiResX && multiResY) {
				transform.localScale = new Vector3(H, H, transform.localScale.z);}	
		}
		
		// Only local x is scaled, which spreads buttons horizontally on wider screens.
		if(MultiresPosition){
			float newX = transform.localPosition.x*DefaultScreenHeight/DefaultScreenWidth*screenW/screenH;
			transform.localPosition= new Vector3(newX, transform.localPosition.y, transform.localPosition.z);}
		
	}
	
}
