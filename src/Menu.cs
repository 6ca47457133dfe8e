/*
 * Draws a main menu that starts the first game level, opens a share email, or shows a full-screen
 * help image, plus an Escape-toggled quit confirmation. Update flips the quit flag, and OnGUI
 * reads both flags each frame to choose what to draw. The help screen is drawn last, so it covers
 * whatever menu lies beneath it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour { 
	public Texture2D texPlay;
	public Texture2D texShare;
	public Texture2D texHelp;
	public Texture2D texHelpScreen;
	public Texture2D texExit;
	public Texture2D texNo;
	public Texture2D texYes;
	public Texture2D texEmpty;
	public Texture2D texBack;
	public GUISkin guiSkin;
	private bool isHelpScreen;
	private bool isQuit;
	
	public void Start () {
		isHelpScreen = false;
		isQuit = false;
	
	}
	
	public void Update(){
		if (Input.GetKeyDown(KeyCode.Escape)) {
			isQuit = !isQuit;
		}
	}

	public void OnGUI () {
		if (isQuit) {
			GUI.DrawTexture(new Rect (0,0,Screen.width,Screen.height),texEmpty);
			// Quit dialog x positions scale with screen height, not width; on a 1000-pixel-tall
			// screen the Yes button starts at x = 930.
			GUI.DrawTexture(new Rect (Screen.height * 0.4f, Screen.height * 0.2f, Screen.height * 0.9f, Screen.height * 0.6f),texExit);
			if(GUI.Button(new Rect (Screen.height * 0.5f, Screen.height * 0.48f, Screen.height * 0.3f, Screen.height * 0.15f),texNo,guiSkin.customStyles[0])){
				isQuit = false;
			}
			if(GUI.Button(new Rect (Screen.height * 0.93f, Screen.height * 0.48f, Screen.height * 0.3f, Screen.height * 0.15f),texYes,guiSkin.customStyles[0])){
				Application.Quit();
			}
	} else {
		if(GUI.Button(new Rect (Screen.width * 0.35f, Screen.height * 0.3f, Screen.height * 0.3f, Screen.height * 0.195f),texPlay,guiSkin.customStyles[0])){
			// StartCoroutine runs Load up to its first yield at once, so the activity indicator
			// starts before the level load.
			StartCoroutine(Load());
			Application.LoadLevel(1);
		}
		if(GUI.Button(new Rect (Screen.width * 0.35f, Screen.height * 0.5f, Screen.height * 0.3f, Screen.height * 0.195f),texShare,guiSkin.customStyles[0])){
			SendEmail();
		}
		if(GUI.Button(new Rect (Screen.width * 0.35f, Screen.height * 0.7f, Screen.height * 0.3f, Screen.height * 0.195f),texHelp,guiSkin.customStyles[0])){
			isHelpScreen = true;
		}
	}
	if (isHelpScreen) {
			// Cleared every frame while help is shown, so Escape cannot keep the quit dialog open
			// behind the help image.
			isQuit = false;
			GUI.DrawTexture(new Rect (0,0,Screen.width,Screen.height),texHelpScreen);
			if(GUI.Button(new Rect (0, 0, Screen.height * 0.25f, Screen.height * 0.16f),texBack,guiSkin.customStyles[0])){
				isHelpScreen = false;
			}
		} 	
	}

	public IEnumerator Load (){
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
		
	}

	public void SendEmail() {
		string email = "";
		string subject = MyEscapeURL("Test Car Driving 3D");
		string body = MyEscapeURL("Hi Download from play Store :  https://play.google.com/store/apps/details?id=com.valdeza.testcardriving3D");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}
	
	public string MyEscapeURL (string url){
		// EscapeURL turns spaces into plus signs, which mailto does not read as spaces: "Test Car"
		// becomes "Test+Car", then "Test%20Car".
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}
