/*
 * Each sirenCall flips the siren: count alternates 0 and 1, so the first call stops the
 * AudioSource, the second plays it, and so on.
 */
using UnityEngine;

public class DisableSiren : MonoBehaviour {

	public AudioSource sirenSound;
	int count;

	void Start () 
	{
		
	}

	void Update () 
	{
		
	}

	public void sirenCall()
	{
		if (count == 1)
		{
			sirenSound.Play();
		}else
		{
			sirenSound.Stop();
		}
		count ++;
		if (count == 2)
		{
			count = 0;
		}
	}
}
