/*
 * Keeps one shop row's buttons in step with MotoState. Rows cold1–cold4 and hot1–hot4 read their
 * bought and equipped state from the weapon arrays and state indices, while Item1 and Item2 read
 * itemNitro and itemBlood. Unbought rows show both buy buttons. Bought rows hide them and show
 * spEquip, whose sprite is "nut-equip" when equipped and "nut-equip-white" otherwise.
 */
using UnityEngine;
public class SelectItemShop : MonoBehaviour {
	
	public bool buy;
	public bool equip;
	public bool show;
	
	public GameObject btBuy1;
	public GameObject btBuy2;
	public GameObject spEquip;
		
	// Use this for initialization
	void Start () {
		for(int i=1;i<=4;i++)
		{
			if(gameObject.name == "cold"+i)
			{
				if(MotoState.buyColdWeapon[i-1] == true)
				{
					buy = true;
				}
				if(i == MotoState.state_coldWeapon)
				{
					equip = true;
				}else
				{
					equip = false;
				}
			}
			if(gameObject.name == "hot"+i)
			{
				if(MotoState.buyHotWeapon[i-1] == true)
				{
					buy = true;
				}
				if(i == MotoState.state_hotWeapon)
				{
					equip = true;
				}else
				{
					equip = false;
				}
			}
		}
		
		if(gameObject.name == "Item1")
		{
			if(MotoState.itemNitro == true)
			{
				buy = true;
				equip = true;
				SetBuy();
			}
		}
		if(gameObject.name == "Item2")
		{
			if(MotoState.itemBlood == true)
			{
				buy = true;
				equip = true;
				SetBuy();
			}
		}
		
		// Rows with show set skip this starting layout and keep their buttons as placed in the
		// scene.
		if(show == false)
		{
			if(buy == false)
			{
				btBuy1.SetActive(true);
				btBuy2.SetActive(true);
				spEquip.SetActive(false);
			}else
			{
				btBuy1.SetActive(false);
				btBuy2.SetActive(false);
				spEquip.SetActive(true);
				
				if(equip == true)
				{
					spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip";
				}else
				{
					spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip-white";
				}
			}
		}
	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// SetBuy reads equip, so callers set equip first to get the equipped sprite. For cold and hot
	/// rows it writes the bought flag back to MotoState; Item rows only change visually.
	/// </summary>
	public void SetBuy()
	{
		btBuy1.SetActive(false);
		btBuy2.SetActive(false);
		spEquip.SetActive(true);
		
		if(equip == true)
		{
			spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip";
		}else
		{
			spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip-white";
		}
		for(int i=1;i<=4;i++)
		{
			if(gameObject.name == "cold"+i)
			{
				MotoState.buyColdWeapon[i-1] = true;
			}
			if(gameObject.name == "hot"+i)
			{
				MotoState.buyHotWeapon[i-1] = true;
			}
		}
	}
	
	/// <summary>
	/// Only the sprite changes; neither the equip field nor MotoState is touched.
	/// </summary>
	public void SetEquip(bool set)
	{
		if(set == true)
		{
			spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip";
		}else
		{
			spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip-white";
		}
	}
}
