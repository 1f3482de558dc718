/*
 * Handles every click on the shop screen and picks the action from the clicked control's name. It
 * buys shields, the one-time nitro and blood items, and cold or hot weapons with either dola or
 * gold. It can also equip a weapon, open the purchase panel, or leave for another scene. A
 * purchase checks and debits the static MotoState balances, then updates SelectItemShop components
 * so the buy buttons hide and only one row in a group shows the equipped sprite. When a balance is
 * too low, most branches call naptien, which brings the "ItemIAB" panel to the front and records
 * in ButtonShowShop.itemIAB which view it came from.
 */
using UnityEngine;

public class BuyItemShopButton : MonoBehaviour {
	
	// Use this for initialization
	
	void Start () {
		
	}

	
	// Update is called once per frame
	void Update () {
		// This runs every frame with a scene-wide Find, so the "Soluongkhien" label always shows
		// the current shield count, e.g. "x 3" after three purchases.
		GameObject.Find("Soluongkhien").GetComponent<dfLabel>().Text = "x "+MotoState.soluongkhien;
	}
	/// <summary>
	/// One component serves many buttons, so the action is chosen by control.name. "FreeCoin" is
	/// tested in its own if, ahead of the else-if chain, but no later branch matches that name, so
	/// only one action runs per click.
	/// </summary>
	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent)
	{
		if(control.name == "FreeCoin")
		{
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
	        // Raises the free-gold ad event with the argument "0"; no balance changes here.
	        BelnonixUtil._interface.addAdEvent(BelnonixUtil.AdEvent.MODE_ADS_FREE_GOLD, "0");
		}
		if(control.name == "BuyShieldDola")
		{
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			// Shields stack: each purchase costs 20 dola (or 800 gold in the next branch) and adds
			// one to soluongkhien. With 25 dola, the first click leaves 5 and a second click goes
			// to naptien.
			if(MotoState.dola >= 20)
			{
				MotoState.soluongkhien++;
				MotoState.dola -= 20;
			}else
			{
				naptien();
			}
		}else if(control.name == "BuyShieldGold")
		{
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			if(MotoState.gold >= 800)
			{
				MotoState.soluongkhien++;
				MotoState.gold -= 800;
			}else
			{
				naptien();
			}
		}else if(control.name == "BuyNitroDola")
		{
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			if(MotoState.dola >= 10)
			{
				// Nitro is a one-time flag, so the button is disabled after buying. equip is set
				// before SetBuy because SetBuy reads it to choose the "nut-equip" sprite over the
				// white one.
				MotoState.itemNitro = true;
				gameObject.GetComponent<dfButton>().IsEnabled = false;
				MotoState.dola -= 10;
				transform.parent.GetComponent<SelectItemShop>().equip = true;
				transform.parent.GetComponent<SelectItemShop>().SetBuy();
			}else
			{
				naptien();
			}
		}else if(control.name == "BuyNitroGold")
		{
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			if(MotoState.gold >= 500)
			{
				MotoState.itemNitro = true;
				gameObject.GetComponent<dfButton>().IsEnabled = false;
				MotoState.gold -= 500;
				transform.parent.GetComponent<SelectItemShop>().equip = true;
				transform.parent.GetComponent<SelectItemShop>().SetBuy();
			}else
			{
				naptien();
			}
		}
		else if(control.name == "BuyBloodDola")
		{
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			// Same pattern as nitro, but for the blood item: 10 dola or 500 gold, then the button
			// is disabled and the parent row is marked bought and equipped.
			if(MotoState.dola >= 10)
			{
				MotoState.itemBlood = true;
				gameObject.GetComponent<dfButton>().IsEnabled = false;
				MotoState.dola -= 10;
				transform.parent.GetComponent<SelectItemShop>().equip = true;
				transform.parent.GetComponent<SelectItemShop>().SetBuy();
			}else
			{
				naptien();
			}
		}else if(control.name == "BuyBloodGold")
		{
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			if(MotoState.gold >= 500)
			{
				MotoState.itemBlood = true;
				gameObject.GetComponent<dfButton>().IsEnabled = false;
				MotoState.gold -= 500;
				transform.parent.GetComponent<SelectItemShop>().equip = true;
				transform.parent.GetComponent<SelectItemShop>().SetBuy();
			}else
			{
				naptien();
			}
		}else if(control.name == "Muavang")
		{
			// Weapon rows in the list only respond while ShopShowItem.hien is true; naptien and
			// Bt_naptien clear it.
			if(ShopShowItem.hien == true)
			{
				GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
				int gia = 0;
				// The gold price comes from the parent row's name. cold1 and hot1 have no case, so
				// for them gia stays 0 and nothing is subtracted.
				switch(transform.parent.name)
				{
				
				case "cold2":
					gia = 5000;
					break;
				case "cold3":
					gia = 6000;
					break;	
				case "cold4":
					gia = 10000;
					break;
				case "hot2":
					gia = 7000;
					break;	
				case "hot3":
					gia = 10000;
					break;	
				case "hot4":
					gia = 13000;
					break;				
				}
				// On success, SetBuy also sets the matching buyColdWeapon or buyHotWeapon flag,
				// and Equip makes this row the current weapon. A short balance raises the
				// free-gold ad event here instead of calling naptien.
				if(MotoState.gold >= gia)
				{
					MotoState.gold -= gia;
					transform.parent.GetComponent<SelectItemShop>().SetBuy();
					Equip();
				}else
				{
	        		BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_FREE_GOLD, "0");
				}
			}
				
		}else if(control.name == "Muatien")
		{
			if(ShopShowItem.hien == true)
			{
				GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
				int gia = 0;
				// The dola prices form a separate table, e.g. hot4 costs 500 dola against 13000
				// gold above.
				switch(transform.parent.name)
				{
				case "cold2":
					gia = 200;
					break;
				case "cold3":
					gia = 260;
					break;	
				case "cold4":
					gia = 350;
					break;	
				case "hot2":
					gia = 300;
					break;	
				case "hot3":
					gia = 350;
					break;	
				case "hot4":
					gia = 500;
					break;	
					
				}
				if(MotoState.dola >= gia)
				{
					MotoState.dola -= gia;
					transform.parent.GetComponent<SelectItemShop>().SetBuy();
					Equip();
				}else
				{
	        		BelnonixUtil._interface.addAdEvent (BelnonixUtil.AdEvent.MODE_ADS_FREE_GOLD, "0");
				}
			}
		}else if(control.name == "MuavangShow")
		{
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			int gia = 0;
			// The price is read from the text shown in the detail view, with thousands commas
			// removed, e.g. "10,000" becomes 10000. int.Parse throws if any other non-digit text
			// remains.
			string text = GameObject.Find("GiavangShow").GetComponent<dfLabel>().Text.Replace(",",string.Empty);
			gia = int.Parse(text);
			
			if(MotoState.gold  >= gia)
			{
				MotoState.gold -= gia;
				// Order matters: first the "View" detail is marked bought, then EquipShow sets the
				// bought flag and the equipped index, then the matching list row is marked bought.
				GameObject.Find("View").GetComponent<SelectItemShop>().SetBuy();
				EquipShow();
				
				// ButtonShowShop.index 1–4 maps to rows cold1–cold4 and 5–8 to hot1–hot4, e.g.
				// index 6 becomes "hot2".
				if(ButtonShowShop.index <= 4)
				{
					GameObject.Find("cold"+ButtonShowShop.index).GetComponent<SelectItemShop>().SetBuy();
					string name = "cold"+ButtonShowShop.index;
					// Walking the row's parent visits all sibling rows, so exactly the row with
					// the matching name gets the equipped sprite and the rest get the white one.
					foreach(Transform child in GameObject.Find("cold"+ButtonShowShop.index).transform.parent)
					{
						if(child.name == name)
						{
							child.GetComponent<SelectItemShop>().SetEquip(true);
						}else
						{
							child.GetComponent<SelectItemShop>().SetEquip(false);
						}
					}
				}else
				{
					GameObject.Find("hot"+(ButtonShowShop.index - 4)).GetComponent<SelectItemShop>().SetBuy();
					string name = "hot"+(ButtonShowShop.index-4);
					foreach(Transform child in GameObject.Find("hot"+(ButtonShowShop.index - 4)).transform.parent)
					{
						if(child.name == name)
						{
							child.GetComponent<SelectItemShop>().SetEquip(true);
						}else
						{
							child.GetComponent<SelectItemShop>().SetEquip(false);
						}
					}
				}
			}else
			{
				// When the balance is short, the detail view is closed first and then the purchase
				// panel is opened.
				GameObject.Find("Close").GetComponent<ButtonShowShop>().Close();
				naptien();
			}
		}
		else if(control.name == "MuatienShow")
		{
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			int gia = 0;
			// Same flow as MuavangShow, but the price comes from "GiatienShow" and is paid in
			// dola.
			string text = GameObject.Find("GiatienShow").GetComponent<dfLabel>().Text.Replace(",",string.Empty);
			gia = int.Parse(text);
			
			if(MotoState.dola >= gia)
			{
				MotoState.dola -= gia;
				GameObject.Find("View").GetComponent<SelectItemShop>().SetBuy();
				EquipShow();
				if(ButtonShowShop.index <= 4)
				{
					GameObject.Find("cold"+ButtonShowShop.index).GetComponent<SelectItemShop>().SetBuy();
					string name = "cold"+ButtonShowShop.index;
					foreach(Transform child in GameObject.Find("cold"+ButtonShowShop.index).transform.parent)
					{
						if(child.name == name)
						{
							child.GetComponent<SelectItemShop>().SetEquip(true);
						}else
						{
							child.GetComponent<SelectItemShop>().SetEquip(false);
						}
					}
				}else
				{
					GameObject.Find("hot"+(ButtonShowShop.index - 4)).GetComponent<SelectItemShop>().SetBuy();
					string name = "hot"+(ButtonShowShop.index-4);
					foreach(Transform child in GameObject.Find("hot"+(ButtonShowShop.index - 4)).transform.parent)
					{
						if(child.name == name)
						{
							child.GetComponent<SelectItemShop>().SetEquip(true);
						}else
						{
							child.GetComponent<SelectItemShop>().SetEquip(false);
						}
					}
				}
			}else
			{
				GameObject.Find("Close").GetComponent<ButtonShowShop>().Close();
				naptien();
			}
		}else if(control.name == "EquipShow")
		{
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			
			// Equips an already bought weapon from the detail view without charging. It reuses
			// EquipShow, which sets the bought flag again, and then refreshes the sprites on the
			// list rows.
			EquipShow();
			if(ButtonShowShop.index <= 4)
			{
				string name = "cold"+ButtonShowShop.index;
				foreach(Transform child in GameObject.Find("cold"+ButtonShowShop.index).transform.parent)
				{
					if(child.name == name)
					{
						child.GetComponent<SelectItemShop>().SetEquip(true);
					}else
					{
						child.GetComponent<SelectItemShop>().SetEquip(false);
					}
				}
			}else
			{
				string name = "hot"+(ButtonShowShop.index - 4);
				foreach(Transform child in GameObject.Find("hot"+(ButtonShowShop.index - 4)).transform.parent)
				{
					if(child.name == name)
					{
						child.GetComponent<SelectItemShop>().SetEquip(true);
					}else
					{
						child.GetComponent<SelectItemShop>().SetEquip(false);
					}
				}
			}
			
		}else if(control.name == "Equip")
		{
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			
			
			// Equips the list row this button sits in; see Equip for how the row name maps to a
			// weapon slot.
			Equip();
		}else if(control.name == "Bt_naptien")
		{
			// Opens the purchase panel directly. The detail view is closed only when itemIAB is
			// still 0 and the item list is not showing.
			GameObject.Find("Back").GetComponent<BackScrip>().state = 1;
			if(ButtonShowShop.itemIAB == 0 && ShopShowItem.hien == false)
			{
				GameObject.Find("Close").GetComponent<ButtonShowShop>().Close();
			}
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			// itemIAB records where the panel was opened from: 1 from the item list, 2 from the
			// detail view.
			if(ShopShowItem.hien == true)
			{
				ButtonShowShop.itemIAB = 1;
			}else
			{
				ButtonShowShop.itemIAB = 2;
			}
			ShopShowItem.hien = false;
		
			// The panel is shown by stacking it above "nen" (ZOrder 10 over 9) rather than by
			// activating it.
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 9;
			GameObject.Find("ItemIAB").GetComponent<dfPanel>().ZOrder = 10;
		}else if(control.name == "Bt_go")
		{
			// Bt_go and Bt_back both save with SaveInfo(2) and load the same "Loading" scene with
			// 0.5 s fades. Only MotoState.NameScreen differs: "gameplay" or "ShowR".
			LoadInfo.SaveInfo(2);
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			MotoState.NameScreen = "gameplay";
			AutoFade.LoadLevel("Loading",0.5f,0.5f,Color.black);
		}else if(control.name == "Bt_back")
		{
			LoadInfo.SaveInfo(2);
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			MotoState.NameScreen = "ShowR";
			AutoFade.LoadLevel("Loading",0.5f,0.5f,Color.black);
		}
		else if(control.name == "Bt_achievement")
		{
			LoadInfo.SaveInfo(2);
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			// The achievement scene is loaded directly, not through "Loading", with
			// check_achievement_view set to 3.
			MotoState.check_achievement_view = 3;
			AutoFade.LoadLevel("Achievement",0.5f,0.5f,Color.black);
		}
		
	}

	/// <summary>
	/// Maps the parent row's name to a weapon slot, e.g. "cold3" sets state_coldWeapon to 3. Then,
	/// among that row's siblings, only the row with the same name is shown as equipped. Any other
	/// row name leaves both weapon states unchanged but still updates the sprites.
	/// </summary>
	private void Equip()
	{
		switch(transform.parent.name)
				{
				case "cold1":
					MotoState.state_coldWeapon = 1;
					break;	
				case "cold2":
					MotoState.state_coldWeapon = 2;
					break;
				case "cold3":
					MotoState.state_coldWeapon = 3;
					break;	
				case "cold4":
					MotoState.state_coldWeapon = 4;
					break;
					
				case "hot1":
					MotoState.state_hotWeapon = 1;
					break;	
				case "hot2":
					MotoState.state_hotWeapon = 2;
					break;
				case "hot3":
					MotoState.state_hotWeapon = 3;
					break;	
				case "hot4":
					MotoState.state_hotWeapon = 4;
					break;	
					
				}
				
		string name = transform.parent.name;
		// transform.parent is the row and its parent is the group holding the sibling rows.
		foreach(Transform child in transform.parent.parent)
		{
					
					if(child.name == name)
					{
						child.GetComponent<SelectItemShop>().SetEquip(true);
					}else
					{
						child.GetComponent<SelectItemShop>().SetEquip(false);
					}
					
		}
	}
	
	/// <summary>
	/// Index 1–4 marks buyColdWeapon[index-1] and equips cold slot index; index 5–8 marks
	/// buyHotWeapon[index-5] and equips hot slot index-4. For example, index 7 sets buyHotWeapon[2]
	/// and state_hotWeapon 3.
	/// </summary>
	private void EquipShow()
	{
		if(ButtonShowShop.index <= 4 )
		{
			MotoState.buyColdWeapon[ButtonShowShop.index - 1] = true;
			MotoState.state_coldWeapon = ButtonShowShop.index;
		}else
		{
			MotoState.buyHotWeapon[ButtonShowShop.index-5] = true;
			MotoState.state_hotWeapon = ButtonShowShop.index-4;
		}
		GameObject.Find("EquipShow").GetComponent<dfSprite>().SpriteName = "nut-equip";
	}
	private void BuyGold()
	{
		
	}
	
	/// <summary>
	/// Opens the purchase panel after a failed purchase. It records in itemIAB whether the list (1)
	/// or the detail view (2) was showing, clears hien, and raises "ItemIAB" above "nen".
	/// </summary>
	private void naptien()
	{
		GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
		if(ShopShowItem.hien == true)
		{
			ButtonShowShop.itemIAB = 1;
		}else
		{
			ButtonShowShop.itemIAB = 2;
			// In the detail view, the large preview object for the current index is deactivated,
			// e.g. index 5 turns off "BigGun1". An index outside 1–8 deactivates nothing.
			switch(ButtonShowShop.index)
			{
			case 1:
				GameObject.Find("BigTick").SetActive(false);
				break;
			case 2:
				GameObject.Find("BigAxe").SetActive(false);
				break;
			case 3:
				GameObject.Find("BigHerm").SetActive(false);
				break;
			case 4:
				GameObject.Find("BigSword").SetActive(false);
				break;
			case 5:
				GameObject.Find("BigGun1").SetActive(false);
				break;
			case 6:
				GameObject.Find("BigGun2").SetActive(false);
				break;
			case 7:
				GameObject.Find("BigGun3").SetActive(false);
				break;
			case 8:
				GameObject.Find("BigGun4").SetActive(false);
				break;
			}
		}
		// With hien false, Muavang and Muatien clicks do nothing until hien is set again.
		ShopShowItem.hien = false;
		
		GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 9;
		GameObject.Find("ItemIAB").GetComponent<dfPanel>().ZOrder = 10;
			
		
	}
}
