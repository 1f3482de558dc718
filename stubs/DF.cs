// Stand-in for the df GUI plugin's controls, not the plugin itself: the properties that the scripts
// set and read, and a tween. Their events come from Engine.Control, as the plugin's input manager
// sends them; nothing is drawn: Engine.Describe prints the controls.
using UnityEngine;

public class dfControl : MonoBehaviour
{
	public Vector3 RelativePosition { get; set; }
	public int ZOrder { get; set; }
	public bool IsEnabled { get; set; } = true;
}

public class dfSprite : dfControl
{
	public string SpriteName { get; set; }
	public float FillAmount { get; set; } = 1;
}

public class dfFont
{
	public int FontSize { get; set; }
}

public class dfLabel : dfControl
{
	public string Text { get; set; }
	public dfFont Font { get; } = new dfFont();
}

public class dfButton : dfControl
{
}

public class dfPanel : dfControl
{
}

public class dfMouseEventArgs
{
}

public class dfTouchEventArgs : dfMouseEventArgs
{
}

/// <summary>Play moves the control on its object from where it is to EndValue over Length seconds.</summary>
public class dfTweenVector3 : MonoBehaviour
{
	public Vector3 EndValue;
	public float Length = 0.5f;
	Vector3 start;
	float time = -1;

	public void Play()
	{
		start = GetComponent<dfControl>().RelativePosition;
		time = 0;
	}

	void Update()
	{
		if (time < 0) return;
		time += Time.deltaTime;
		GetComponent<dfControl>().RelativePosition = Vector3.Lerp(start, EndValue, time / Length);
		if (time >= Length) time = -1;
	}
}
