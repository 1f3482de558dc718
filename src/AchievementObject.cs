/*
 * Holds one achievement's values, which the constructor copies in.
 */
using UnityEngine;

public class AchievementObject : Object {
	
	public int type;
	public string name;
	public string info;
	public float process;
	public float target;
	public int coin;
	public bool complete;
	public bool getPrize;
	public AchievementObject(int type, string name, string info, float process, float target,int coin, bool getPrize)
	{
		this.type = type;
		this.name=name;
		this.info=info;
		this.process=process;
		this.target=target;
		this.coin=coin;
		this.getPrize = getPrize;
		// Progress is clamped to the target: process 12 with target 10 stores 10 and sets
		// complete, while a lower process leaves complete at its default of false.
		if(process>=target)
		{
			complete = true;
			this.process = target;
		}
	}
}
