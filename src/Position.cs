/*
 * Holds an integer rectangle as a Unity component: x and y, plus width and height, all zero unless
 * constructor arguments set them.
 */
using UnityEngine;

public class Position : MonoBehaviour {
	public int x;
	public int y;
	public int width;
	public int height;
	
	#region constructors
	public Position(int x, int y, int w, int h){
		this.x = x;
		this.y = y;
		this.width = w;
		this.height = h;
	}
	public Position(){
		this.x = 0;
		this.y = 0;
		this.width = 0;
		this.height = 0;
	}
	#endregion
	
	
}
