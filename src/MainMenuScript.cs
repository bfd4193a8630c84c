/*
 * Runs a three-stage menu drawn with immediate-mode GUI: name entry, an avatar picker, and a play
 * screen with a coin-purchase panel. The flags OnloginScreen, OnSelectAvtarScreen and
 * OnPlayButtonScreen decide which stage OnGUI draws. Each stage hands off by clearing its own
 * flag, setting the next one and toggling the matching GameObject group. Start restores the avatar
 * number, player name and balance from PlayerPrefs, seeding defaults when keys are missing, and
 * skips the login stage when the saved OnloginScreen value is not 1. Pressing the game tile starts
 * an async scene load whose activation waits on a self-restarting spinner coroutine.
 */
using UnityEngine;
using System.Collections;

public class MainMenuScript : MonoBehaviour {
	
	public GUIStyle slot_gstyle;
	public GUIStyle blacJack_gstyle;
	public GUIStyle Fb_gstyle;
	public GUIStyle Twitter_gstyle;
	public GUIStyle help_gstyle;
	public GUIStyle buycoin_gstyle;
	public GUIStyle developed_gstyle;
	public GUIStyle btn_login;
	public Texture2D enterName_bg;
	public Texture2D login_chat_bubble_Texture;
	public GUIStyle btn_loginWithFacebook;
	public GUIStyle btn_game1;
	public GUIStyle btn_game2;
	public GUIStyle btn_buyCoins;
	public GUIStyle btn_go;
	public GUIStyle btn_next;

	/// <summary>
	/// Textures drawn on the eight avatar buttons. btn_ImageSwap overwrites each slot from
	/// avatrArrayNormal or avatrArraySelected at the same index, so both source arrays need at
	/// least as many entries as this one.
	/// </summary>
	public Texture2D[] avatrArray;
	public Texture2D[] avatrArrayNormal;
	public Texture2D[] avatrArraySelected;

	/// <summary>
	/// Current textures of the buy buttons, rebuilt by Buy_btn_ImageSwap from the normal and
	/// selected arrays and copied onto buyButtonObjectArray at the same index.
	/// </summary>
	public Texture2D[] buyBtnArray;
	public Texture2D[] buyBtnArrayNormal;
	public Texture2D[] buyBtnArraySelected;
	
	public GameObject[] buyButtonObjectArray;

	/// <summary>
	/// Avatar choice counted from 1. A value of 0 means none has been picked: the Next button stays
	/// hidden and getSelectedPlayerInfo falls back to the first texture.
	/// </summary>
	public int avatrNumber=0;
	public GUIStyle btn_play;
	public Texture2D plyerName_bg;
	public GUIStyle gametext_gstyle;
	public GUIStyle number_gstyle;

	public float btn_game_x;
	public float btn_game_y;
	public float btn_game_width;
	public float btn_game_height;
	
	public GUIStyle lobbyBtn;
	
	public bool inHelp = false;
	public GameObject help_screen_obj;
	public GameObject all_text_obj;
	public GameObject help_screen_out_obj;
	public GUIStyle fontGUIStyle;
	public GUIStyle fontGUIStyle_small;
	public AudioSource tapSoundObj;
	public GameObject[] UserImages;
	
	public GameObject loginGroup;
	public GameObject selectAvtarGroup;
	public GameObject playNowGroup;
	
	public GameObject selectedAvtar;
	public TextMesh selectedName;
	public TextMesh PlayerScore;
	
	private AsyncOperation sceneLoadingOperation;
	public GameObject loadingGroup;
	public GameObject loadingOuter;
	public GameObject loadingInner;
	
	public GameObject comingSoonInner;
	public GameObject comingSoonOuter;
	
	public GameObject rapidInner;
	public GameObject rapidOuter;
	
	public GameObject fastcasinotext;
	public GameObject buyCoinScreen;
	
	public GameObject enterYourName;
	
	
	public object FirstDate;
	public object today;
	public object preveiousday;
	public bool go_once = true;
	
	public int cash;
	
	/// <summary>
	/// Stage flags. OnGUI tests them in the order login, avatar, play, so only the first true one
	/// is drawn on a pass.
	/// </summary>
	public static bool OnloginScreen;
	public static bool OnSelectAvtarScreen;
	public bool OnPlayButtonScreen;
	
	public float checkDist;
	public static string PlayerName;
//Scaling

	public float xfactor;
	public float yfactor;
	public float xfactor_width;
	public float yfactor_width;

	public GUIStyle PlayerNameTextField;
	
	public GameObject playbtn_plane;
	public TextMesh playerName_Text;
	
	public Transform LOD_transfarm;
	
	/// <summary>
	/// Stays null until the name field is tapped. Once set, OnGUI copies its text into PlayerName
	/// on every pass.
	/// </summary>
	TouchScreenKeyboard keyboard;


	public void Awake()
    {
    }
    public void Start()
    {
	//Google in app
        string publicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init(publicKey);

		// the product catalog is a collection of item skus that you want information about
		string[] skus = new string[4];
		skus[0] = "casino1000";
		skus[1] = "casino2000";
		skus[2] = "casino5000";
		skus[3] = "casino10000";
		
		GoogleIAB.queryInventory(skus);


	
		// On first run 0 is stored. Later runs restore the saved choice, which is counted from 1.
		if(!(PlayerPrefs.HasKey("avtarNumber"))){
   		 	PlayerPrefs.SetInt("avtarNumber",0);
			PlayerPrefs.Save();
			
		}else{
			
			avatrNumber = PlayerPrefs.GetInt("avtarNumber");
			PlayerPrefs.Save();

		}
		
		
		// A missing key counts as first launch and shows login, and so does a saved 1. Any other
		// value goes straight to the play screen, loads the name and balance, and starts both ring
		// spinners.
		if(!(PlayerPrefs.HasKey("OnloginScreen"))){
   		 	PlayerPrefs.SetInt("OnloginScreen",1);
			OnloginScreen  = true;
			loginGroup.SetActive(true);
			
		}else{
			
			if(PlayerPrefs.GetInt("OnloginScreen") == 1){
				OnloginScreen  = true;
				loginGroup.SetActive(true);
			}else{
				OnPlayButtonScreen = true;
				playNowGroup.SetActive(true);
				
				StartCoroutine(roundEffectComingSoon());
				StartCoroutine(roundEffectRapid());
				
				cash = PlayerPrefs.GetInt("TotalBalance");
				PlayerName = PlayerPrefs.GetString("PlayerName");
				playerName_Text.text = PlayerName;
				selectedName.text = PlayerName;
				PlayerScore.text = cash.ToString();
			}
			

		}
		
		// The default name Guest is refused by the Go button, so the player must type a real name
		// before leaving login.
		if(!(PlayerPrefs.HasKey("PlayerName"))){
			
			PlayerName = "Guest";
			PlayerPrefs.SetString("PlayerName",PlayerName);
			playerName_Text.text = PlayerName;
			PlayerPrefs.Save();
			
		}else{
			
			PlayerName = PlayerPrefs.GetString("PlayerName");
			playerName_Text.text = PlayerName;
			PlayerPrefs.Save();

		}
		
		// New players start with 5000. This runs after the branch above, which on the play-screen
		// path has already read cash from the same key.
		if(!(PlayerPrefs.HasKey("TotalBalance"))){
			
			cash = 5000;
   		 	PlayerPrefs.SetInt("TotalBalance",cash);
			PlayerPrefs.Save();
			
		}else{
			 
			cash = PlayerPrefs.GetInt("TotalBalance");
			PlayerPrefs.Save();

		}
		// Turns off screen dimming and sleep for the app.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		inHelp = false;
		
		
	
    }



	
	public void OnGUI() {
		

		// An else-if chain, so exactly one stage, or none, draws per GUI pass.
		if(OnloginScreen){
			
			
        	GUI.DrawTexture(ScaleRect.scaledRect(93,200,550,109), login_chat_bubble_Texture);
			GUI.Label (ScaleRect.scaledRect(120, 230, 550, 109), "Please enter your name",fontGUIStyle_small);
			

			GUI.DrawTexture(ScaleRect.scaledRect(93,336,450,109), enterName_bg);
    		
			// Go is refused for Guest or an empty name and shows the enterYourName prompt instead.
			// Otherwise login ends and the avatar picker takes over.
			if(GUI.Button(ScaleRect.scaledRect(516.7f, 334.4f, 115, 115), string.Empty, btn_go))
			{
				tapSoundObj.Play();
				if(PlayerName == "Guest" || PlayerName == string.Empty ){
					enterYourName.SetActive(true);

				}else{
					
					OnloginScreen = false;
					OnSelectAvtarScreen = true;
					
					selectAvtarGroup.SetActive(true);
					
					loginGroup.SetActive(false);
					enterYourName.SetActive(false);
					
				}
			}
			
				// An invisible button over the name field's background opens the on-screen
				// keyboard and hides the prompt.
				if(GUI.Button(ScaleRect.scaledRect(93,336,450,109), string.Empty, GUIStyle.none))
			{
				keyboard = TouchScreenKeyboard.Open("", TouchScreenKeyboardType.NamePhonePad,false,false,false,false);
				enterYourName.SetActive(false);
				
			}
			
			
			
			// Read on every pass so the label below follows the typing. The name goes to
			// PlayerPrefs each pass, with no explicit Save at this point.
			if(keyboard != null){
				PlayerName = keyboard.text;
			}
			
			PlayerPrefs.SetString("PlayerName",PlayerName);
			
			GUI.Label(ScaleRect.scaledRect(130, 360, 450, 109), PlayerName,fontGUIStyle_small);
			

		}else if(OnSelectAvtarScreen){
			
			avatarSelection();
			
		}else if(OnPlayButtonScreen){
			

			GUI.Button(ScaleRect.scaledRect(65.2f, 140.5f, 215, 215), string.Empty, GUIStyle.none);
			
			// The second tile loads Game1 only while the buy panel is closed. It then clears the
			// play stage, so OnGUI draws nothing more from here.
			if(GUI.Button(ScaleRect.scaledRect(292, 140.5f, 215, 215), string.Empty, GUIStyle.none) && !buyCoinScreen.active)
			{
				tapSoundObj.Play();
				StartCoroutine(LoadScene("Game1"));
				OnPlayButtonScreen = false;
				playNowGroup.SetActive(false);
			}
			
			
			// While the panel is closed, only the coin button is offered. While it is open, clicks
			// are hit-tested against the 3D buy buttons instead.
			if(!buyCoinScreen.active){
				if(GUI.Button(ScaleRect.scaledRect(430, 478, 100, 100), string.Empty, btn_buyCoins))
				{
					tapSoundObj.Play();
					buyCoinScreen.SetActive(true);
				}
			}else{
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
				    // The ray reaches 100 units. The hit collider's tag selects one of four SKUs
				    // and the matching highlight index (1 to 4) for Buy_btn_ImageSwap. Any other
				    // tag does nothing.
				    if(Physics.Raycast(ray, out hit, 100))
				    	if (Input.GetMouseButtonDown(0))
				        {
				            string tagForCash = hit.collider.tag;
				            
				            if(tagForCash == "60"){
				            	GoogleIAB.purchaseProduct("casino1000");
				            	
				            	Buy_btn_ImageSwap(1);
				            }else if(tagForCash == "120"){
				            	GoogleIAB.purchaseProduct("casino2000");
				            	
				            	Buy_btn_ImageSwap(2);
				            }else if(tagForCash == "300"){
				            	GoogleIAB.purchaseProduct("casino5000");
				            	
				            	Buy_btn_ImageSwap(3);
				            }else if(tagForCash == "600"){
				            	GoogleIAB.purchaseProduct("casino10000");
				            	
				            	Buy_btn_ImageSwap(4);
				            }
				        }
				// cash is re-read from TotalBalance on every pass while the panel is open.
				cash = PlayerPrefs.GetInt("TotalBalance");
				
			}
			
			// This invisible close area is live whenever the play stage draws, whether or not the
			// panel is open. It hides the panel and refreshes cash.
			if(GUI.Button(ScaleRect.scaledRect(667f, 423f, 148.1f, 61.3f), string.Empty, GUIStyle.none))
			{
				buyCoinScreen.SetActive(false);
				cash = PlayerPrefs.GetInt("TotalBalance");
			}

		}
		
		
	}
	
	/// <summary>
	/// Avatar numbers count from 1, so choice 3 shows avatrArray[2]. btn_ImageSwap has already put
	/// the highlighted texture in that slot, so the highlighted version appears. A choice of 0 uses
	/// index 0 rather than -1.
	/// </summary>
	public void getSelectedPlayerInfo(){
		
		if(avatrNumber != 0){
			selectedAvtar.renderer.material.mainTexture = avatrArray[(avatrNumber-1)];
			
		}
		else{
			
			selectedAvtar.renderer.material.mainTexture = avatrArray[avatrNumber];

		}
		
	
		selectedName.text = PlayerName;
		PlayerScore.text = cash.ToString();
		
	}
	
	/// <summary>
	/// Next appears only after an avatar is picked; it fills the play screen's details and starts
	/// both spinners. The eight avatar buttons form a 4 by 2 grid at x steps of 135 and y steps of
	/// 138. Each click stores, saves and highlights its number.
	/// </summary>
	public	void avatarSelection(){
		
		if(avatrNumber != 0)
		if(GUI.Button(ScaleRect.scaledRect(449.3f, 516, 168, 72), string.Empty, btn_next))
		{
			tapSoundObj.Play();
			getSelectedPlayerInfo();
			OnSelectAvtarScreen = false;
			selectAvtarGroup.SetActive(false);
			
			OnPlayButtonScreen = true;
			playNowGroup.SetActive(true);
			
			StartCoroutine(roundEffectComingSoon());
			StartCoroutine(roundEffectRapid());
		}
		
		
		if(GUI.Button(ScaleRect.scaledRect(72, 200, 138, 138), avatrArray[0], GUIStyle.none))
		{
			tapSoundObj.Play();
			avatrNumber = 1;
			StartCoroutine("btn_ImageSwap", avatrNumber);
			PlayerPrefs.SetInt("avtarNumber",1);
			PlayerPrefs.Save();
		}

		if(GUI.Button(ScaleRect.scaledRect(207, 200, 138, 138), avatrArray[1], GUIStyle.none))
		{
			tapSoundObj.Play();
			avatrNumber = 2;
			StartCoroutine("btn_ImageSwap", avatrNumber);
			PlayerPrefs.SetInt("avtarNumber",2);
			PlayerPrefs.Save();
		}

		if(GUI.Button(ScaleRect.scaledRect(342, 200, 138, 138), avatrArray[2], GUIStyle.none))
		{
			tapSoundObj.Play();
			avatrNumber = 3;
			StartCoroutine("btn_ImageSwap", avatrNumber);
			PlayerPrefs.SetInt("avtarNumber",3);
			PlayerPrefs.Save();
		}

		if(GUI.Button(ScaleRect.scaledRect(477, 200, 138, 138), avatrArray[3], GUIStyle.none))
		{
			tapSoundObj.Play();
			avatrNumber = 4;
			StartCoroutine("btn_ImageSwap", avatrNumber);
			PlayerPrefs.SetInt("avtarNumber",4);
			PlayerPrefs.Save();
		}

		if(GUI.Button(ScaleRect.scaledRect(72, 338, 138, 138), avatrArray[4], GUIStyle.none))
		{
			tapSoundObj.Play();
			avatrNumber = 5;
			StartCoroutine("btn_ImageSwap", avatrNumber);
			PlayerPrefs.SetInt("avtarNumber",5);
			PlayerPrefs.Save();
		}

		if(GUI.Button(ScaleRect.scaledRect(207, 338, 138, 138), avatrArray[5], GUIStyle.none))
		{
			tapSoundObj.Play();
			avatrNumber = 6;
			StartCoroutine("btn_ImageSwap", avatrNumber);
			PlayerPrefs.SetInt("avtarNumber",6);
			PlayerPrefs.Save();
		}

		if(GUI.Button(ScaleRect.scaledRect(342, 338, 138, 138), avatrArray[6], GUIStyle.none))
		{
			tapSoundObj.Play();
			avatrNumber = 7;
			StartCoroutine("btn_ImageSwap", avatrNumber);
			PlayerPrefs.SetInt("avtarNumber",7);
			PlayerPrefs.Save();
		}

		if(GUI.Button(ScaleRect.scaledRect(477, 338, 138, 138), avatrArray[7], GUIStyle.none))
		{
			tapSoundObj.Play();
			avatrNumber = 8;
			StartCoroutine("btn_ImageSwap", avatrNumber);
			PlayerPrefs.SetInt("avtarNumber",8);
			PlayerPrefs.Save();
		}
		
	}
	
	/// <summary>
	/// Rebuilds avatrArray so that only slot avtarNumber-1 holds the selected texture and every
	/// other slot holds its normal one. For example, 3 puts avatrArraySelected[2] at index 2. A
	/// value of 0, or one past the length, leaves every slot normal.
	/// </summary>
	public	void btn_ImageSwap(int avtarNumber ){
		
		
		for(int x = 0; x < avatrArray.Length; x++){
		
			if(x == (avtarNumber-1)){
				
				print("array = " + avtarNumber);
				avatrArray[avtarNumber - 1] = avatrArraySelected[avtarNumber - 1];
					
			}else{
					
				avatrArray[x] = avatrArrayNormal[x];
			}
		
		}
	}
	
	/// <summary>
	/// Applies the same highlight rebuild to the buy buttons and also pushes each texture onto its
	/// 3D button's material. For example, btnNumber 2 highlights index 1.
	/// </summary>
	public	void Buy_btn_ImageSwap(int btnNumber ){
		
		
		for(int x = 0; x < buyBtnArray.Length; x++){
		
			if(x == (btnNumber-1)){
				
				buyBtnArray[btnNumber - 1] = buyBtnArraySelected[btnNumber - 1];
					
			}else{
					
				buyBtnArray[x] = buyBtnArrayNormal[x];
			}
			
			buyButtonObjectArray[x].transform.renderer.material.mainTexture = buyBtnArray[x];
			
		}
	}
	
	
	
	
	/// <summary>
	/// The scene loads in the background with activation held back, so the switch waits until
	/// loadingEffect releases it. Meanwhile the loading group replaces the title text.
	/// </summary>
	public	IEnumerator LoadScene(string nameOfScene) {
	    sceneLoadingOperation = Application.LoadLevelAsync(nameOfScene);
        sceneLoadingOperation.allowSceneActivation = false; 
        
        StartCoroutine("loadingEffect",nameOfScene);
        loadingGroup.SetActive(true);
        loadingInner.SetActive(true);
        loadingOuter.SetActive(true);
        fastcasinotext.SetActive(false);
        tapSoundObj.Play();
        
        yield return new WaitForSeconds(1f);
	}
	
	
	/// <summary>
	/// Counts spinner steps across every restart of loadingEffect.
	/// </summary>
	public int loadCount = 0;
	
	/// <summary>
	/// Each call spins the rings once, waits 0.02 s and starts a fresh copy of itself. Calls 1 to
	/// 99 spin, and call 100 allows activation, so the switch comes after at least about two
	/// seconds.
	/// </summary>
	public	IEnumerator loadingEffect(string nameOfScene){
		
		
		loadCount++;
		
		if(loadCount < 100){
			print("Count = " + loadCount);
			loadingInner.transform.Rotate(0, Time.deltaTime * 20, 0, Space.Self);
			loadingOuter.transform.Rotate(0, -Time.deltaTime * 20, 0, Space.Self);
			yield return new WaitForSeconds(0.02f);
			StartCoroutine("loadingEffect",nameOfScene);
		}else{
			sceneLoadingOperation.allowSceneActivation = true;
		}
			
		
	}
	
	/// <summary>
	/// Turns the two rings the opposite way by a frame-time-scaled step, then restarts itself after
	/// 0.02 s. It has no stop condition of its own.
	/// </summary>
	public	IEnumerator roundEffectComingSoon(){
		
		comingSoonInner.transform.Rotate(0, Time.deltaTime * 20, 0, Space.Self);
		comingSoonOuter.transform.Rotate(0, -Time.deltaTime * 20, 0, Space.Self);
		yield return new WaitForSeconds(0.02f);
			StartCoroutine("roundEffectComingSoon");
	}
	
	/// <summary>
	/// Applies the same opposing spin to the other pair of rings.
	/// </summary>
	public	IEnumerator roundEffectRapid(){
		
		rapidInner.transform.Rotate(0, Time.deltaTime * 20, 0, Space.Self);
		rapidOuter.transform.Rotate(0, -Time.deltaTime * 20, 0, Space.Self);
		yield return new WaitForSeconds(0.02f);
			StartCoroutine("roundEffectRapid");
	}
	
	
	
	/// <summary>
	/// Runs only while x is exactly 0.2. One step adds 2, which ends the condition, so the body
	/// runs at most once.
	/// </summary>
	public	void moveHelpScreen() {
        
        while(help_screen_obj.transform.position.x == 0.2f){
           Vector3 position = help_screen_obj.transform.position;
           position.x = help_screen_obj.transform.position.x + 2f; 
           help_screen_obj.transform.position = position;
        }
        
	
	}
 
}
