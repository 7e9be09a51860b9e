using UnityEngine;

public class NextScene : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void loadNextScene()
	{
		// level08 wraps around to level00; every other scene advances to the next build index.
		if(Application.loadedLevelName == "level08")
		{
			Application.LoadLevel("level00");
		}
		else
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}
	
	public void loadHomeScene()
	{
		Application.LoadLevel("level00");
	}
}
