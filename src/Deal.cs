/*
 * Runs a three-card digit-betting table in a Unity scene. Two cards are dealt face up beside a
 * blank, and the player stakes coins on up to five digits and, optionally, on a suit match. A
 * third card is then dealt, and the last digit of the three card values is the winning number.
 * Update turns taps into raycasts and routes them by collider tag and name to getBetFix,
 * setBetOnCardColor and getCheckButtonClick. Those reserve stakes in TempCash until SetBetOnNumber
 * charges the real balance. Coroutines then chain the round through SetCardsOnDeck, GetShowCard,
 * GetCheckSum, GetCheckResult and GetCalclateTotalAmount, a count-up, and GetShowReset, which
 * deals the next round; the balance lives in static cash and is saved under TotalBalance after
 * each change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes Unity call Start, Update and OnGUI in the editor too, not only in play
/// mode, so these handlers can run while the scene is being edited.
/// </summary>
[ExecuteInEditMode]
[System.Serializable]
public class Deal : MonoBehaviour {
	/// <summary>
	/// Prefab list that ResetDeck copies into cards whenever cards runs empty; nothing in this
	/// class changes it.
	/// </summary>
	public List<GameObject> deck;
	/// <summary>
	/// Cards still available to deal. DealCard removes each one it picks, so a prefab cannot come
	/// up twice until the list is refilled. The list starts empty, so the first deal copies deck
	/// in.
	/// </summary>
	public List<GameObject> cards = new List<GameObject>();
	
	public TextMesh dealRebetText;
	
	public int lastBet;
	public int placeBet = 0;
	
	/// <summary>
	/// Static, so every Deal instance and each reload of the scene in a run share one balance.
	/// Start reloads it from the TotalBalance preference, and each change made here is saved back
	/// to that key.
	/// </summary>
	[System.NonSerialized]
	public static int cash = 1000;
	
	public TextMesh cashText;
	public TextMesh cashTextAtDailyBonus;
	public GameObject TotalCoinTextAtDailyGift;
	public TextMesh yourBet;
	
	public GameObject bounceYourBetText;
	public GameObject bounceCashText;
	public GameObject placeBetText;
	
	/// <summary>
	/// Blackjack hand totals for dealer and player. CheckSum, CheckDealerSum, GetTotals and the
	/// keepGoing test in Update read them.
	/// </summary>
	public int dealersHand = 0;
	public int playersHand = 0;
	
	/// <summary>
	/// Aces in each hand still counted as 11; the sum checks spend one of these each time they take
	/// 10 off a total over 21.
	/// </summary>
	public int howManyAces = 0;
	public int dealerAces = 0;
	
	public GameObject blank;
	public GameObject cardLeft,cardMiddle,cardRight;
	
	public GameObject textBackingDealer,textBackingPlayer;
	public TextMesh playerTextMesh,dealerTextMesh;
	
	public GameObject PlaceBetText_object;

	public string prefix = "";
	public string dPrefix = "";

	public float waitTime = 1;
	
	public GameObject dealerFirstCard;
	public GameObject blankCard;
	public GameObject youWinText,youWinCube;
	public GameObject youLoseText,youLoseCube;
	
	public GameObject bustedText,bustedCube;
		
	public GUISkin pokerSkin;
	
	public bool keepGoing = true;
	
	public bool showStandButton = false;
	public bool showDoubleDown = false;
	public bool showDealButton = true;
	public bool showRebetButton = false;
	public bool hideHitButtons = false;
	public bool madeBet = false;
	
	public GameObject doubleDown;
	
	public int is_dailyGift_bj;
	public GameObject coin1_prefab;
	
	public GameObject scoreTextObj;
	public Transform Target_transform;
	public int TotalSumOfCardValues;
	public int UnitValueOfSum;
	public GameObject cardLeftCard;
	public GameObject cardMiddleCard;
	public GameObject cardRightCard;
	public GameObject cardBlankCard;
	public int LeftCardValue;
	public int RightCardValue;
	public int MiddleCardValue;
	/// <summary>
	/// isPlaceBet turns on once SetCardsOnDeck has laid out the round; Update opens the betting
	/// panel only while it is true and the panel is hidden. isShow and isShowReset mark the reveal
	/// and reset phases.
	/// </summary>
	public bool isPlaceBet = false;
	public bool isShow     = false;
	public bool isShowReset= false;
	public Camera mainCamera,betCamera;
	public bool isDailyGiftObjectVisible;
	/// <summary>
	/// While true, Update routes taps to the betting panel handlers, skips the store taps, and
	/// OnGUI hides the lobby button.
	/// </summary>
	public bool isBetObjectVisible      = false;
	public GameObject Bet_Plane_Obj;
	public GameObject DailyGift_Plane_Obj;
	/// <summary>
	/// Set by getBetFix when a digit, pair or block is tapped; the confirm button in
	/// getCheckButtonClick acts only while it is non-null.
	/// </summary>
	public string betOnNumber;
	
	public GameObject coinBlueChip,coinGreyChip,coinLevenderChip,coinOrangeChip,coinRedChip;
	public Transform []targetTransformBlue;
	public Transform []targetTransformYellow;
	public Transform []targetTransformNumber;
	/// <summary>
	/// Latch so GetShowCard starts only once per round. Update clears it when the coins begin
	/// moving, and reset and GetShowReset set it again.
	/// </summary>
	public bool isGoOnce = true;
	/// <summary>
	/// One flag per digit, set when getCoinPlacedOnBet spawns that digit's coin; Update glides only
	/// the coins whose flag is set.
	/// </summary>
	bool is_1_selected , is_2_selected, is_3_selected, is_4_selected,is_5_selected;
	bool is_6_selected , is_7_selected, is_8_selected, is_9_selected,is_0_selected;
	/// <summary>
	/// canBetOnColor records that the left and right cards share a suit, and is set on each deal.
	/// isBetSetOnColor records that the player reserved a suit stake this round.
	/// </summary>
	public bool canBetOnColor = false;
	public bool isBetSetOnColor = false;
	public bool youWinFlag = false;
	
	public string playerName;
	public TextMesh playerNameTextMesh;
	public Texture close_Btn_Daily_Nrml, close_Btn_Daily_Pressed;
	public Texture collect_Btn_Daily_Nrml, collect_Btn_Daily_Pressed;
	public AudioSource tapSoundObj,CardOnTableSoundObj,CoinMoveSoundObj;

	public int avatrNumber;
	public GameObject Player_image;
	public Texture2D []player_images;

	public TextMesh winnerTextNumber;

	public GameObject winTablePlane;
	public GameObject playerWinPlane;
	public GameObject buy_coin_group;

	public GameObject betButton;

	public GameObject[] color_selection;
	public Texture2D color_selection_bg, color_selection_normal;

	public string selectedColor;
	public Texture2D glowBG;
	public Texture2D normal_color_BG;
	
	public GameObject color_section_spade_bg;
	public GameObject color_section_heart_bg;
	public GameObject color_section_club_bg;
	public GameObject color_section_diamond_bg;

	public string OnBPselectedColor;
	public Texture2D OnBPglowBG;
	public Texture2D OnBPnormal_color_BG;
	public GameObject OnBPcolor_section_spade_bg;
	public GameObject OnBPcolor_section_heart_bg;
	public GameObject OnBPcolor_section_club_bg;
	public GameObject OnBPcolor_section_diamond_bg;

	public GameObject buyScreen;

	public Texture2D []buyBtnArray;
	public Texture2D []buyBtnArrayNormal;
	public Texture2D []buyBtnArraySelected;
	public GameObject []buyButtonObjectArray;
	
	/// <summary>
	/// Shared result of the latest raycast. Update overwrites it on every frame, so getBetFix and
	/// getCheckButtonClick see the collider it holds at the moment they run.
	/// </summary>
	public RaycastHit hit;
	public TextMesh BetAmntText, BetAmntTotalText;
	public Texture2D betBtnPressed_Texture, betBtnNormal_Texture;
	/// <summary>
	/// Stake per digit and per suit bet, mirrored in BetAmntText. The plus and minus buttons move
	/// it in steps of 4 and cannot take it below 4.
	/// </summary>
	public int BetAmnt = 20;
	public object BetOnNumber,duelNo_one, duelNo_two;
	public object quadNo_one,quadNo_two,quadNo_three,quadNo_four;
	public bool isSingleNo,isDuelNo,isQuadNo;
	/// <summary>
	/// Selected-digit fields that no shown code reads.
	/// </summary>
	int[] betPlacedNumbers;
	/// <summary>
	/// Coin targets indexed by the digit itself (index 0 for digit 0), unlike betNumbers, which
	/// puts digit 0 at index 9.
	/// </summary>
	public Transform[] 	betPlacedNumberPlaneTransforms;
	/// <summary>
	/// Running counter used as the key source for myHashtable. Nothing here resets it, so keys keep
	/// growing across rounds and never collide with an earlier key after the table is cleared.
	/// </summary>
	int betPlacedNumberCount;
	
	/// <summary>
	/// Confirmed bets for the round: string keys built from betPlacedNumberCount, mapped to boxed
	/// int digits 0 to 9. GetCheckResult compares its values with the winning digit, and
	/// GetShowReset clears it.
	/// </summary>
	public Hashtable myHashtable = new Hashtable();
	public Transform blueChipInit;
	/// <summary>
	/// At most one spawned coin per digit; DestroyAll removes whichever exist.
	/// </summary>
	GameObject clone1,clone2,clone3,clone4,clone5,clone6,clone7,clone8,clone9,clone0;
	public bool isCoinMovement = false;
	/// <summary>
	/// Per-digit selection while betting. Index i stands for digit i+1, and index 9 stands for
	/// digit 0; 1 means selected and 0 means not. reset and GetShowReset zero all ten entries.
	/// </summary>
	public int[] betNumbers;
	/// <summary>
	/// Number of selected digits, recounted by CheckTotalBet after each change. The selection caps
	/// in getBetFix and the bet button state in Update read it.
	/// </summary>
	public int CountOfNumbers;
	/// <summary>
	/// Spending room while the betting panel is open. It is copied from cash when the panel opens,
	/// lowered by each reserved stake and raised by each release; cash itself is charged only on
	/// confirm.
	/// </summary>
	public int TempCash;
	/// <summary>
	/// Amount charged on confirm: the stake times the number of confirmed digits, plus one more
	/// stake when a suit bet is set.
	/// </summary>
	public int TotalBetAmount;
	public int ColorBetWinAmount,NumberBetWinAmount;
	/// <summary>
	/// Payout multipliers for a suit win and a digit win, taken from the inspector; GetCheckResult
	/// multiplies BetAmnt by them.
	/// </summary>
	public int ColorBetWinFactor;
	public int NumberBetWinFactor;
	/// <summary>
	/// Balance shown during the count-up animation, climbing from the old balance to cash.
	/// </summary>
	public int CashPreviousValue;
	/// <summary>
	/// Counts toggles of the win highlight; winTableEffect stops at 10 and sets it back to 0.
	/// </summary>
	public int flashCount;
	public int tempCashPreValue;
	
	/// <summary>
	/// Loads the saved profile, then waits for TriggerToDeck, which either shows the daily bonus or
	/// deals the first round. After that it clears every per-round flag and initialises in-app
	/// billing.
	/// </summary>
	public virtual System.Collections.IEnumerator Start() {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// The avatar number is stored 1-based and defaults to 1; setUserImage subtracts 1 to index
		// player_images.
		if (!PlayerPrefs.HasKey ("avtarNumber")) {
			PlayerPrefs.SetInt ("avtarNumber", 1);
			PlayerPrefs.Save ();
			avatrNumber = 1;
		} else {
			avatrNumber = PlayerPrefs.GetInt ("avtarNumber");
			PlayerPrefs.Save ();
		}
		setUserImage ();
		// A first run seeds the balance with 5000 and stores it at once; later runs read the
		// stored balance.
		if (!PlayerPrefs.HasKey ("TotalBalance")) {
			Deal.cash = 5000;
			PlayerPrefs.SetInt ("TotalBalance", Deal.cash);
			PlayerPrefs.Save ();
		} else {
			Deal.cash = PlayerPrefs.GetInt ("TotalBalance");
			PlayerPrefs.Save ();
		}

		playerName = PlayerPrefs.GetString("PlayerName","Guest");
		playerNameTextMesh.text = playerName;
		// A stored value of 1 is moved to 2; any other value is left alone.
		if (PlayerPrefs.GetInt ("OnloginScreen") == 1) {
			PlayerPrefs.SetInt ("OnloginScreen", 2);
			PlayerPrefs.Save ();
		}
		cashText.text = cash + "";
		PlayerPrefs.Save();
		
		// Cards are located by their object names. SetCardsOnDeck and GetShowCard give the dealt
		// cards these names, and DestroyAll uses the resulting references.
		cardBlankCard   = GameObject.Find("blank");
		cardRightCard   = GameObject.Find("RIGHTCARD");
		cardLeftCard    = GameObject.Find("LEFTCARD");
		cardMiddleCard  = GameObject.Find("MIDDLECARD");
		isPlaceBet      = false;
		isShow          = false;
		isShowReset     = false;
		isBetObjectVisible  = false;
		
		// Start does not continue until TriggerToDeck has waited 0.7 seconds and launched either
		// the bonus panel or the deal.
		yield return StartCoroutine(TriggerToDeck(0.7f));
		
		Bet_Plane_Obj.SetActive(false);
		betOnNumber = null;
		isCoinMovement  = false;
		isGoOnce = true;
		is_1_selected = false;
		is_2_selected = false;
		is_3_selected = false;
		is_4_selected = false;
		is_5_selected = false;
		is_6_selected = false;
		is_7_selected = false;
		is_8_selected = false;
		is_9_selected = false;
		is_0_selected = false;
		canBetOnColor = false;
		isBetSetOnColor = false;
		NumberBetWinAmount = 0;
		ColorBetWinAmount = 0;
		youWinFlag = false;
		
		// Both texts begin at the default stake, because no digit or suit is selected yet.
		BetAmntText.text = "" + BetAmnt;
		BetAmntTotalText.text = "" + BetAmnt;

		// Initialises the billing plugin with this key string and queries the four product ids
		// that the store taps in Update buy.
		string base64Key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( base64Key );
		string[] skus = new string[] { "casino1000", "casino2000", "casino5000","casino10000" };
		GoogleIAB.queryInventory( skus );
	}

	public virtual void setUserImage(){
		// Assumes avatrNumber is between 1 and player_images.Length; a stored 0 or a larger number
		// would index outside the array.
		Player_image.renderer.sharedMaterial.mainTexture = player_images [avatrNumber-1];
	}
	
	/// <summary>
	/// Once per calendar day this opens the bonus panel instead of dealing. The key is today's
	/// local date as a string, so the first call on a new date finds no key.
	/// </summary>
	public virtual System.Collections.IEnumerator  TriggerToDeck(float waitSeconds) {
		yield return new WaitForSeconds(waitSeconds);
		print("Date = "+DateTime.Now.Date.ToString());
		if (!PlayerPrefs.HasKey (""+DateTime.Now.Date)) {
			// The deal is left to the collect or close buttons handled in getCheckButtonClick,
			// which start SetCardsOnDeck when the panel goes away.
			StartCoroutine (DailyBonus ());
			// The key is written when the panel opens, so later calls that day deal straight away
			// whether or not the bonus was collected.
			PlayerPrefs.SetInt (""+DateTime.Now.Date,1);
		} else {
			StartCoroutine (SetCardsOnDeck ());
		}
	}

	public virtual System.Collections.IEnumerator DailyBonus() {
		// The panel's balance text is filled before the 0.7 second delay, then the panel and its
		// tap routing in Update are switched on.
		cashTextAtDailyBonus.text = cash + "";
		yield return new WaitForSeconds(0.7f);
		DailyGift_Plane_Obj.SetActive(true);
		isDailyGiftObjectVisible = true;
	}
	
	/// <summary>
	/// Runs each frame. It refreshes keepGoing, casts a ray from the pointer, and handles a tap in
	/// one of three modes depending on the flags: opening the betting panel, using the panel or the
	/// daily gift, or the store. It then glides any placed coins.
	/// </summary>
	public virtual void Update() {
		// keepGoing becomes false once the dealer total reaches 17 or more, and it is recomputed
		// on every frame.
		if(dealersHand >= 17)
			keepGoing = false;
		else
			keepGoing = true;
		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Table mode: the cards are down and the panel is closed. Because the raycast comes before
		// the click test, hit is refreshed on every frame even without a tap.
		if(isPlaceBet && !isBetObjectVisible) {
			if (Physics.Raycast (ray, out hit, 100) && Input.GetMouseButtonDown (0)) {
				string hitObjectTag  =  hit.collider.tag;
					if(hitObjectTag == "value") {
						tapSoundObj.Play();

					// Taps are ignored while coins from a confirmed bet are still moving. With a
					// positive balance the panel opens and TempCash starts from the full balance;
					// with no balance the store opens instead.
					if(!isCoinMovement) {
						if(cash > 0) {
								isBetObjectVisible = true;
								Bet_Plane_Obj.gameObject.SetActive(true);
							TempCash = cash;
								StartCoroutine(CheckTotalBet());
							PlaceBetText_object.SetActive(false);
						} else {
							print("Show buy screen");
							buyScreen.SetActive(true);
						}
					}
				} else if(hitObjectTag == "betButton") {
					print("here");
					print("hit to color"+hit.collider.name);
				}
			}
		} else if (isBetObjectVisible || isDailyGiftObjectVisible) {
			// Panel or gift mode uses a shorter ray of 10 units, so only nearby colliders
			// register.
			if (Physics.Raycast (ray, out hit, 10) && Input.GetMouseButtonDown (0)) {
				string hitObjectTag  =  hit.collider.tag;
					if(hitObjectTag == "betValue") {
						print("Clicked on bet value");
						tapSoundObj.Play();
						// CheckTotalBet contains no yield, so the StartCoroutine calls inside
						// getBetFix run it at once. CountOfNumbers is therefore already current
						// when the bet button's state is chosen here.
						if(cash > 0)
							getBetFix();
						if(CountOfNumbers > 0)
							betButton.active = true;
							else
							betButton.active = false;
				} else if(hitObjectTag == "betButton") {
						tapSoundObj.Play();
						StartCoroutine(getCheckButtonClick());
				} else if(hitObjectTag == "cardColorBet") {
				} else if (hitObjectTag == "colorBetTag") {
					// Each suit tap lights the tapped suit on both panel sets and dims the other
					// three. setBetOnCardColor reserves a stake only on the first tap, so
					// switching suits costs nothing more.
					string objName = hit.collider.name;
					if(objName == "color_section_spade") {
						color_section_spade_bg.renderer.material.mainTexture = glowBG;
						OnBPcolor_section_spade_bg.renderer.material.mainTexture = OnBPglowBG;
						OnBPcolor_section_heart_bg.renderer.material.mainTexture = OnBPnormal_color_BG;
						OnBPcolor_section_diamond_bg.renderer.material.mainTexture = OnBPnormal_color_BG;
						OnBPcolor_section_club_bg.renderer.material.mainTexture = OnBPnormal_color_BG;

						color_section_heart_bg.renderer.material.mainTexture = normal_color_BG;
						color_section_diamond_bg.renderer.material.mainTexture = normal_color_BG;
						color_section_club_bg.renderer.material.mainTexture = normal_color_BG;

						tapSoundObj.Play();
						if(cash > 0)
							setBetOnCardColor();	
					} else if(objName == "color_section_heart") {
						color_section_heart_bg.renderer.material.mainTexture = glowBG;
						OnBPcolor_section_heart_bg.renderer.material.mainTexture = OnBPglowBG;
						OnBPcolor_section_spade_bg.renderer.material.mainTexture = OnBPnormal_color_BG;
						OnBPcolor_section_diamond_bg.renderer.material.mainTexture = OnBPnormal_color_BG;
						OnBPcolor_section_club_bg.renderer.material.mainTexture = OnBPnormal_color_BG;

						color_section_club_bg.renderer.material.mainTexture = normal_color_BG;
						color_section_spade_bg.renderer.material.mainTexture = normal_color_BG;
						color_section_diamond_bg.renderer.material.mainTexture = normal_color_BG;
						tapSoundObj.Play();
						if(cash > 0)
							setBetOnCardColor();	
					} else if(objName == "color_section_club") {
						color_section_club_bg.renderer.material.mainTexture = glowBG;
						OnBPcolor_section_club_bg.renderer.material.mainTexture = OnBPglowBG;
						OnBPcolor_section_spade_bg.renderer.material.mainTexture = OnBPnormal_color_BG;
						OnBPcolor_section_diamond_bg.renderer.material.mainTexture = OnBPnormal_color_BG;
						OnBPcolor_section_heart_bg.renderer.material.mainTexture = OnBPnormal_color_BG;

						color_section_heart_bg.renderer.material.mainTexture = normal_color_BG;
						color_section_diamond_bg.renderer.material.mainTexture = normal_color_BG;
						color_section_spade_bg.renderer.material.mainTexture = normal_color_BG;

						tapSoundObj.Play();
						if(cash > 0)
							setBetOnCardColor();	
					} else if(objName == "color_section_diamond") {
						color_section_diamond_bg.renderer.material.mainTexture = glowBG;
						OnBPcolor_section_diamond_bg.renderer.material.mainTexture = OnBPglowBG;
						OnBPcolor_section_spade_bg.renderer.material.mainTexture = OnBPnormal_color_BG;
						OnBPcolor_section_club_bg.renderer.material.mainTexture = OnBPnormal_color_BG;
						OnBPcolor_section_heart_bg.renderer.material.mainTexture = OnBPnormal_color_BG;

						color_section_heart_bg.renderer.material.mainTexture = normal_color_BG;
						color_section_spade_bg.renderer.material.mainTexture = normal_color_BG;
						color_section_club_bg.renderer.material.mainTexture = normal_color_BG;

						tapSoundObj.Play();
						if(cash > 0)
							setBetOnCardColor();	
					}
				}
			}
		}
		// Store taps are read whenever the betting panel is closed. Each tag maps to one product
		// id and highlights its button via Buy_btn_ImageSwap.
		if(!isBetObjectVisible) {
			print ("Checing here...");
			if (Physics.Raycast (ray, out hit, 100) && Input.GetMouseButtonDown (0)) {
				string hitObjectTag = hit.collider.tag;
				if (hitObjectTag == "buycoin") {
					buyScreen.SetActive (true);
				} else if (hitObjectTag == "60") {
					GoogleIAB.purchaseProduct ("casino1000");
					Buy_btn_ImageSwap (1);
				} else if (hitObjectTag == "120") {
					GoogleIAB.purchaseProduct ("casino2000");
					Buy_btn_ImageSwap (2);
				} else if (hitObjectTag == "300") {
					GoogleIAB.purchaseProduct ("casino5000");
					Buy_btn_ImageSwap (3);
				} else if (hitObjectTag == "600") {
					GoogleIAB.purchaseProduct ("casino10000");
					Buy_btn_ImageSwap (4);
				} else if (hitObjectTag == "next") {	
					
					buyScreen.SetActive (false);
					// Closing the store reloads cash from the saved balance, so whatever
					// TotalBalance holds at that moment becomes the shown balance.
					cash = PlayerPrefs.GetInt ("TotalBalance");
					PlayerPrefs.Save ();
					cashText.text = cash + "";
				}
			}
		}
		// Each frame moves every selected coin a fraction of the remaining distance to its digit's
		// target (Lerp with factor deltaTime*2), so coins slow down as they arrive. At 60 fps each
		// frame covers about 3% of the gap.
		if(isCoinMovement) {
			if(is_1_selected) {
				clone1.transform.position = Vector3.Lerp(clone1.transform.position,betPlacedNumberPlaneTransforms[1].position,Time.deltaTime * 2);
			} 
			if(is_2_selected) {
				clone2.transform.position = Vector3.Lerp(clone2.transform.position,betPlacedNumberPlaneTransforms[2].position,Time.deltaTime * 2);
			} 
			if(is_3_selected) {
				clone3.transform.position = Vector3.Lerp(clone3.transform.position,betPlacedNumberPlaneTransforms[3].position,Time.deltaTime * 2);
			} 
			if(is_4_selected) {
				clone4.transform.position = Vector3.Lerp(clone4.transform.position,betPlacedNumberPlaneTransforms[4].position,Time.deltaTime * 2);
			} 
			if(is_5_selected) {
				clone5.transform.position = Vector3.Lerp(clone5.transform.position,betPlacedNumberPlaneTransforms[5].position,Time.deltaTime * 2);
			} 
			if(is_6_selected) {
				clone6.transform.position = Vector3.Lerp(clone6.transform.position,betPlacedNumberPlaneTransforms[6].position,Time.deltaTime * 2);
			} 
			if(is_7_selected) {
				clone7.transform.position = Vector3.Lerp(clone7.transform.position,betPlacedNumberPlaneTransforms[7].position,Time.deltaTime * 2);
			} 
			if(is_8_selected) {
				clone8.transform.position = Vector3.Lerp(clone8.transform.position,betPlacedNumberPlaneTransforms[8].position,Time.deltaTime * 2);
			} 
			if(is_9_selected) {
				clone9.transform.position = Vector3.Lerp(clone9.transform.position,betPlacedNumberPlaneTransforms[9].position,Time.deltaTime * 2);
			} 
			if(is_0_selected) {
				clone0.transform.position = Vector3.Lerp(clone0.transform.position,betPlacedNumberPlaneTransforms[0].position,Time.deltaTime * 2);
			} 
			// The first frame of movement starts the reveal. GetShowCard waits 2 seconds, which
			// gives the coins time to travel.
			if(isGoOnce) {
				isShow = true;
				isShowReset = false;
				isGoOnce = false;
				StartCoroutine(GetShowCard());
			}
		}
				
	}

	/// <summary>
	/// btnNumber is 1-based: that button gets its selected texture and all others get their normal
	/// one. The shared buyBtnArray is rewritten, then applied to every button's material.
	/// </summary>
	public virtual void Buy_btn_ImageSwap(int btnNumber) {
		for(int i = 0;i < buyBtnArray.Length;i++) {
			if(i == (btnNumber-1))
				buyBtnArray[btnNumber-1] = buyBtnArraySelected[btnNumber-1];
			else
				buyBtnArray[i] = buyBtnArrayNormal[i];
			
			buyButtonObjectArray[i].transform.renderer.material.mainTexture = buyBtnArray[i];
			
		}
	}

	/// <summary>
	/// The first suit tapped reserves one more stake from TempCash, only while TempCash has it. The
	/// extra stake is charged when the bet is confirmed.
	/// </summary>
	public virtual void setBetOnCardColor() {
		// A repeated suit tap changes only the highlight; once isBetSetOnColor is true, no second
		// stake is taken.
		if(!isBetSetOnColor && (TempCash - BetAmnt) >= 0) {
			isBetSetOnColor = true;
			TempCash -= BetAmnt;
		}
		StartCoroutine(CheckTotalBet());	
	}

	/// <summary>
	/// Cancels the betting phase before a bet is confirmed. It clears cards, coins, highlights and
	/// flags, then waits for TriggerToDeck to deal again. The balance is untouched because only
	/// SetBetOnNumber charges it, and TempCash is re-seeded when the panel next opens.
	/// </summary>
	public virtual System.Collections.IEnumerator reset() {
		isSingleNo = false;
		isDuelNo = false;
		isQuadNo = false;
		cardRightCard = GameObject.Find("RIGHTCARD");
		cardLeftCard = GameObject.Find("LEFTCARD");
		cardMiddleCard = GameObject.Find("MIDDLECARD");
		DestroyAll();
		isCoinMovement = false;
		PlaceBetText_object.SetActive(false);
		isPlaceBet = false;
		isShow = false;
		isShowReset = false;
		isBetObjectVisible = false;
		betButton.active = false;
		// The deal comes through TriggerToDeck, so a new calendar date opens the bonus panel here
		// instead of dealing.
		yield return StartCoroutine(TriggerToDeck(0.7f));
		
		Bet_Plane_Obj.gameObject.SetActive(false);
		betOnNumber = null;
		isCoinMovement  = false;
		isGoOnce = true;
		
		// Hides every digit highlight. getBetFix treats a highlight's enabled renderer as that
		// digit's selection state, so all selections are cleared here too.
		for(int i = 0;i < ((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected.Length;i++) {
			((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[i].renderer.enabled = false;	
		}
		
		is_1_selected = false;
		is_2_selected = false;
		is_3_selected = false;
		is_4_selected = false;
		is_5_selected = false;
		is_6_selected = false;
		is_7_selected = false;
		is_8_selected = false;
		is_9_selected = false;
		is_0_selected = false;
		
		betNumbers[0] = 0;
		betNumbers[1] = 0;
		betNumbers[2] = 0;
		betNumbers[3] = 0;
		betNumbers[4] = 0;
		betNumbers[5] = 0;
		betNumbers[6] = 0;
		betNumbers[7] = 0;
		betNumbers[8] = 0;
		betNumbers[9] = 0;
		
		canBetOnColor = false;
		isBetSetOnColor = false;
		NumberBetWinAmount = 0;
		ColorBetWinAmount = 0;
		youWinFlag = false;
	}

	/// <summary>
	/// Waits 0.2 seconds before swapping in the texture, and leaves it in place; ButtonEffect is
	/// the variant that swaps back.
	/// </summary>
	public virtual System.Collections.IEnumerator btnEffect(GameObject btnToBePressed,Texture2D afterPressedTexture) {
		yield return new WaitForSeconds(0.2f);
		btnToBePressed.renderer.material.mainTexture = afterPressedTexture;
	}

	/// <summary>
	/// Handles taps on objects tagged betButton, chosen by collider name: confirm, cancel, stake
	/// down and up, and the daily gift's collect and close. The name is read before any yield
	/// because Update replaces hit on later frames.
	/// </summary>
	public virtual System.Collections.IEnumerator getCheckButtonClick() {
		string hitObjectName = hit.collider.name;
		// A step of 4 on the stake moves 4 coins for each chosen digit and the suit bet.
		int stepCoins = (isBetSetOnColor ? CountOfNumbers + 1 : CountOfNumbers) * 4;
		if(hitObjectName == "Bet_Plane") {
			tapSoundObj.Play();
			// Confirming requires a prior digit, pair or block tap; the button shows its pressed
			// texture, then the bet is charged.
			if(betOnNumber != null) {
				StartCoroutine(btnEffect(hit.transform.gameObject,betBtnPressed_Texture));
				SetBetOnNumber();
			}
		} else if(hitObjectName == "Pack_Plane") {
			StartCoroutine(reset());
		} else if (hitObjectName == "Minus_Plane") {
			tapSoundObj.Play();
			if(BetAmnt > 4) {
				// The new stake comes from the displayed text, which always matches BetAmnt. From
				// 8 it drops to 4 and the check then blocks further steps. With two digits and a
				// suit bet, stepCoins is 12, so 20 becomes 16 and 12 coins return to TempCash.
				BetAmnt = int.Parse(BetAmntText.text) - 4;
				// Lowering the stake gives those coins back to TempCash.
				TempCash += stepCoins;
				BetAmntText.text = "" + BetAmnt;
				StartCoroutine(CheckTotalBet());
			}
		} else if(hitObjectName == "Plus_Plane") {
			tapSoundObj.Play();
			// Raising the stake reserves those coins from TempCash, so it is allowed only while
			// TempCash has them.
			if(BetAmnt >= 4 && (TempCash - stepCoins) >= 0) {
				// Example: with TempCash 40 and stepCoins 12 the step is allowed; the stake goes
				// from 20 to 24 and TempCash falls to 28.
				BetAmnt = int.Parse(BetAmntText.text) + 4;
				TempCash -= stepCoins;
				BetAmntText.text = "" + BetAmnt;
				StartCoroutine(CheckTotalBet());
			}
		} else if(hitObjectName  == "CollectBtn_Plane") {
			tapSoundObj.Play();
			StartCoroutine(ButtonEffect(hit.collider.gameObject,collect_Btn_Daily_Nrml,collect_Btn_Daily_Pressed));
			print("Collect daily bonus");
			yield return new WaitForSeconds(0.5f);
			// The old balance is captured before the bonus is added, so the count-up starts from
			// the figure the player last saw.
			CashPreviousValue = cash;
			// The daily bonus adds a fixed 1000 coins and saves them at once.
			cash += 1000;
			PlayerPrefs.SetInt("TotalBalance",cash);
			PlayerPrefs.Save();
			StartCoroutine(CollectDailyBonusFunctionality(0.025f));
		} else if(hitObjectName == "close_Btn_DailyGift") {
			tapSoundObj.Play();
			// Closing waits for the tap feedback, hides the gift panel and returns taps to the
			// table, then deals after 1.5 seconds.
			yield return new WaitForSeconds(0.9f);
			DailyGift_Plane_Obj.SetActive(false);
			isDailyGiftObjectVisible = false;
			yield return new WaitForSeconds(1.5f);
			StartCoroutine(SetCardsOnDeck());
		} 
	}

	/// <summary>
	/// Shows the pressed texture for 0.2 seconds and then restores the normal one.
	/// </summary>
	public virtual System.Collections.IEnumerator ButtonEffect(GameObject BtnObject,Texture normalBtn,Texture pressedBtn) {
		BtnObject.renderer.material.mainTexture = pressedBtn;
		yield return new WaitForSeconds(0.2f);
		BtnObject.renderer.material.mainTexture = normalBtn;
	}

	/// <summary>
	/// Animates the balance text from CashPreviousValue up to cash. Each step adds a tenth of the
	/// remaining gap plus 1. From 5000 towards 6000 the steps run 5101, 5191, 5272 and onward, and
	/// the +1 keeps it moving when the gap is under 10. It never overshoots, because gap/10+1 never
	/// exceeds a gap of at least 1.
	/// </summary>
	public virtual System.Collections.IEnumerator CollectDailyBonusFunctionality(float waitTime) {
		if(CashPreviousValue < cash) {
			CashPreviousValue = CashPreviousValue + (cash-CashPreviousValue)/10;
			CashPreviousValue++;
			cashText.text = CashPreviousValue+"";
			yield return new WaitForSeconds(waitTime);
			// Chains by starting a fresh copy of itself by name, with one wait per step.
			StartCoroutine("CollectDailyBonusFunctionality",waitTime);
		} else {
			// At the end it shows the exact balance on both texts, closes the gift panel and deals
			// the first round.
			cashText.text = cash+"";
			cashTextAtDailyBonus.text = cash + "";
			yield return new WaitForSeconds(1);
			DailyGift_Plane_Obj.SetActive(false);
			isDailyGiftObjectVisible = false;
			yield return new WaitForSeconds(1.5f);
			StartCoroutine(SetCardsOnDeck());
		}
	}

	/// <summary>
	/// Turns the panel selection into confirmed bets. Each selected index becomes its digit: index
	/// i gives i+1, and index 9 gives 0. Each digit is stored under a new counter key, then the
	/// panel closes and the stakes are taken from cash and saved. Example: digits 2, 5 and 0 at 20
	/// with a suit bet give (3+1)*20 = 80.
	/// </summary>
	public virtual void SetBetOnNumber() {
		for(int i = 0;i < 10;i++) {
			if(betNumbers[i] == 1) {
				betPlacedNumberCount++;
				if(i == 9)
					myHashtable.Add(betPlacedNumberCount+"", 0);
				else 
					myHashtable.Add(betPlacedNumberCount+"", (i+1));
			}
		}
		
		isBetObjectVisible = false;
		betButton.active = false;
		Bet_Plane_Obj.gameObject.SetActive(false);
		// The charge uses the table size, which matches the number of selected digits when the
		// table was cleared before this round.
		if(isBetSetOnColor)
			TotalBetAmount = (myHashtable.Count + 1) *  BetAmnt;
		else
			TotalBetAmount = myHashtable.Count * BetAmnt;
		cash = cash - TotalBetAmount;
		PlayerPrefs.SetInt("TotalBalance",cash);
		PlayerPrefs.Save();
		cashText.text = cash + "";
		getCoinPlacedOnBet();
	}
	
	/// <summary>
	/// Spawns one blue chip per confirmed digit at the chip start point and flags that digit.
	/// Setting isCoinMovement then lets Update glide the chips and start the reveal.
	/// </summary>
	public virtual void getCoinPlacedOnBet() {
		CoinMoveSoundObj.Play();
		foreach(object betValues in myHashtable.Values) {
			// Values are boxed ints, so they are compared through their string form.
			if((betValues+"") == "1") {
				clone1 	= (GameObject)Instantiate(coinBlueChip,blueChipInit.position,blueChipInit.rotation);
				clone1.transform.localScale  = new Vector3(0.05f, 1, 0.05f);
				is_1_selected = true;
			} else if((betValues+"") == "2") {
				clone2 	= (GameObject)Instantiate(coinBlueChip,blueChipInit.position,blueChipInit.rotation);
				clone2.transform.localScale  = new Vector3(0.05f, 1, 0.05f);
				is_2_selected = true;
			} else if((betValues+"") == "3") {
				clone3	= (GameObject)Instantiate(coinBlueChip,blueChipInit.position,blueChipInit.rotation);
				clone3.transform.localScale  = new Vector3(0.05f, 1, 0.05f);
				is_3_selected = true;
			} else if((betValues+"") == "4") {
				clone4 	= (GameObject)Instantiate(coinBlueChip,blueChipInit.position,blueChipInit.rotation);
				clone4.transform.localScale  = new Vector3(0.05f, 1, 0.05f);
				is_4_selected = true;
			} else if((betValues+"") == "5") {
				clone5 	= (GameObject)Instantiate(coinBlueChip,blueChipInit.position,blueChipInit.rotation);
				clone5.transform.localScale  = new Vector3(0.05f, 1, 0.05f);
				is_5_selected = true;
			} else if((betValues+"") == "6") {
				clone6 	= (GameObject)Instantiate(coinBlueChip,blueChipInit.position,blueChipInit.rotation);
				clone6.transform.localScale  = new Vector3(0.05f, 1, 0.05f);
				is_6_selected = true;
			} else if((betValues+"") == "7") {
				clone7 	= (GameObject)Instantiate(coinBlueChip,blueChipInit.position,blueChipInit.rotation);
				clone7.transform.localScale  = new Vector3(0.05f, 1, 0.05f);
				is_7_selected = true;
			} else if((betValues+"") == "8") {
				clone8 	= (GameObject)Instantiate(coinBlueChip,blueChipInit.position,blueChipInit.rotation);
				clone8.transform.localScale  = new Vector3(0.05f, 1, 0.05f);
				is_8_selected = true;
			} else if((betValues+"") == "9") {
				clone9 	= (GameObject)Instantiate(coinBlueChip,blueChipInit.position,blueChipInit.rotation);
				clone9.transform.localScale  = new Vector3(0.05f, 1, 0.05f);
				is_9_selected = true;
			} else if((betValues+"") == "0") {
				clone0 	= (GameObject)Instantiate(coinBlueChip,blueChipInit.position,blueChipInit.rotation);
				clone0.transform.localScale  = new Vector3(0.05f, 1, 0.05f);
				is_0_selected = true;
			}
		}
		isCoinMovement = true;
	}
	
	/// <summary>
	/// Recounts the selected digits and shows the total stake: count times stake, plus one stake
	/// when a suit bet is set. Two digits at 20 with a suit give 60. It has no yield and returns an
	/// empty enumerator, so the whole body runs during the call and StartCoroutine finishes at
	/// once.
	/// </summary>
	public virtual System.Collections.IEnumerator  CheckTotalBet() { 
		CountOfNumbers = 0;
		for(int i = 0;i < 10;i++) {
			if(betNumbers[i] == 1)
				CountOfNumbers++;
		}
		if(isBetSetOnColor)
			BetAmntTotalText.text = "" + ((CountOfNumbers*BetAmnt)+BetAmnt);
		else
			BetAmntTotalText.text = "" + (CountOfNumbers*BetAmnt);
		return UnityScript.Lang.UnityRuntimeServices.EmptyEnumerator;
	}
	
	/// <summary>
	/// Toggles selections on the betting panel from the tapped collider's name. Names "1" to "9"
	/// and "0" handle single digits. RedDotObj names handle pairs of indices i and i+1 or i and
	/// i+5, and BlueDotObj names handle blocks of i, i+1, i+5 and i+6. Each selection reserves one
	/// stake per digit from TempCash, and each release returns it.
	/// </summary>
	public virtual void getBetFix() {
		print(hit.collider.name);
		string hitObjectName = hit.collider.name;
		// Single digit "1" uses index 0; the other digit branches repeat this pattern, with "0" at
		// index 9.
		if(hitObjectName == "1") {
			// The stake is re-read from the text before each change, so reserves and refunds use
			// the amount currently shown.
			BetAmnt = int.Parse(BetAmntText.text);
			// The highlight renderer on BetPlaneObjectScript is the selection state: an enabled
			// renderer means the digit is selected, and a tap on it releases the stake.
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled = false;
				betNumbers[0] = 0;
				TempCash += BetAmnt;
				StartCoroutine(CheckTotalBet());
			} else {
				// A new digit is accepted only while fewer than five are selected and TempCash
				// still covers one stake; otherwise the tap does nothing.
				if(CountOfNumbers < 5) {
					if((TempCash - BetAmnt) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled = true;
						betNumbers[0] = 1;
						betOnNumber = "1";
						TempCash -= BetAmnt;
						StartCoroutine(CheckTotalBet());
					} 
				}
			}
		} else if(hitObjectName == "2") {
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = false;
				betNumbers[1] = 0;
				TempCash += BetAmnt;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers < 5) {
					if((TempCash - BetAmnt) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = true;
						betNumbers[1] = 1;
						betOnNumber = "2";
						TempCash -= BetAmnt;
						StartCoroutine(CheckTotalBet());
					} 
				}
			}
		} else if(hitObjectName == "3") {
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = false;
				betNumbers[2] = 0;
				TempCash += BetAmnt;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers < 5) {
					if((TempCash - BetAmnt) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = true;
						betNumbers[2] = 1;
						betOnNumber = "3";
						TempCash -= BetAmnt;
						StartCoroutine(CheckTotalBet());
					} 
				}
			}
		} else if(hitObjectName == "4") {
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = false;
				betNumbers[3] = 0;
				TempCash += BetAmnt;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers < 5) {
					if((TempCash - BetAmnt) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = true;
						betNumbers[3] = 1;
						betOnNumber = "4";
						TempCash -= BetAmnt;
						StartCoroutine(CheckTotalBet());
					} 
				}
			}
		} else if(hitObjectName == "5") {
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled = false;
				betNumbers[4] = 0;
				TempCash += BetAmnt;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers < 5) {
					if((TempCash - BetAmnt) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled = true;
						betNumbers[4] = 1;
						betOnNumber = "5";
						TempCash -= BetAmnt;
						StartCoroutine(CheckTotalBet());
					} 
				}
			}
		} else if(hitObjectName == "6") {
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled = false;
				betNumbers[5] = 0;
				TempCash += BetAmnt;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers < 5) {
					if((TempCash - BetAmnt) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled = true;
						betNumbers[5] = 1;
						betOnNumber = "6";
						TempCash -= BetAmnt;
						StartCoroutine(CheckTotalBet());
					} 
				}
			}
		} else if(hitObjectName == "7") {
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = false;
				betNumbers[6] = 0;
				TempCash += BetAmnt;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers < 5) {
					if((TempCash - BetAmnt) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = true;
						betNumbers[6] = 1;
						betOnNumber = "7";
						TempCash -= BetAmnt;
						StartCoroutine(CheckTotalBet());
					} 
				}
			}
		} else if(hitObjectName == "8") {
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = false;
				betNumbers[7] = 0;
				TempCash += BetAmnt;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers < 5) {
					if((TempCash - BetAmnt) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = true;
						betNumbers[7] = 1;
						betOnNumber = "8";
						TempCash -= BetAmnt;
						StartCoroutine(CheckTotalBet());
					} 
				}
			}
		} else if(hitObjectName == "9") {
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = false;
				betNumbers[8] = 0;
				TempCash += BetAmnt;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers < 5) {
					if((TempCash - BetAmnt) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = true;
						betNumbers[8] = 1;
						betOnNumber = "9";
						TempCash -= BetAmnt;
						StartCoroutine(CheckTotalBet());
					} 
				}
			}
		} else if(hitObjectName == "0") {
			// Digit 0 is stored at index 9 both in the highlights and in betNumbers.
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled = false;
				betNumbers[9] = 0;
				TempCash += BetAmnt;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers < 5) {
					if((TempCash - BetAmnt) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled = true;
						betNumbers[9] = 1;
						betOnNumber = "0";
						TempCash -= BetAmnt;
						StartCoroutine(CheckTotalBet());
					} 
				}
			}
		} else if(hitObjectName == "RedDotObj_1") {
			betOnNumber = "1n6";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled = false;
				// Releasing the pair returns two stakes; with a stake of 20, TempCash rises by 40.
				TempCash += BetAmnt*2;
				betNumbers[0] = 0;
				betNumbers[5] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						print("TempCash "+TempCash);
						betNumbers[0] = 1;
						betNumbers[5] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "RedDotObj_2") {
			betOnNumber = "1n2";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[0] = 0;
				betNumbers[1] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						betNumbers[0] = 1;
						betNumbers[1] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "RedDotObj_3") {
			betOnNumber = "6n7";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[6] = 0;
				betNumbers[5] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						betNumbers[6] = 1;
						betNumbers[5] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "RedDotObj_4") {
			betOnNumber = "2n7";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[6] = 0;
				betNumbers[1] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						betNumbers[6] = 1;
						betNumbers[1] = 1;
						StartCoroutine(CheckTotalBet());
					}
				} 
			}
		} else if(hitObjectName == "RedDotObj_5") {
			betOnNumber = "2n3";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[2] = 0;
				betNumbers[1] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						betNumbers[2] = 1;
						betNumbers[1] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "RedDotObj_6") {
			betOnNumber = "7n8";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[6] = 0;
				betNumbers[7] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						betNumbers[6] = 1;
						betNumbers[7] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "RedDotObj_7") {
			betOnNumber = "3n8";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[2] = 0;
				betNumbers[7] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						betNumbers[2] = 1;
						betNumbers[7] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "RedDotObj_8") {
			betOnNumber = "3n4";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[2] = 0;
				betNumbers[3] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						betNumbers[2] = 1;
						betNumbers[3] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "RedDotObj_9") {
			betOnNumber = "8n9";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[7] = 0;
				betNumbers[8] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						betNumbers[7] = 1;
						betNumbers[8] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}				
			print("8n9");
		} else if(hitObjectName == "RedDotObj_10") {
			betOnNumber = "4n9";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[8] = 0;
				betNumbers[3] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						StartCoroutine(CheckTotalBet());
						betNumbers[8] = 1;
						betNumbers[3] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "RedDotObj_11") {
			betOnNumber = "4n5";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[4] = 0;
				betNumbers[3] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						betNumbers[4] = 1;
						betNumbers[3] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "RedDotObj_12") {
			betOnNumber = "9n10";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[8] = 0;
				betNumbers[9] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						betNumbers[8] = 1;
						betNumbers[9] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "RedDotObj_13") {
			betOnNumber = "5n10";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled = false;
				TempCash += BetAmnt*2;
				betNumbers[4] = 0;
				betNumbers[9] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 3) {
					if((TempCash - (BetAmnt * 2)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled = true;
						TempCash -= BetAmnt*2;
						betNumbers[4] = 1;
						betNumbers[9] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "BlueDotObj_1") {
			betOnNumber = "1267";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled && 
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = false;
				// Releasing the block returns four stakes; at 20 each, TempCash rises by 80.
				TempCash += BetAmnt*4;
				betNumbers[0] = 0;
				betNumbers[5] = 0;
				betNumbers[1] = 0;
				betNumbers[6] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 1) {
					if((TempCash - (BetAmnt * 4)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[0].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[5].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = true;
						TempCash -= BetAmnt*4;
						betNumbers[0] = 1;
						betNumbers[5] = 1;
						betNumbers[1] = 1;
						betNumbers[6] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "BlueDotObj_2") {
			betOnNumber = "2378";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled && 
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = false;
				TempCash += BetAmnt*4;
				betNumbers[1] = 0;
				betNumbers[2] = 0;
				betNumbers[7] = 0;
				betNumbers[6] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 1) {
					if((TempCash - (BetAmnt * 4)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[1].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[6].renderer.enabled = true;
						TempCash -= BetAmnt*4;
						betNumbers[1] = 1;
						betNumbers[2] = 1;
						betNumbers[7] = 1;
						betNumbers[6] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "BlueDotObj_3") {
			betOnNumber = "3489";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled && 
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = false;
				TempCash += BetAmnt*4;
				betNumbers[2] = 0;
				betNumbers[3] = 0;
				betNumbers[7] = 0;
				betNumbers[8] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 1) {
					if((TempCash - (BetAmnt * 4)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[2].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[7].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = true;
						TempCash -= BetAmnt*4;
						betNumbers[2] = 1;
						betNumbers[3] = 1;
						betNumbers[7] = 1;
						betNumbers[8] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		} else if(hitObjectName == "BlueDotObj_4") {
			betOnNumber = "4590";
			BetAmnt = int.Parse(BetAmntText.text);
			if(((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled && 
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled &&
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled) {
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled = false;
				((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = false;
				TempCash += BetAmnt*4;
				betNumbers[3] = 0;
				betNumbers[4] = 0;
				betNumbers[9] = 0;
				betNumbers[8] = 0;
				StartCoroutine(CheckTotalBet());
			} else {
				if(CountOfNumbers <= 1) {
					if((TempCash - (BetAmnt * 4)) >= 0) {
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[3].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[4].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[9].renderer.enabled = true;
						((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[8].renderer.enabled = true;
						TempCash -= BetAmnt*4;
						betNumbers[3] = 1;
						betNumbers[4] = 1;
						betNumbers[8] = 1;
						betNumbers[9] = 1;
						StartCoroutine(CheckTotalBet());
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Reveals the third card after 2 seconds. It removes the blank, deals a card to the middle
	/// anchor and names it, reads the three WhatCard numbers, and then scores the round through
	/// GetCheckSum.
	/// </summary>
	public virtual System.Collections.IEnumerator GetShowCard() {
		yield return new WaitForSeconds(2);
		cardBlankCard   = GameObject.Find("blank");
		Destroy(cardBlankCard);
		cardLeftCard    = GameObject.Find("LEFTCARD");
		cardRightCard   = GameObject.Find("RIGHTCARD");
		GameObject newCardMiddle =  DealCard();
		newCardMiddle.transform.position = cardMiddle.transform.position;
		CardOnTableSoundObj.Play();
		// Naming the card lets GameObject.Find pick it up here and in GetCheckResult and
		// DestroyAll.
		newCardMiddle.name 		 =	"MIDDLECARD";
		cardMiddleCard = GameObject.Find("MIDDLECARD");
		isShow    = false;
		LeftCardValue 	= ((WhatCard)cardLeftCard.GetComponent("WhatCard")).cardNumber;
		RightCardValue 	= ((WhatCard)cardRightCard.GetComponent("WhatCard")).cardNumber;
		MiddleCardValue 	= ((WhatCard)cardMiddleCard.GetComponent("WhatCard")).cardNumber;
		StartCoroutine(GetCheckSum());
		isShow = false;
	}
	
	/// <summary>
	/// Ends a round. It returns every suit panel to its plain look, waits 1 second, destroys cards
	/// and coins, and deals the next round straight away through SetCardsOnDeck without the daily
	/// check. It then clears the highlights, digit flags, selections, confirmed bets and result
	/// state.
	/// </summary>
	public virtual System.Collections.IEnumerator GetShowReset() {
		print("here before reset");
		color_section_club_bg.renderer.material.mainTexture = normal_color_BG;
		color_section_spade_bg.renderer.material.mainTexture = normal_color_BG;
		color_section_diamond_bg.renderer.material.mainTexture = normal_color_BG;
		color_section_heart_bg.renderer.material.mainTexture = normal_color_BG;
		
		OnBPcolor_section_club_bg.renderer.material.mainTexture = normal_color_BG;
		OnBPcolor_section_spade_bg.renderer.material.mainTexture = normal_color_BG;
		OnBPcolor_section_diamond_bg.renderer.material.mainTexture = normal_color_BG;
		OnBPcolor_section_heart_bg.renderer.material.mainTexture = normal_color_BG;
		
		yield return new WaitForSeconds(1);
		cardRightCard 	 = GameObject.Find("RIGHTCARD");
		cardLeftCard  	 = GameObject.Find("LEFTCARD");
		cardMiddleCard 	 = GameObject.Find("MIDDLECARD");
		DestroyAll();
		isCoinMovement  = false;
		PlaceBetText_object.SetActive(false);
		isPlaceBet = false;
		StartCoroutine(SetCardsOnDeck());
		
		isShowReset = false;
		isGoOnce = true;
		for(int i = 0;i < ((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected.Length;i++) {
			((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Bet_Plane_object_selected[i].renderer.enabled = false;	
		}
		is_1_selected = false;
		is_2_selected = false;
		is_3_selected = false;
		is_4_selected = false;
		is_5_selected = false;
		is_6_selected = false;
		is_7_selected = false;
		is_8_selected = false;
		is_9_selected = false;
		is_0_selected = false;
		
		betNumbers[0] = 0;
		betNumbers[1] = 0;
		betNumbers[2] = 0;
		betNumbers[3] = 0;
		betNumbers[4] = 0;
		betNumbers[5] = 0;
		betNumbers[6] = 0;
		betNumbers[7] = 0;
		betNumbers[8] = 0;
		betNumbers[9] = 0;
		// Clearing the table is what keeps the next SetBetOnNumber charge equal to that round's
		// selection.
		myHashtable.Clear();
		
		canBetOnColor = false;
		isBetSetOnColor = false;
		NumberBetWinAmount = 0;
		ColorBetWinAmount = 0;
		youWinFlag = false;
		
		winnerTextNumber.text = "";
	}
	
	/// <summary>
	/// Draws the lobby button only while the betting panel is closed; the button leaves for the
	/// Menu scene.
	/// </summary>
	public virtual void OnGUI() {
		GUI.skin = pokerSkin;
		if(!isBetObjectVisible) {
			if(GUI.Button(ScaleRect.scaledRect(35, 10, 60, 60), "", "lobby")){
					tapSoundObj.Play();
					Application.LoadLevel("Menu");
			}
		}
	}
	
	/// <summary>
	/// The winning digit is the last digit of the three card values added together: 7 + 9 + 5 = 21
	/// gives 1, and 10 + 10 + 10 = 30 gives 0.
	/// </summary>
	public virtual System.Collections.IEnumerator GetCheckSum() {
		TotalSumOfCardValues = LeftCardValue + RightCardValue + MiddleCardValue;
		UnitValueOfSum = TotalSumOfCardValues % 10;
		yield return new WaitForSeconds(0.4f);
		print("Lucky Num "+UnitValueOfSum);
		winnerTextNumber.text = "" + UnitValueOfSum;
		GetCheckResult();
	}
	
	/// <summary>
	/// Checks each confirmed digit against the winning digit, then checks the suit bet. Stakes were
	/// already taken on confirm, so these amounts are pure additions to cash.
	/// </summary>
	public virtual void GetCheckResult() {
		foreach(object check in myHashtable.Values) {
			// Both sides are boxed ints, so Equals compares their values. A hit sets the digit
			// payout to stake times NumberBetWinFactor and starts the table flash.
			if(object.Equals(check, UnitValueOfSum)) {
			NumberBetWinAmount = BetAmnt * NumberBetWinFactor;
			print("Lucky Number "+ UnitValueOfSum);
			print("NumberBetWinAmount "+NumberBetWinAmount);
					youWinFlag = true;
					StartCoroutine(winTableEffect());
				}
		}
		// The suit bet pays when the right and middle cards share a suit and the deal already had
		// left and right matching, so all three cards share one suit. Only cardType equality is
		// tested; the tapped suit panel is not read here.
		if(isBetSetOnColor) {
			if(((WhatCard)GameObject.Find("RIGHTCARD").GetComponent("WhatCard")).cardType == ((WhatCard)GameObject.Find("MIDDLECARD").GetComponent("WhatCard")).cardType)
				if(canBetOnColor) {
					print("Got color bet");
					ColorBetWinAmount = BetAmnt * ColorBetWinFactor;
					print(" ColorBetWinAmount "+ColorBetWinAmount);
					youWinFlag = true;
				}
		}
		
		GetCalclateTotalAmount();
	}

	/// <summary>
	/// Flashes the win planes: odd counts show them and even counts hide them, every 0.25 seconds.
	/// After ten toggles (about 2.5 seconds, five flashes) it hides them and sets the counter back
	/// to 0.
	/// </summary>
	public virtual System.Collections.IEnumerator winTableEffect() {
		 flashCount ++;
		 if(flashCount %2 == 0) {
			winTablePlane.SetActive(false);
		 	playerWinPlane.SetActive(false);
		 } else {
			winTablePlane.SetActive(true);
		 	playerWinPlane.SetActive(true);
			}
		yield return new WaitForSeconds(0.25f);

		if(flashCount < 10) {
		 	StartCoroutine("winTableEffect");
		 } else {
			winTablePlane.SetActive(false);
		 	playerWinPlane.SetActive(false);
		 	flashCount = 0;
		 }
		
	}

	
	/// <summary>
	/// Adds any winnings to cash and saves the balance at once, before the count-up finishes. A win
	/// goes through WaitAndPrint before the reset, and a loss resets straight away.
	/// </summary>
	public virtual void GetCalclateTotalAmount() {
		CashPreviousValue = cash;
		if(youWinFlag) {
			cash =  cash + (NumberBetWinAmount + ColorBetWinAmount);
			StartCoroutine(WaitAndPrint(0.2f));
		} else {
			isShowReset = true;
			StartCoroutine(GetShowReset());
		}
		PlayerPrefs.SetInt("TotalBalance",cash);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Same count-up as the bonus collect: each step adds a tenth of the remaining gap plus 1. The
	/// first step waits the given 0.2 seconds and the later steps 0.025 seconds. When it reaches
	/// cash it shows the exact value and starts GetShowReset.
	/// </summary>
	public virtual System.Collections.IEnumerator WaitAndPrint(float waitTime) {
		if(CashPreviousValue < cash) {
			
			CashPreviousValue = CashPreviousValue + (cash-CashPreviousValue)/10;
			CashPreviousValue++;
			cashText.text = CashPreviousValue+"";
			yield return new WaitForSeconds(waitTime);
			StartCoroutine("WaitAndPrint",0.025f);
		} else {
			cashText.text = cash + "";
			isShowReset = true;
			StartCoroutine(GetShowReset());
		}
	}
	
	/// <summary>
	/// Starts a round. It deals two cards to the left and right anchors, puts a blank at the middle
	/// anchor and names all three for later lookup. After 0.5 seconds it shows the bet prompt,
	/// enables betting, and decides whether a suit bet is possible.
	/// </summary>
	public virtual System.Collections.IEnumerator  SetCardsOnDeck() {	
		GameObject newCardLeft = DealCard();
		newCardLeft.transform.position = cardLeft.transform.position;
		newCardLeft.name = "LEFTCARD";
		cardLeftCard = GameObject.Find("LEFTCARD");
		GameObject newCardRight = DealCard();
		newCardRight.transform.position = cardRight.transform.position;
		newCardRight.name = "RIGHTCARD";
		cardRightCard = GameObject.Find("RIGHTCARD");
		blankCard = (GameObject)Instantiate(blank,cardMiddle.transform.position,cardMiddle.transform.rotation);
		CardOnTableSoundObj.Play();
		blankCard.name = "blank";
		cardBlankCard = GameObject.Find("blank");
		yield return new WaitForSeconds(0.5f);
		PlaceBetText_object.SetActive(true);
		isPlaceBet	  = true;
		// A suit bet is offered only when both face-up cards have the same WhatCard cardType.
		if(((WhatCard) GameObject.Find("RIGHTCARD").GetComponent("WhatCard")).cardType == ((WhatCard) GameObject.Find("LEFTCARD").GetComponent("WhatCard")).cardType) {
			canBetOnColor = true;
			} else {
			canBetOnColor = false;
		}
		// The four suit panels are shown for a round with a suit match and hidden for one without.
		for(int i = 0;i < 4;i++)
			((BetPlaneObjectScript)this.GetComponent("BetPlaneObjectScript")).Card_Plane_Selected[i].gameObject.SetActive(canBetOnColor);
	}
	
	public virtual void StartDealing() {
		
	}
	
	public virtual void Blank() {
		
	}

	public virtual void FinishDealersHand() {
		
	}
	
	//Calculates the winner once the player and dealer are done
	public virtual void GetTotals() {
		// Ties and dealer totals of 21 or more fall through the second and third checks.
		if(dealersHand == playersHand)
			Tie();
		if(dealersHand > playersHand && dealersHand < 21)
			Lose();
		if(dealersHand < playersHand && dealersHand < 21)
			Win();
	}
	
	//Checks the sum of the Players cards
	public virtual void CheckSum() {
		
		// Counts aces as 1 instead of 11 while the hand is over 21. A, A and 9 start at 31; one
		// ace drops it to 21 and the loop stops with one ace left, which then triggers
		// PlayerBlackJack.
		for(;playersHand > 21 && howManyAces > 0; playersHand -= 10) {
			howManyAces--;
		}

		playerTextMesh.text = prefix + playersHand;
		if(playersHand > 21)
			Bust();
		if(playersHand == 21)
			PlayerBlackJack();
	}
	
	//Checks the sum of the Dealers Cards
	public virtual void CheckDealerSum() {
		// Same ace adjustment for the dealer; a dealer total still over 21 counts as a player win.
		for(;dealersHand > 21 && dealerAces > 0; dealersHand -= 10) {
			dealerAces--;
		}
		
		dealerTextMesh.text = dPrefix + dealersHand;
		if(dealersHand > 21)
			Win();
		if(dealersHand == 21)
			DealerBlackJack();
	}
	
	//Called of the player lost
	public virtual void Bust() {
		
	}
	
	//Called if the player wins
	public virtual void Win() {
		
	}
	
	//Called if the players loses
	public virtual void Lose() {
		// Shows the loss text and cube, clears the current bet, hides the bet text and raises the
		// rebet flag.
		print("You Losttt!!!");
		youLoseText.SetActive(true);
		youLoseCube.SetActive(true);
		
		placeBet = 0;
		madeBet = false;
		
		yourBet.gameObject.SetActive(false);
		
		showRebetButton = true;

	}
	
	//Called iof it's a tie
	public virtual void Tie() {
		
	}
	
	//Called if the dealer get's JackBlack
	public virtual void DealerBlackJack() {
		
	}
	
	//Called if the player gets black jack
	public virtual void PlayerBlackJack() {
		
	}
	
	//Deals a random card from the remaining ones
	public virtual GameObject DealCard() {
		
		// An empty list is refilled from deck first. The deck must hold at least one prefab,
		// because indexing an empty list throws.
		if(cards.Count == 0)
			ResetDeck();
		
		// The integer overload of Range excludes its upper bound, so ind is any valid index from 0
		// to Count-1.
		int ind = UnityEngine.Random.Range(0,cards.Count);
		
		GameObject newCard = Instantiate(cards[ind]) as GameObject;
		
		// Removing the picked entry makes this a draw without replacement until ResetDeck.
		cards.RemoveAt(ind);
		
		return newCard;

	}
	
	//Puts all cards back together into a new deck ready for play
	public virtual void ResetDeck() {
		// Rebuilds the draw pile with every prefab in deck, dropping whatever was left.
		cards.Clear();
		
		cards.AddRange(deck);
	}
	
	//Destroyes all the cards on the screen
	public virtual void DestroyAll() {
		// Destroys the card references and each coin clone that exists. Unity finishes destruction
		// at the end of the frame, so callers that reassign names or references in the same frame
		// still see the old objects until then.
		print("here before reset.....1");
		if(cardLeftCard != null)
			Destroy(cardLeftCard);
		if(cardMiddleCard != null)
			Destroy(cardMiddleCard);
		if(cardRightCard != null)
			Destroy(cardRightCard);
		if(cardBlankCard != null)
			Destroy(cardBlankCard);
		
		if(clone1 != null)
			Destroy(clone1);
		if(clone2 != null)
			Destroy(clone2);
		if(clone3 != null)
			Destroy(clone3);
		if(clone4 != null)
			Destroy(clone4);
		if(clone5 != null)
			Destroy(clone5);
		if(clone6 != null)
			Destroy(clone6);
		if(clone7 != null)
			Destroy(clone7);
		if(clone8 != null)
			Destroy(clone8);
		if(clone9 != null)
			Destroy(clone9);
		if(clone0 != null)
			Destroy(clone0);
	}
	
	public virtual void RestartWhenNoCash() {
		
	}
	
	public virtual void Main() {}
}
