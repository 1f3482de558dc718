using UnityEngine;

public class IABcontrol : MonoBehaviour {
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The buy buttons are matched by name but no purchase request is sent from these branches.
	/// </summary>
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
	{
		if(control.name=="Buy1"){			
		}
		if(control.name=="Buy2"){			
		}
		if(control.name=="Buy3"){						
		}
		if(control.name=="Buy4"){			
		}
	}
}
