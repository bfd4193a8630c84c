/*
 * Fills a bonus bar over time. Each time it fills, DisplayBonus raises the level, adds 100 to the
 * shared Deal.cash balance, saves it under TotalBalance and briefly shows a star and bonus text.
 * Update advances the bar and sets the level title. OnGUI draws the full texture inside a nested
 * group whose width is the fill fraction.
 */
using UnityEngine;
using System.Collections;

public class ProgressBar : MonoBehaviour { 
	public float barDisplay;
	public Vector2 pos = new Vector2(20,40);
	public Vector2 size = new Vector2(60,20);
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	public float howFast=0.05f;
	public GameObject star;
	public float delay1=1;
	public float delay2;
	public GameObject bonusText;
	public TextMesh levelNumber;
	public TextMesh levelName;
	public int level=1;
	public Deal dealScript;
	public GUISkin pokerSkin;

	public void Update(){
		// At howFast 0.05 the bar fills in about 20 seconds. Reaching 1 wraps it to 0 and starts
		// one DisplayBonus.
		barDisplay += Time.deltaTime * howFast;
		if(barDisplay >= 1){
			barDisplay = 0;
			StartCoroutine(DisplayBonus());
		}
		levelNumber.text = level.ToString();
		// Titles exist only for levels 1 to 5; higher levels keep whichever title was set last.
		if(level == 1){
			levelName.text = "Beginner    1/50";
		}
		if(level ==2){
			levelName.text = "Hit Man    50/100";
		}
		if(level==3){
			levelName.text = "Marksman    100/500";
		}
		if(level==4){
			levelName.text = "Money Maker    500/1000";
		}
		if(level==5){
			levelName.text = "Professional    1000/5000";
		}
	}

	public void OnGUI(){
		GUI.skin = pokerSkin;
		if(GUI.Button (ScaleRect.scaledRect(20,455,115,115), string.Empty, "post")){
			print("GETTING MORE CHIPS");
		}
		if(GUI.Button (ScaleRect.scaledRect(20,340,115,115), string.Empty, "more")){
			print("POSTING TO WALL");
		}
		GUI.BeginGroup(ScaleRect.scaledRect(pos.x,pos.y,size.x,size.y));
		GUI.Box(ScaleRect.scaledRect(0,0,size.x,size.y),progressBarEmpty);

		GUI.BeginGroup(ScaleRect.scaledRect(0,0,size.x*barDisplay,size.y));
		GUI.Box(ScaleRect.scaledRect(0,0,size.x,size.y),progressBarFull);
		GUI.EndGroup();

		GUI.EndGroup();
	}

	public IEnumerator DisplayBonus(){
		level += 1;
		bonusText.gameObject.SetActive(true);
		star.gameObject.SetActive(true);
		Deal.cash += 100;
		PlayerPrefs.SetInt("TotalBalance",Deal.cash);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(delay1);
		iTweenEvent.GetEvent(star,"bonus").Play();
		yield return new WaitForSeconds(delay2);
		star.gameObject.SetActive(false);
		bonusText.gameObject.SetActive(false);
	}
}
