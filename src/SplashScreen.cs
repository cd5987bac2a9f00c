/*
 * Splash scene. It registers itself as the instance, switches the Ambianta-tagged audio to
 * NewMusic, requests scene 1 at once, and draws LoadingScreen over the whole screen meanwhile.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour 
{

	private static SplashScreen instance;
 
	public static SplashScreen GetInstance()
	{
		return instance;
	}

	public Texture LoadingScreen;
	public AudioClip NewMusic;

	void Awake()
	{
		instance = this;
		GameObject MainMusic;
		MainMusic = GameObject.FindWithTag("Ambianta");
		MainMusic.audio.clip = NewMusic;
		MainMusic.audio.Play();	
	}

	void Start () 
	{
		
		Application.LoadLevel(1);
	}

	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), LoadingScreen);
	}


}
