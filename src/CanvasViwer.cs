using UnityEngine;

public class CanvasViwer : MonoBehaviour {

	public GameObject mainMenuViewer;
	public bool isDoneAnimating;

	// Use this for initialization
	void Start () {
		mainMenuViewer.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if (isDoneAnimating) {
			mainMenuViewer.SetActive (true);
		}
	}

	public void doneAnimating(){
		isDoneAnimating = true;
	}
}
