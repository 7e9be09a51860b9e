/*
 * Maps positions laid out for an 800×480 screen onto the current screen size, and checks the
 * Escape key.
 */
using UnityEngine;

public class Utils 
{

	public  bool isBackKeyPressed()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			return true;
		}
		
		return false; 
	}

	public static float getX(float valX)
	{
		
		// For example, valX=400 on a 1280-wide screen gives 50, then 640. percX and percY use the
		// same formula.
		float val = (valX/800)*100;
		
		return (val/100)*Screen.width;
		
	}
	
	public static float getY(float valY)
	{
		float val = (valY/480)*100;
		
		return (val/100)*Screen.height;
		
	}
	
		public static float percX(float valX)
	{
		
		float val = (valX/800)*100;
		
		return (val/100)*Screen.width;
		
	}
	
	public static float percY(float valY)
	{
		float val = (valY/480)*100;
		
		return (val/100)*Screen.height;
		
	}
}
