using UnityEngine;
using System.Collections;

/// <summary>
/// Fades the screen to a colour, loads a level and fades back, on an object of its own that is
/// kept across the load. A call while a fade runs is ignored.
/// </summary>
public class AutoFade : MonoBehaviour {
	private static AutoFade m_Instance;
	private Texture2D m_Texture;
	private Color m_Color;
	private float m_Alpha;

	public static void LoadLevel(string level, float fadeOutTime, float fadeInTime, Color color){
		if(m_Instance){
			return;
		}
		GameObject fade = new GameObject("AutoFade");
		DontDestroyOnLoad(fade);
		m_Instance = fade.AddComponent<AutoFade>();
		m_Instance.m_Texture = new Texture2D(1, 1);
		m_Instance.m_Color = color;
		m_Instance.StartCoroutine(m_Instance.Fade(level, fadeOutTime, fadeInTime));
	}
	private IEnumerator Fade(string level, float fadeOutTime, float fadeInTime){
		while(m_Alpha < 1){
			yield return null;
			m_Alpha = Mathf.Min(1, m_Alpha + Time.deltaTime / fadeOutTime);
		}
		Application.LoadLevel(level);
		while(m_Alpha > 0){
			yield return null;
			m_Alpha = Mathf.Max(0, m_Alpha - Time.deltaTime / fadeInTime);
		}
		Destroy(gameObject);
	}
	void OnGUI(){
		GUI.depth = -1000;
		GUI.color = new Color(m_Color.r, m_Color.g, m_Color.b, m_Alpha);
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), m_Texture);
	}
}
