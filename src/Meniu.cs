/*
 * Drives a 3D main menu: each frame Update casts a ray from the mouse into the scene and reacts to
 * clicks on objects it finds by name or tag. Clicks start levels, toggle music and sound, and move
 * the main camera between a main view, a level-select view, a customize view and a space view. The
 * flags play, customize and back, together with butonspace, hold which view the camera is easing
 * toward. Ball colour, mass and size tiers are bought with coins in OnGUI. Start seeds PlayerPrefs
 * defaults before calling Load, which rebuilds the ball from the saved choices.
 */
using UnityEngine;

[System.Serializable]
public class Meniu : MonoBehaviour
{
		/// <summary>
		/// Rebuilt from the mouse position at the start of every Update and reused by the raycasts
		/// in OnGUI, so GUI clicks test the mouse position of the latest Update.
		/// </summary>
		Ray ray;
		RaycastHit hit;
		/// <summary>
		/// play and customize pick the target view and back reverses it; Update moves the camera a
		/// little toward the chosen view each frame, so these flags act as the menu's state.
		/// </summary>
		public bool play=false;
		public bool back=false;
		public AudioClip SunetButon;
		public  bool customize=false;
		/// <summary>
		/// Index into culoare_bila and suffix of the COLOR0..COLOR4 ownership keys; kept between 0
		/// and 4 by the arrow handlers.
		/// </summary>
		private int  culoare = 0;
		/// <summary>
		/// Mass tier 1 to 5, suffix of the MASS1..MASS5 keys; it only changes the weight text, not
		/// the ball.
		/// </summary>
		public int masa = 1;
		public  int size = 1;
		/// <summary>
		/// Recomputed on every OnGUI pass while customizing, from the tiers shown that are not yet
		/// owned.
		/// </summary>
		public  int cost;
		public bool insuficient=false;
		/// <summary>
		/// Space view state: 0 is idle, 1 means the camera is moving to the space view, and 2 means
		/// it is moving back toward the level-select view.
		/// </summary>
		public short butonspace = 0;
		public AudioClip SpaceSoundtrack;
		public bool loading=false;
		public Texture imgback;
		public GUIStyle style;
		public Texture2D img_muzica_off;
		public Texture2D img_sunet_off;
		public Texture2D img_muzica_on;
		public Texture2D img_sunet_on;
		public Font font;
		public GUIStyle guiStyle;

		/// <summary>
		/// The order matches culoare 0 to 4 and the colour branches in Update, so the saved COLOR
		/// value can index this array directly.
		/// </summary>
		private Color[]  culoare_bila = new Color[]{Color.red,Color.magenta,Color.blue,Color.green,Color.yellow};
		

		public void Start ()
		{
				// A stored best score of 2000 or more unlocks the first space level and shows the
				// page of space level buttons; GetInt gives 0 when SCORE is not yet stored.
				if (PlayerPrefs.GetInt ("SCORE") >= 2000) {
						if (!PlayerPrefs.HasKey ("LEVEL2.1")) {
								PlayerPrefs.SetInt ("LEVEL2.1", 1);
								PlayerPrefs.Save ();
						}
						// GameObject.Find only finds active objects, so this lookup depends on
						// SpacePage being active in the scene when it loads.
						GameObject.Find ("SpacePage").SetActive (true);
				} else
						GameObject.Find ("SpacePage").SetActive (false);

				if (PlayerPrefs.GetInt ("SUNET") == 0) {

						audio.volume = 0;
						GameObject.Find ("Sunet").renderer.material.SetTexture ("_MainTex",img_sunet_off);
				
				} else {
						GameObject.Find ("Sunet").renderer.material.SetTexture ("_MainTex",img_sunet_on);
				}
				if (PlayerPrefs.GetInt ("MUZICA") == 0)
						GameObject.Find ("Muzica").renderer.material.SetTexture ("_MainTex",img_muzica_off);
				else
						GameObject.Find ("Muzica").renderer.material.SetTexture ("_MainTex",img_muzica_on);
				// The first level is always marked unlocked before the loop below, so button "1"
				// is never hidden.
				if (!PlayerPrefs.HasKey ("LEVEL1")) {
						PlayerPrefs.SetInt ("LEVEL1", 1);
						PlayerPrefs.Save ();
				}
				// Level buttons are objects named "1" to "15"; any level without a LEVEL key is
				// hidden, so only unlocked levels stay clickable.
				for (int i=1; i<16; i++) {
						if (!PlayerPrefs.HasKey ("LEVEL" + i))
								GameObject.Find (i.ToString ()).active = false;
						// The score check also keeps Find away from the "2.i" buttons while
						// SpacePage is hidden, because Find does not return objects under an
						// inactive parent.
						if (i<=9 && PlayerPrefs.GetInt("SCORE") >=2000 && !PlayerPrefs.HasKey ("LEVEL2." + i))
								GameObject.Find ("2."+i.ToString ()).SetActive (false);
				}
				imgback = (Texture)Resources.Load ("buton_back");
				cost = 0;
				if (!PlayerPrefs.HasKey ("COINS"))
						PlayerPrefs.SetInt ("COINS", 0);
				// First run: colour tier 0 is owned, tier 1 is not, and colour 0 (red) is
				// selected.
				if (!PlayerPrefs.HasKey ("COLOR0")) {
						PlayerPrefs.SetInt ("COLOR0", 1);
						PlayerPrefs.SetInt ("COLOR1", 0);
						PlayerPrefs.SetInt ("COLOR", 0);
				}
				if (!PlayerPrefs.HasKey ("MASS1")) {
						PlayerPrefs.SetInt ("MASS1", 1);
						PlayerPrefs.SetInt ("MASS", 1);
				}
        
				if (!PlayerPrefs.HasKey ("SIZE1")) {
						PlayerPrefs.SetInt ("SIZE1", 1);
						PlayerPrefs.SetInt ("SIZE", 1);
				}
				if (!PlayerPrefs.HasKey ("SCORE"))
					PlayerPrefs.SetInt ("SCORE", 0);
				// Defaults are saved before Load reads COLOR, SIZE and MASS, so Load never sees
				// missing keys on first run.
				PlayerPrefs.Save ();
				Load ();

				( GameObject.FindWithTag ("ScoreText").GetComponent (typeof(TextMesh)) as TextMesh).text = "highest score " + PlayerPrefs.GetInt ("SCORE");

				// Tiers 2 to 5 that have no key yet are stored as 0, meaning not owned; the arrow
				// handlers and the cost sum read these keys.
				for (int i=2; i<=5; i++) {
						if (!PlayerPrefs.HasKey ("COLOR" + i))
								PlayerPrefs.SetInt ("COLOR" + i, 0);
						if (!PlayerPrefs.HasKey ("MASS" + i))
								PlayerPrefs.SetInt ("MASS" + i, 0);
						if (!PlayerPrefs.HasKey ("SIZE" + i))
								PlayerPrefs.SetInt ("SIZE" + i, 0);


				}
				// Replaces the style assigned in the inspector with a new one that keeps only the
				// font; OnGUI sets its size before each label.
				guiStyle = new GUIStyle();
				guiStyle.font = font;

		}

		/// <summary>
		/// Awake runs before Start has written a COINS default, so on first run GetInt returns 0
		/// and the coin text reads 0.
		/// </summary>
		public void Awake ()
		{
				(GameObject.FindWithTag ("CoinsText").GetComponent (typeof(TextMesh)) as TextMesh).text = PlayerPrefs.GetInt ("COINS").ToString ();
		}

		public void Update ()
		{
				
				
				ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		
				// Clicking the object named Facebook opens a fixed external web page.
				if (Physics.Raycast (ray, out hit) && hit.transform.name == "Facebook") {
						if (Input.GetMouseButtonDown (0))
								Application.OpenURL ("https://www.facebook.com/pages/ExampleStudio/000000000000000");
				}
				// Choosing Play clears back and customize so only the level-select camera move
				// runs; the button turns red only on the click frame and is reset to white on
				// every other frame.
				if (Physics.Raycast (ray, out hit) && hit.transform.name == "Play" && Input.GetMouseButtonDown (0)) {	
						GameObject.FindWithTag ("Play").renderer.material.color = Color.red;
						audio.PlayOneShot (SunetButon);
						back = false;
						play = true;
						customize = false;
				} else

						GameObject.FindWithTag ("Play").renderer.material.color = new Color (255, 255, 255, 1);

				// Only the click feedback happens here; the purchase itself is handled in OnGUI.
				if (Physics.Raycast (ray, out hit) && hit.transform.name == "SaveText" && Input.GetMouseButtonDown (0)) {	
						GameObject.FindWithTag ("SaveText").renderer.material.color = Color.red;
						audio.PlayOneShot (SunetButon);
				} else
						GameObject.FindWithTag ("SaveText").renderer.material.color = new Color (255, 255, 255, 1);
		
				if (Physics.Raycast (ray, out hit) && hit.transform.name == "Customize" && Input.GetMouseButtonDown (0)) {
						GameObject.FindWithTag ("Customize").renderer.material.color = Color.red;
						audio.PlayOneShot (SunetButon);
						back = false;
						customize = true;	play=false;
				} else
			
						GameObject.FindWithTag ("Customize").renderer.material.color = new Color (255, 255, 255, 1);
		
				// The MUZICA toggle is saved at once, and the music on the object tagged Ambianta
				// is started or stopped to match.
				if (Physics.Raycast (ray, out hit) && hit.transform.name == "Muzica") {
						if (Input.GetMouseButtonDown (0)) {
								if (PlayerPrefs.GetInt ("MUZICA") == 0) {
										PlayerPrefs.SetInt ("MUZICA", 1);
										PlayerPrefs.Save ();
				
										hit.collider.gameObject.renderer.material.SetTexture ("_MainTex",img_muzica_on);
										GameObject.FindGameObjectWithTag ("Ambianta").audio.Play ();
								} else {
										PlayerPrefs.SetInt ("MUZICA", 0);
										PlayerPrefs.Save ();
				
										hit.collider.gameObject.renderer.material.SetTexture ("_MainTex",img_muzica_off);
										GameObject.FindGameObjectWithTag ("Ambianta").audio.Stop ();
								}
						}
				}
				// SUNET sets the volume of this object's own AudioSource, which plays the button
				// clicks, so 0 mutes menu sounds without touching the music.
				if (Physics.Raycast (ray, out hit) && hit.transform.name == "Sunet") {
						if (Input.GetMouseButtonDown (0)) {
								if (PlayerPrefs.GetInt ("SUNET") == 0) {
										PlayerPrefs.SetInt ("SUNET", 1);
										PlayerPrefs.Save ();
				
										hit.collider.gameObject.renderer.material.SetTexture ("_MainTex",img_sunet_on);
										audio.volume = 1;

								} else {
										PlayerPrefs.SetInt ("SUNET", 0);
										PlayerPrefs.Save ();
				
										hit.collider.gameObject.renderer.material.SetTexture ("_MainTex",img_sunet_off);
										audio.volume = 0;

				
								}
						}
				}
		
				// On a click, the hit name is checked against both level button series; the loop
				// runs only when the ray hit something on that frame.
				if (Physics.Raycast (ray, out hit))
						

						if (Input.GetMouseButtonDown (0)) 
			
								for (int i=1; i<16; i++) {
					
										if (hit.transform.name == i.ToString ()) {
												audio.PlayOneShot (SunetButon);
												// Normal levels map to scene index i + 1, so button
												// "7" asks AutoFade to load level 8.
												GameObject.Find ("AutoFade").SendMessage ("LoadLevel", i + 1);
					
										}
										if (hit.transform.name == "2." + i.ToString()) {
											// Space levels switch the ambient object to the space
											// soundtrack before loading; button "2.3" loads level
											// 3 + 16 = 19.
											GameObject.FindWithTag ("Ambianta").audio.Stop();
											GameObject.FindWithTag ("Ambianta").audio.clip=SpaceSoundtrack;
											GameObject.FindWithTag ("Ambianta").audio.Play();
											audio.PlayOneShot (SunetButon);
											GameObject.Find ("AutoFade").SendMessage ("LoadLevel", i + 16);
										}
					
								}


				// Each frame the camera turns and slides a fixed step until each axis reaches its
				// target, easing toward the level-select view.
				if (play && !back) {

						// The angle is cut to an int, so the turn stops as soon as y lies anywhere
						// in [10, 11); a 0.3 step cannot jump over that one-degree band.
						if ((int)Camera.main.transform.localEulerAngles.y != 10)
								Camera.main.transform.localEulerAngles = new Vector3 (Camera.main.transform.localEulerAngles.x, 
                Camera.main.transform.localEulerAngles.y + 0.3f, Camera.main.transform.localEulerAngles.z);
						if (Camera.main.transform.position.x < -3)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x + 0.2f, 
                Camera.main.transform.position.y,   
                Camera.main.transform.position.z);  
						if (Camera.main.transform.position.z > -14)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, 
                Camera.main.transform.position.y, 
                Camera.main.transform.position.z - 0.1f);  
				} 

		

				
				// Customize view: turn to 28 degrees, slide x down to -50 and z up to 1, at 0.5
				// degrees and 0.2 or 0.1 units per frame.
				if (customize && !back) {

						if ((int)Camera.main.transform.localEulerAngles.y != 28)
								Camera.main.transform.localEulerAngles = new Vector3 (Camera.main.transform.localEulerAngles.x, 
                Camera.main.transform.localEulerAngles.y + 0.5f, Camera.main.transform.localEulerAngles.z);
						if (Camera.main.transform.position.x >-50)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x - 0.2f, 
                Camera.main.transform.position.y,   
                Camera.main.transform.position.z);  
						if (Camera.main.transform.position.z <1)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, 
                Camera.main.transform.position.y, 
                Camera.main.transform.position.z + 0.1f);  
				} 
				

				// Space view: turn down by 1 degree per frame to 278 and move x toward 18 and z
				// toward 9.
				if (butonspace == 1) {
						if ((int)Camera.main.transform.localEulerAngles.y != 278)
								Camera.main.transform.localEulerAngles = new Vector3 (Camera.main.transform.localEulerAngles.x, 
                Camera.main.transform.localEulerAngles.y - 1, Camera.main.transform.localEulerAngles.z);
						if (Camera.main.transform.position.x <18)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x +0.2f, 
                Camera.main.transform.position.y,   
                Camera.main.transform.position.z);  
						if (Camera.main.transform.position.z <9)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, 
                Camera.main.transform.position.y, 
                Camera.main.transform.position.z + 0.2f);
				} 

				// Escape leaves the current view, or quits when no view is active; the back button
				// in OnGUI runs the same steps.
				if (Input.GetKeyDown (KeyCode.Escape)) {
						if (play || customize || butonspace != 0)
								audio.PlayOneShot (SunetButon);
						else
								Application.Quit ();
						back = true;
						// The check for 2 comes before the check for 1, so one press moves only
						// one step: 1 becomes 2 (return from space), and a later press turns 2
						// into 0 with play set, which sends the camera home. In the other order a
						// single press would go from 1 straight to 0.
						if (butonspace == 2){
							play=true;
							butonspace = 0;
						}
						if (butonspace ==1){
							butonspace=2;
							back=false;
						}
				}
				
				// Returning from level select: turn down to 330 degrees, slide x toward -24 and z
				// up to -3.
				if (back && play) {
						if ((int)Camera.main.transform.localEulerAngles.y != 330)
								Camera.main.transform.localEulerAngles = new Vector3 (Camera.main.transform.localEulerAngles.x, 
                Camera.main.transform.localEulerAngles.y - 0.5f, Camera.main.transform.localEulerAngles.z);
						if (Camera.main.transform.position.x >-24)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x - 0.2f, 
                Camera.main.transform.position.y,   
                Camera.main.transform.position.z);  
						if (Camera.main.transform.position.z <-3)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, 
                Camera.main.transform.position.y, 
                Camera.main.transform.position.z + 0.1f);  

				}
				// Returning from customize heads for the same 330 degree, x -24, z -3 pose, from
				// the other side on x and z.
				if (back && customize) {
						if ((int)Camera.main.transform.localEulerAngles.y != 330)
								Camera.main.transform.localEulerAngles = new Vector3 (Camera.main.transform.localEulerAngles.x, 
                Camera.main.transform.localEulerAngles.y - 0.5f, Camera.main.transform.localEulerAngles.z);
						if (Camera.main.transform.position.x <-24)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x + 0.2f, 
                Camera.main.transform.position.y,   
                Camera.main.transform.position.z);  
						if (Camera.main.transform.position.z >-3)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, 
                Camera.main.transform.position.y, 
                Camera.main.transform.position.z - 0.1f);  
				}
				
				// Leaving the space view turns back up to 10 degrees and reaches the level-select
				// position (x -3, z -14) with larger z steps than the play move.
				if (butonspace == 2) {
						if ((int)Camera.main.transform.localEulerAngles.y != 10)
								Camera.main.transform.localEulerAngles = new Vector3 (Camera.main.transform.localEulerAngles.x, 
                Camera.main.transform.localEulerAngles.y + 1, Camera.main.transform.localEulerAngles.z);
						if (Camera.main.transform.position.x >-3)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x - 0.2f, 
                Camera.main.transform.position.y,   
                Camera.main.transform.position.z);  
						if (Camera.main.transform.position.z > -14)
								Camera.main.transform.position = new Vector3 (Camera.main.transform.position.x, 
                Camera.main.transform.position.y, 
                Camera.main.transform.position.z - 0.3f);  
				} 

				// The arrow buttons step through colour, mass and size; each handler first changes
				// the index and then redraws the preview from its new value.
				if (!back && customize) {
						if (Input.GetMouseButtonDown (0)) {
								if (Physics.Raycast (ray, out hit) && hit.transform.name == "StangaCuloare") {
										if (culoare > 0) {
												culoare--;
												audio.PlayOneShot (SunetButon);
										}
										if (culoare == 0) {
												GameObject.FindWithTag ("ColorText").renderer.material.color = Color.red;
												GameObject.FindWithTag ("Ball").renderer.material.color = Color.red;
										}
										if (culoare == 1) {
												GameObject.FindWithTag ("ColorText").renderer.material.color = Color.magenta;
												GameObject.FindWithTag ("Ball").renderer.material.color = Color.magenta;
										}
										if (culoare == 2) {
												GameObject.FindWithTag ("ColorText").renderer.material.color = Color.blue;
												GameObject.FindWithTag ("Ball").renderer.material.color = Color.blue;
										}
										if (culoare == 3) {
												GameObject.FindWithTag ("ColorText").renderer.material.color = Color.green;
												GameObject.FindWithTag ("Ball").renderer.material.color = Color.green;
										}
										if (culoare == 4) {
												GameObject.FindWithTag ("ColorText").renderer.material.color = Color.yellow;
												GameObject.FindWithTag ("Ball").renderer.material.color = Color.yellow;
										}
								}
								if (Physics.Raycast (ray, out hit) && hit.transform.name == "DreaptaCuloare") {
										// Moving right needs the current tier to be owned, so
										// browsing stops one step past the last owned tier.
										// Example: only COLOR0 owned, so from 0 you may go to 1,
										// but from 1 you may not go to 2 until COLOR1 is bought.
										if (culoare < 4 && PlayerPrefs.GetInt ("COLOR" + culoare) != 0) {
												culoare++;
												audio.PlayOneShot (SunetButon);
										}
										if (culoare == 0) {
												GameObject.FindWithTag ("ColorText").renderer.material.color = Color.red;
												GameObject.FindWithTag ("Ball").renderer.material.color = Color.red;
										}
										if (culoare == 1) {
												GameObject.FindWithTag ("ColorText").renderer.material.color = Color.magenta;
												GameObject.FindWithTag ("Ball").renderer.material.color = Color.magenta;
										}
										if (culoare == 2) {
												GameObject.FindWithTag ("ColorText").renderer.material.color = Color.blue;
												GameObject.FindWithTag ("Ball").renderer.material.color = Color.blue;
										}
										if (culoare == 3) {
												GameObject.FindWithTag ("ColorText").renderer.material.color = Color.green;
												GameObject.FindWithTag ("Ball").renderer.material.color = Color.green;
										}
										if (culoare == 4) {
												GameObject.FindWithTag ("ColorText").renderer.material.color = Color.yellow;
												GameObject.FindWithTag ("Ball").renderer.material.color = Color.yellow;
										}
								}
								if (Physics.Raycast (ray, out hit) && hit.transform.name == "StangaMasa") {
										if (masa > 1) {
												masa--;
												audio.PlayOneShot (SunetButon);
										}
										if (masa == 1)
												(GameObject.FindWithTag ("WeightText").GetComponent (typeof(TextMesh)) as TextMesh).text = "1 kg";
										if (masa == 2)
												(GameObject.FindWithTag ("WeightText").GetComponent (typeof(TextMesh)) as TextMesh).text = "2 kg";
										if (masa == 3)
												(GameObject.FindWithTag ("WeightText").GetComponent (typeof(TextMesh)) as TextMesh).text = "3 kg";
										if (masa == 4)
												(GameObject.FindWithTag ("WeightText").GetComponent (typeof(TextMesh)) as TextMesh).text = "4 kg";
										if (masa == 5)
												(GameObject.FindWithTag ("WeightText").GetComponent (typeof(TextMesh)) as TextMesh).text = "5 kg";
								}
								if (Physics.Raycast (ray, out hit) && hit.transform.name == "DreaptaMasa") {
										// Same rule for mass: with only MASS1 owned, the player
										// can view tier 2 but no higher.
										if (masa < 5 && PlayerPrefs.GetInt ("MASS" + masa) != 0) {
												masa++;
												audio.PlayOneShot (SunetButon);
										}
										if (masa == 1)
												(GameObject.FindWithTag ("WeightText").GetComponent (typeof(TextMesh)) as TextMesh).text = "1 kg";
										if (masa == 2)
												(GameObject.FindWithTag ("WeightText").GetComponent (typeof(TextMesh)) as TextMesh).text = "2 kg";
										if (masa == 3)
												(GameObject.FindWithTag ("WeightText").GetComponent (typeof(TextMesh)) as TextMesh).text = "3 kg";
										if (masa == 4)
												(GameObject.FindWithTag ("WeightText").GetComponent (typeof(TextMesh)) as TextMesh).text = "4 kg";
										if (masa == 5)
												(GameObject.FindWithTag ("WeightText").GetComponent (typeof(TextMesh)) as TextMesh).text = "5 kg";
								}
								if (Physics.Raycast (ray, out hit) && hit.transform.name == "StangaSize") {
										if (size > 1) {
												size--;
												audio.PlayOneShot (SunetButon);
										}
										// Scale grows by 0.5 per tier, from 2 at size 1 to 4 at
										// size 5, matching the scales Load uses.
										if (size == 1) {
												(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "size1";
												GameObject.FindWithTag ("Ball").transform.localScale = new Vector3 (2, 2, 2);
										}
										if (size == 2) {
												(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "size2";
												GameObject.FindWithTag ("Ball").transform.localScale = new Vector3 (2.5f, 2.5f, 2.5f);
										}
										if (size == 3) {
												(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "size3";
												GameObject.FindWithTag ("Ball").transform.localScale = new Vector3 (3, 3, 3);
										}
										if (size == 4) {
												(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "size4";
												GameObject.FindWithTag ("Ball").transform.localScale = new Vector3 (3.5f, 3.5f, 3.5f);
										}
										if (size == 5) {
												(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "size5";
												GameObject.FindWithTag ("Ball").transform.localScale = new Vector3 (4, 4, 4);
										}
								}
								if (Physics.Raycast (ray, out hit) && hit.transform.name == "DreaptaSize") {
										// Same rule for size: the next tier can be shown only if
										// SIZE plus the current tier is nonzero.
										if (size < 5 && PlayerPrefs.GetInt ("SIZE" + size) != 0) {
												size++;
												audio.PlayOneShot (SunetButon);
										}
										if (size == 1) {
												(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "size1";
												GameObject.FindWithTag ("Ball").transform.localScale = new Vector3 (2, 2, 2);
										}
										if (size == 2) {
												(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "size2";
												GameObject.FindWithTag ("Ball").transform.localScale = new Vector3 (2.5f, 2.5f, 2.5f);
										}
										if (size == 3) {
												(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "size3";
												GameObject.FindWithTag ("Ball").transform.localScale = new Vector3 (3, 3, 3);
										}
										if (size == 4) {
												(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "size4";
												GameObject.FindWithTag ("Ball").transform.localScale = new Vector3 (3.5f, 3.5f, 3.5f);
										}
										if (size == 5) {
												(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "size5";
												GameObject.FindWithTag ("Ball").transform.localScale = new Vector3 (4, 4, 4);
										}
								}   
						}
				}
				
		}

		/// <summary>
		/// While customizing, the price of the tiers on display is recomputed and shown on every
		/// GUI pass, and clicks on SaveText buy them; the space button and the back button are
		/// handled in every state.
		/// </summary>
		public void OnGUI ()
		{
				if (customize && !back) {
						GUI.contentColor = Color.black;
						// Only unowned tiers are charged: colour costs 10, mass costs twice its
						// tier and size ten times its tier. Example: unowned colour, mass 3 and
						// size 2 give 10 + 6 + 20 = 36.
						if (PlayerPrefs.GetInt ("COLOR" + culoare) == 0)
								cost = 10;
						else
								cost = 0;
				
						if (PlayerPrefs.GetInt ("MASS" + masa) == 0)
								cost += masa * 2;
				
						if (PlayerPrefs.GetInt ("SIZE" + size) == 0)
								cost += size * 10;
						(GameObject.FindWithTag ("CostText").GetComponent (typeof(TextMesh)) as TextMesh).text = "cost " + cost;
			
						// The ray comes from the latest Update; a click on SaveText buys the
						// current choice.
						if (Physics.Raycast (ray, out hit) && hit.transform.name == "SaveText" && Input.GetMouseButtonDown (0)) {
								audio.PlayOneShot (SunetButon);
								// The warning is drawn only in the GUI passes where the click is
								// reported.
								if (PlayerPrefs.GetInt ("COINS") < cost) {
					
										guiStyle.fontSize =  Screen.width/20;
										GUI.Label (new Rect (Screen.width / 10, Screen.height / 2, Screen.width / 5, Screen.width / 5), "Not enough coins!",guiStyle);
						
								} else {
										
										// The choice is saved as the active selection that Load
										// reads on the next Start.
										PlayerPrefs.SetInt ("COLOR", culoare);
										PlayerPrefs.SetInt ("MASS", masa);
										PlayerPrefs.SetInt ("SIZE", size);
										// The bought tiers are marked owned.
										PlayerPrefs.SetInt ("COLOR" + culoare, 1);
										PlayerPrefs.SetInt ("MASS" + masa, 1);
										PlayerPrefs.SetInt ("SIZE" + size, 1);
										// With 50 coins and a cost of 36, 14 remain; the coin text
										// is updated and everything is saved in one
										// PlayerPrefs.Save.
										PlayerPrefs.SetInt ("COINS", PlayerPrefs.GetInt ("COINS") - cost);
										(GameObject.FindWithTag ("CoinsText").GetComponent (typeof(TextMesh)) as TextMesh).text = PlayerPrefs.GetInt ("COINS").ToString ();
										PlayerPrefs.Save ();
						
								}
						}

				}
				
	
				// GetMouseButton is true for as long as the button is held, so this branch repeats
				// while the button is down.
				if (Physics.Raycast (ray, out hit) && hit.transform.name == "SpaceButton") {
						if (Input.GetMouseButton (0)) {
						
					
								guiStyle.fontSize =  Screen.width/15;
								// The click sound plays only when leaving state 0, so holding the
								// button does not repeat it.
								if (butonspace == 0)
										audio.PlayOneShot (SunetButon);
								back = false;
								play = false;
								butonspace = 1;

						
						}
				}

				GUI.contentColor = Color.white;

				// The on-screen back button in the bottom-left corner, sized to a tenth of the
				// screen width, runs the same state steps as Escape in Update.
				if (GUI.Button (new Rect (0, Screen.height - Screen.width / 10, Screen.width / 10, Screen.width / 10), imgback, style)) {
					if (play || customize || butonspace !=0)
						audio.PlayOneShot(SunetButon);
					else
						Application.Quit();
					back = true;
					if (butonspace == 2){
						play=true;
						butonspace = 0;
					}
					if (butonspace ==1){
						butonspace=2;
						back=false;
					}
				}

		}

		/// <summary>
		/// Applies the saved COLOR, SIZE and MASS to the ball preview and the selector fields;
		/// Start calls it only after those keys have defaults.
		/// </summary>
		public void Load ()
		{
						culoare = PlayerPrefs.GetInt ("COLOR");
						// COLOR is used directly as an index into culoare_bila, which has entries
						// 0 to 4.
						GameObject.FindWithTag ("Ball").renderer.material.color = culoare_bila [PlayerPrefs.GetInt ("COLOR")];
			
						GameObject.FindWithTag ("ColorText").renderer.material.color = culoare_bila [PlayerPrefs.GetInt ("COLOR")];
			

			
						size = PlayerPrefs.GetInt ("SIZE");
						// Each size sets the ball's height to 0.75 + 0.25 × size and its scale to
						// 1.5 + 0.5 × size; size 3 gives height 1.5 and scale 3. A SIZE outside 1
						// to 5 matches no branch and leaves the ball as it is.
						if (PlayerPrefs.GetInt ("SIZE") == 1) {
				

								(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "Size" + PlayerPrefs.GetInt ("SIZE");
								int inaltime = 1;
								GameObject.FindWithTag ("Ball").rigidbody.transform.position = new Vector3 (GameObject.FindWithTag ("Ball").rigidbody.transform.position.x, 
                                   inaltime, 
                                   GameObject.FindWithTag ("Ball").rigidbody.transform.position.z);
								GameObject.FindWithTag ("Ball").rigidbody.transform.localScale = new Vector3 (2, 2, 2);
				
						}
						if (PlayerPrefs.GetInt ("SIZE") == 2) {
								(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "Size" + PlayerPrefs.GetInt ("SIZE");
								float inaltime = 1.25f;
								GameObject.FindWithTag ("Ball").rigidbody.transform.position = new Vector3 (GameObject.FindWithTag ("Ball").rigidbody.transform.position.x, 
                                   inaltime, 
                                   GameObject.FindWithTag ("Ball").rigidbody.transform.position.z);
								GameObject.FindWithTag ("Ball").rigidbody.transform.localScale = new Vector3 (2.5f, 2.5f, 2.5f);
				
						}
						if (PlayerPrefs.GetInt ("SIZE") == 3) {
								(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "Size" + PlayerPrefs.GetInt ("SIZE");
								float inaltime = 1.5f;
								GameObject.FindWithTag ("Ball").rigidbody.transform.position = new Vector3 (GameObject.FindWithTag ("Ball").rigidbody.transform.position.x, 
                                   inaltime, 
                                   GameObject.FindWithTag ("Ball").rigidbody.transform.position.z);
								GameObject.FindWithTag ("Ball").rigidbody.transform.localScale = new Vector3 (3, 3, 3);
				
						}
						if (PlayerPrefs.GetInt ("SIZE") == 4) {
								(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "Size" + PlayerPrefs.GetInt ("SIZE");
								float inaltime = 1.75f;
								GameObject.FindWithTag ("Ball").rigidbody.transform.position = new Vector3 (GameObject.FindWithTag ("Ball").rigidbody.transform.position.x, 
                                   inaltime, 
                                   GameObject.FindWithTag ("Ball").rigidbody.transform.position.z);
								GameObject.FindWithTag ("Ball").rigidbody.transform.localScale = new Vector3 (3.5f, 3.5f, 3.5f);
				
						}
						if (PlayerPrefs.GetInt ("SIZE") == 5) {
								(GameObject.FindWithTag ("SizeText").GetComponent (typeof(TextMesh)) as TextMesh).text = "Size" + PlayerPrefs.GetInt ("SIZE");
								int inaltime = 2;
								GameObject.FindWithTag ("Ball").rigidbody.transform.position = new Vector3 (GameObject.FindWithTag ("Ball").rigidbody.transform.position.x, 
                                   inaltime, 
                                   GameObject.FindWithTag ("Ball").rigidbody.transform.position.z);
								GameObject.FindWithTag ("Ball").rigidbody.transform.localScale = new Vector3 (4, 4, 4);
				
			
						}
			
						// Only the field is restored here; the weight text keeps its scene value
						// until an arrow is clicked.
						masa = PlayerPrefs.GetInt ("MASS");
				




			
		}
    
}
