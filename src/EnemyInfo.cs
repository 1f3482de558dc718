/*
 * Shows a kill counter in a GUIText beside a skull icon drawn in OnGUI, and makes the number pulse
 * each time AddEnemy is called.
 */
using UnityEngine;

public class EnemyInfo : MonoBehaviour {

	/// <summary>
	/// state 0 is idle, 1 grows the font and 2 shrinks it back.
	/// </summary>
	int enemy;
	int state;
	public Texture2D skull;
	float fontSize=18;
	void OnGUI(){		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 480.0f, 
		                                                                                  Screen.height / 800.0f, 
		                                                                                  1));

		GUI.DrawTexture(new Rect(270, 150, 45, 45), skull);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		this.GetComponent<GUIText>().text=enemy+string.Empty;
		this.GetComponent<GUIText>().fontSize = (int)fontSize;
		if(state==1){
			if(fontSize<36f){
				// At 96 points per second, the growth from 18 to 36 takes about 0.19 seconds, and
				// the shrink takes as long.
				fontSize+=Time.deltaTime*96;
			}else{
				fontSize=36;
				state=2;
			}
		}
		if(state==2){
			if(fontSize>18f){
				fontSize-=Time.deltaTime*96;
			}else{
				fontSize=18;
				state=0;
			}
		}
	}
	public void AddEnemy(){
		enemy++;
		state=1;
	}
	
}
