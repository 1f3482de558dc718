using UnityEngine;

/// <summary>
/// On the show control of a weapon slot it opens that weapon's preview in the View panel; on
/// "Close" it closes the preview. itemIAB records where the top-up panel was opened (0 when it is
/// not open) and index the previewed weapon: 1-4 for cold1-cold4, 5-8 for hot1-hot4.
/// </summary>
public class ButtonShowShop : MonoBehaviour {
	public static int itemIAB;
	public static int index;
	public GameObject view;
	private string[] bigItems = {"BigTick", "BigAxe", "BigHerm", "BigSword", "BigGun1", "BigGun2", "BigGun3", "BigGun4"};

	public void OnClick(dfControl control,dfMouseEventArgs mouseEvent)
	{
		GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
		if(control.name == "Close")
		{
			Close();
		}else
		{
			string slot = transform.parent.name;
			index = int.Parse(slot.Substring(slot.Length - 1));
			if(slot.StartsWith("hot"))
			{
				index += 4;
			}
			ShopShowItem.hien = false;
			view.SetActive(true);
			// The prices shown are the ones on the slot's own labels.
			foreach(Transform child in transform.parent)
			{
				if(child.name == "Giavang")
				{
					GameObject.Find("GiavangShow").GetComponent<dfLabel>().Text = child.GetComponent<dfLabel>().Text;
				}
				if(child.name == "Giatien")
				{
					GameObject.Find("GiatienShow").GetComponent<dfLabel>().Text = child.GetComponent<dfLabel>().Text;
				}
			}
			foreach(Transform child in view.transform)
			{
				int big = System.Array.IndexOf(bigItems, child.name);
				if(big >= 0)
				{
					child.gameObject.SetActive(big == index - 1);
				}
			}
			bool buy;
			SelectItemShop select = view.GetComponent<SelectItemShop>();
			if(index <= 4)
			{
				buy = MotoState.buyColdWeapon[index - 1];
				select.equip = MotoState.state_coldWeapon == index;
			}else
			{
				buy = MotoState.buyHotWeapon[index - 5];
				select.equip = MotoState.state_hotWeapon == index - 4;
			}
			if(buy)
			{
				select.SetBuy();
			}else
			{
				select.btBuy1.SetActive(true);
				select.btBuy2.SetActive(true);
				select.spEquip.SetActive(false);
			}
		}
	}

	public void Close()
	{
		foreach(Transform child in view.transform)
		{
			if(System.Array.IndexOf(bigItems, child.name) >= 0)
			{
				child.gameObject.SetActive(false);
			}
		}
		view.SetActive(false);
		ShopShowItem.hien = true;
	}
}
