/*
 * Draws a speedometer needle with the immediate-mode GUI and writes a speed value to the "met"
 * label. Start picks the bike matching MotoState.state_moto (1–6) and takes speedMax as its
 * speed_run plus speed_acceleration. Update turns forward velocity into a needle angle, which
 * eases back to 0 at 50 degrees per second after game over.
 */
using UnityEngine;

public class SpeedOmeter : MonoBehaviour {

	private Vector2 pivotPoint;
	public Texture2D needle;
	private float rotAngle = 100;
	private GameObject gameOver;
	public GameObject moto1;
	public GameObject moto2;
	public GameObject moto3;
	public GameObject moto4;
	public GameObject moto5;	
	public GameObject moto6;
	private GameObject moto;
	private float speedNormal;
	private float speedMax;
	
	private dfLabel met;
	 void Awake() {
        Screen.SetResolution(480, 800, true);
     
    }
	void OnGUI()
    {
	
		// Scaling from a fixed 480x800 layout lets the needle use constant coordinates, pivoting
		// at the bottom centre (240,800).
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / 480.0f, Screen.height / 800.0f, 1.0f));
		pivotPoint = new Vector2(240f,800f);
		GUIUtility.RotateAroundPivot(rotAngle,pivotPoint);
		GUI.DrawTexture(new Rect(240 - needle.width/2 , 800 - needle.height/2, needle.width, needle.height), needle);
    }
	
	void Start () {
		met = GameObject.Find("met").GetComponent<dfLabel>();
		gameOver = GameObject.Find("GameOver");
		
		if(MotoState.state_moto == 1)
		{
			moto = moto1;
		}
		if(MotoState.state_moto == 2)
		{
			moto = moto2;
		}
		if(MotoState.state_moto == 3)
		{
			moto = moto3;
		}
		if(MotoState.state_moto == 4)
		{
			moto = moto4;
		}
		if(MotoState.state_moto == 5)
		{
			moto = moto5;
		}
		if(MotoState.state_moto == 6)
		{
			moto = moto6;
		}
		speedMax = moto.GetComponent<BikeControler>().speed_run + moto.GetComponent<BikeControler>().speed_acceleration;
	}//end Start
	
	void Update () {
		int met_tmp;
		// The label uses velocity.z when it is within 1 of GetForce().z or at most 230, and
		// otherwise the force value. It shows that number times 1.5, e.g. 100 becomes "150".
		if(moto.GetComponent<Rigidbody>().velocity.z + 1 > moto.GetComponent<BikeControler>().GetForce().z )
		{
			met_tmp = (int)moto.GetComponent<Rigidbody>().velocity.z;
		}else
		{
			met_tmp = (int)moto.GetComponent<BikeControler>().GetForce().z;
		}
		
		if(moto.GetComponent<Rigidbody>().velocity.z <= 230)
		{
			met_tmp = (int)moto.GetComponent<Rigidbody>().velocity.z;
		}
		met.Text = (int)(met_tmp*(1.5f))+ string.Empty;
		if(GameOverScrip.state != GameOverScrip.GAME_OVER)
		{
			// The angle is the fraction of speedMax times 160, e.g. half of speedMax gives 80
			// degrees.
			rotAngle = (moto.GetComponent<Rigidbody>().velocity.z/speedMax)*160 ;
		}else
		{
			if(rotAngle > 0)
			{
				rotAngle -= Time.deltaTime*50;
				if(rotAngle <= 0)
				{
					rotAngle = 0;
				}
			}
		}
  		 		
		
	}//end Update
}
