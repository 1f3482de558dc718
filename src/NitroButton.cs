using UnityEngine;

/// <summary>
/// Shows rollOverTexture while touch is true and normalTexture otherwise, rechecked every frame.
/// </summary>
public class NitroButton : MonoBehaviour {
	
	public Texture2D normalTexture;	
	public Texture2D rollOverTexture;
	public bool touch;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!touch)
		{
			GetComponent<GUITexture>().texture = normalTexture;
		}else
		{
			GetComponent<GUITexture>().texture = rollOverTexture;
		}
	}
}
