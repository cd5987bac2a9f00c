/*
 * Shows the static total on screen whenever it rises. When the crate counter reaches zero, it
 * marks the level done, keeps the best score in PlayerPrefs and loads the next scene through
 * AutoFade. When the ball counter reaches zero, it turns into a menu: hitting Score restarts from
 * scene 1, and hitting Again retries the current level.
 */
using UnityEngine;

public class Scor : MonoBehaviour {
	public TextMesh scor;
	public static int puncte;
	
	public Ray ray;
	public RaycastHit hit;
	/// <summary>
	/// Total at level start. Again restores it, so a retry drops the points earned in the failed
	/// attempt.
	/// </summary>
	public int puncteinitial;
	
	public GameObject bAgain;
	public GameObject bGameOver;
	public int ultimuscor;
	
	public info script_info;
	
	public Ball script_ball;
	
	public AudioClip normal_ambianta;
	
	void Start () 
	{
		script_ball = (Ball)GameObject.Find("Ball").GetComponent("Ball");
		script_info = (info)Camera.main.GetComponent("info");	
		puncteinitial = puncte;
		
		renderer.material.color = new Color(1,1,1,.5f);
	}
	
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{
			if(Application.loadedLevel >= 17){
				GameObject.FindWithTag("Ambianta").audio.Stop();
				GameObject.FindWithTag("Ambianta").audio.clip = normal_ambianta;
				GameObject.FindWithTag("Ambianta").audio.Play();				
			}
			bAgain.active = false;
			bGameOver.active = false;			
			script_ball.gameover = false;
			GameObject.Find("AutoFade").SendMessage("LoadLevel", 1);
		}
		
		// The text is rewritten only when the score rises.
		if (puncte > ultimuscor) 
		{
			scor.text = "Score " + puncte;
			ultimuscor = puncte;
		}
		
		if(script_info.contor_cutii == 0)
			if(Application.loadedLevel != 25)
				{
			
					// Scene indexes from 17 up use a second key series; for example, scene 18
					// saves LEVEL2.3.
					if(Application.loadedLevel < 17)
						PlayerPrefs.SetInt("LEVEL" +  Application.loadedLevel, 1);
					else
						PlayerPrefs.SetInt("LEVEL2." +  (Application.loadedLevel - 15), 1);
						
					if(PlayerPrefs.GetInt("SCORE") < puncte){
						PlayerPrefs.SetInt("SCORE", puncte);
					}
						
					PlayerPrefs.Save();
					// Scene 16 returns to scene 1 instead of advancing. Scene 25, handled below,
					// also returns to scene 1, after disabling the main camera.
					if(Application.loadedLevel == 16)
						GameObject.Find("AutoFade").SendMessage("LoadLevel", 1);
					else
						GameObject.Find("AutoFade").SendMessage("LoadLevel", Application.loadedLevel + 1);
				}
				else{
					if(PlayerPrefs.GetInt("SCORE") < puncte){
						PlayerPrefs.SetInt("SCORE", puncte);
					}
					
					Camera.main.active = false;
					GameObject.Find("AutoFade").SendMessage("LoadLevel", 1);
				}
		
		// Out of balls: the buttons appear, and this object becomes opaque, gets its collider
		// enabled and moves to x -4.8.
		if(script_info.contor_mingii == 0)
		{
			bAgain.active = true;
			bGameOver.active = true;
			
			renderer.material.color = new Color(1,1,1,1);
			collider.enabled = true;
			scor.text = "Menu";

			Vector3 vecPosOver = transform.position;
			vecPosOver.x = -4.8f;
			transform.position = vecPosOver;
			
			
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Input.GetMouseButtonDown(0)){
				if(Physics.Raycast(ray, out hit)){
					if(hit.transform.name == "Score"){
						bAgain.active = false;
						bGameOver.active = false;
						
						puncte = 0;
						GameObject.Find("AutoFade").SendMessage("LoadLevel", 1);
					}
					if(hit.transform.name == "Again"){
						bAgain.active = false;
						bGameOver.active = false;
						
						puncte = puncteinitial;
						GameObject.Find("AutoFade").SendMessage("LoadLevel", Application.loadedLevel);
					}
				}
			}
		}
	}
	
}
