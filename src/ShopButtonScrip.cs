/*
 * "Muatien" and "Muavang" clicks both mark the current motorcycle as bought, e.g. state_moto 1
 * sets buyMoto[0], then refresh the parent's InfoMotor.
 */
using UnityEngine;

public class ShopButtonScrip : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent)
	{
		if(control.name == "Muatien")
		{
			MotoState.buyMoto[MotoState.state_moto-1] = true;
			transform.parent.GetComponent<InfoMotor>().GetInfo(MotoState.state_moto);
		}
		if(control.name == "Muavang")
		{
			MotoState.buyMoto[MotoState.state_moto-1] = true;
			transform.parent.GetComponent<InfoMotor>().GetInfo(MotoState.state_moto);
		}	
	}
}
