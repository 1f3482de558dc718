/*
 * On the first play, shows bantay, guide, taxiGuide and nghieng and hides thongbao and enemy; on
 * later plays, hides those four instead.
 */
using UnityEngine;

public class HelpScrip : MonoBehaviour {
	public GameObject bantay;
	public GameObject guide;
	public GameObject taxiGuide;
	public GameObject thongbao;
	public GameObject enemy;
	public GameObject nghieng;
	// Use this for initialization
	void Start () {
		if(MotoState.checkFirstPlay){
			thongbao.SetActive(false);
			enemy.SetActive(false);			
		}else{
			bantay.SetActive(false);
			guide.SetActive(false);
			taxiGuide.SetActive(false);
			nghieng.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
