/*
 * Turns the first touch into a drive direction and runs a pause dialog. Update sets two flags from
 * the half of the screen the touch falls in, and FixedUpdate maps them to Vertical: 1 to
 * accelerate, -1 to reverse, 0 otherwise. Player calls FixedUpdate first, so Vertical shows the
 * previous frame's touch. Escape toggles quitStauts, which OnGUI draws as a dialog whose No closes
 * it and Yes loads level 0.
 */
using UnityEngine;

public class GameGUI : MonoBehaviour {
	
	public static  double Vertical;
	bool accelStatus;
	bool reverseStatus;
	public static bool gameStatus;
	public static  bool infoStatus;
	public static  bool quitStauts;
	
	
	public   Texture2D texPasueBack;
	public   Texture2D texNo;
	public   Texture2D texYes;
	public   Texture2D texEmpty;
	public   GUISkin guiSkin;
	/// <summary>
	/// Screen is read once, when the script is created; at 800 wide, brake covers x below about 381
	/// and accel x from 400 up, so touches in between set neither flag.
	/// </summary>
	private Rect touchBrakeRect = new Rect (0, 0, Screen.width / 2.1f, Screen.height);
	private Rect touchAccelRect = new Rect (Screen.width / 2, 0, Screen.width / 2, Screen.height);
	/// <summary>
	/// Height scales every dialog rect: at 480, No spans x 240 to 384 and Yes 446.4 to 590.4, both
	/// at y 230.4 to 302.4.
	/// </summary>
	private float SH=Screen.height;
	// Use this for initialization
	void Start () {
		gameStatus=true;
		quitStauts=false;
	}
	
	// Update is called once per frame
	void Update () {
		// While gameStatus is false the drive flags keep their last values, and only infoStatus
		// still reacts.
		if (gameStatus==true) {
			if (Input.touchCount > 0) {
				if(infoStatus==true)
				{
					Touch t=Input.GetTouch(0);
					if(t.phase==TouchPhase.Began)
					{
						infoStatus=false;
					}
					
				}
				if (touchAccelRect.Contains (Input.GetTouch (0).position)) {
					accelStatus = true;	
					print ("accelStatus" + accelStatus);
				}
				else  {
					accelStatus = false;
					print ("accelStatus" + accelStatus);
				} 
				
				if (touchBrakeRect.Contains (Input.GetTouch (0).position))  {
					reverseStatus = true;
					print ("reverseStatus" + reverseStatus);
					
				}   
				
				else 
				{
					reverseStatus = false;
					print ("reverseStatus" + reverseStatus);
				} 
				
			}   
			
			else 
			{
				reverseStatus = false;
				accelStatus = false;
			}   
			
			
			
			
		} 
		
		else if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began && infoStatus==true)
			{
				infoStatus=false;
			}
		}
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
			quitStauts = !quitStauts;
		}
		
		
	}
	
	
	
	
	void FixedUpdate (){
		
		// The rects do not overlap, so both flags are never set together, and these three checks
		// cover every reachable case.
		if (accelStatus && !reverseStatus) {
			Vertical = 1.0;
			
		} 
		
		if (!accelStatus && reverseStatus) {
			Vertical = -1.0;
			
		}  
		
		if (!accelStatus && !reverseStatus) {
			Vertical = 0;
		}
		
		
	}   
	
	void  OnGUI() {
		
		
		
		if (quitStauts){
			GUI.DrawTexture(new Rect(0, 0,Screen.width,SH), texEmpty);
			GUI.DrawTexture(new Rect(0.4f*SH, 0.2f*SH, 0.9f*SH, 0.6f*SH), texPasueBack);
			
			
			if(GUI.Button(new Rect(0.5f*SH, 0.48f*SH, 0.3f*SH, 0.15f*SH), texNo,guiSkin.customStyles[0]))
			{
				quitStauts=false;
			}
			if(GUI.Button(new Rect(0.93f*SH, 0.48f*SH, 0.3f*SH, 0.15f*SH), texYes,guiSkin.customStyles[0]))
			{
				Application.LoadLevel(0);
			}
		}   
		
	}
	
	public static  void  UpdateStatus(bool status){
		gameStatus=status;
		
	}
	
}
