/*
 * Runs the shop screen for one item category, chosen by the propname preference (gun, armor or
 * silencer). It shows the matching model, title and stat panel, then lets the player step between
 * three items, buy them with coins held in the gold preference, or leave. c_propID is the shared
 * cursor, and every change to it is followed by gengxin, initialProperty and initialbuyAndEquip so
 * the model, stat bars and buy/equip button stay in step. Ownership is kept in preferences
 * (gunlock<n>, silencerlock<n> and a single armorlock), so purchases survive scene loads.
 */
using UnityEngine;

public class uixuandaoju1 : MonoBehaviour {
	//道具实物
	public GameObject qiangObj;
	public GameObject fangObj;
	public GameObject xiaoObj;
	//切换面板
	public GameObject gunPropertyObj;
	public GameObject armorPropertyObj;
	public GameObject silencerPropertyObj;
	//枪染色
	public UISprite UIgun0;
	public UISprite UIgun1;
	public UISprite UIgun2;
	public UISprite UIgun3;
	//防弹衣染色
	public UISprite UIarmor;
	//消音器染色
	public UISprite UIsilencer;

	/// <summary>
	/// Maps a stat level of 0, 1 or 2 to a bar fill fraction, so every entry of damage, firingrate,
	/// clips, reload, duration and critical must lie in 0–2 to index it.
	/// </summary>
	public float[] xing=new float[]{0.27f,0.65f,1};		//伤害:	27%, 65%, 100%
														//射速:	27%, 65%, 100%
														//弹容:	27%, 65%, 100%
														//装弹:	27%, 65%, 100%
														//持久度:	27%, 65%, 100%
														//暴击率:	27%, 65%, 100%
	//选择的道具ID
	private int c_propID;
	//每种枪的参数
	public int[] damage;
	/// <summary>
	/// Per-item stat levels are indexed by c_propID and each holds an index into xing; for example,
	/// firingrate[1] = 1 fills UIgun1 to 0.65.
	/// </summary>
	public int[] firingrate;
	public int[] clips;
	public int[] reload;
	//防弹衣的参数
	public int[] duration;
	//消音器的参数
	public int[] critical;
	//购买与装备按钮
	public GameObject buy;
	public GameObject equip;
	//购入币数
	public UILabel gold;
	//枪的购入币数
	public int[] gungold=new int[]{1000,2000,5000};
	//防弹衣的购入币数
	public int[] armorgold=new int[]{500,1500,2500};
	//消音器的购入币数
	public int[] silencergold=new int[]{2000,2800,3600};
	//防弹衣提供的数值
	public int[] v_armor=new int[]{10,20,50};
	//金币值
	private int i_gold;
	//音乐
	public AudioSource[] AudioSourceObj;
	public UIPlaySound[] shengyin;
	//显示金币
	public UILabel goldObj;
	// Use this for initialization
	void Start () {
		// These calls depend on their order: initialselect must load c_propID from gunID, armorID
		// or silencerID before showProperty and initialbuyAndEquip use it to index arrays.
		showbiaoti();
		guankai();
		//选择被选中的
		initialselect();
		//显示属性
		showProperty();
		//切换购买与装备按钮
		initialbuyAndEquip();
		// On return from recharge, restores the item that reCharge saved in oldSelect, replacing
		// the equipped ID loaded above, and redraws for it.
		if(PlayerPrefs.GetString("oldScene")=="uirecharge"){
			c_propID=PlayerPrefs.GetInt("oldSelect");
			oldSelect();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reads gold every frame, so coin changes made by purchase or by another scene appear
		// without an explicit refresh.
		showGold();
	}
	/// <summary>
	/// Stores this scene and the current cursor so that Start can restore the selection when the
	/// player comes back.
	/// </summary>
	public void reCharge(){
		Application.LoadLevel("recharge");
		PlayerPrefs.SetString("oldScene","xuandaoju1");
		PlayerPrefs.SetInt("oldSelect",c_propID);

	}
	/// <summary>
	/// Equips the shown gun or silencer only when its lock flag is 1, so leaving while an unbought
	/// item is on screen keeps the earlier gunID or silencerID.
	/// </summary>
	public void back(){
		if(PlayerPrefs.GetString("propname")=="gun"){
			if(PlayerPrefs.GetInt("gunlock"+c_propID)==1){
			PlayerPrefs.SetInt("gunID",c_propID);
		}
		}else if(PlayerPrefs.GetString("propname")=="armor"){
			
		}else if(PlayerPrefs.GetString("propname")=="silencer"){
			if(PlayerPrefs.GetInt("silencerlock"+c_propID)==1){
			PlayerPrefs.SetInt("silencerID",c_propID);
			}
		}
		Application.LoadLevel("xuandaoju");
		PlayerPrefs.SetString("oldScene","xuandaoju1");
	}
	//初始化选中的枪或防弹衣
	public void initialselect(){
		if(PlayerPrefs.GetString("propname")=="gun"){
			c_propID=PlayerPrefs.GetInt("gunID");
			qiangObj.SetActive(true);
			initialPropID(qiangObj,"gun");
		}else if(PlayerPrefs.GetString("propname")=="armor"){
			c_propID=PlayerPrefs.GetInt("armorID");
			fangObj.SetActive(true);
			initialPropID(fangObj,"armor");
		}else if(PlayerPrefs.GetString("propname")=="silencer"){
			c_propID=PlayerPrefs.GetInt("silencerID");
			xiaoObj.SetActive(true);
			initialPropID(xiaoObj,"silencer");
		}
		
	}
	//设置内容
	public void initialPropID(GameObject obj,string str){
		for(int i=0;i<obj.transform.childCount;i++){
			if(c_propID==i){
				obj.transform.FindChild(str+i).gameObject.SetActive(true);
			}else{
				obj.transform.FindChild(str+i).gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Moves the cursor left with a floor of 0; you is the mirror image with a ceiling of 2, which
	/// matches the three-entry price and stat arrays.
	/// </summary>
	public void zuo(){
		c_propID--;
		if(c_propID<0){
			c_propID=0;
		}
		gengxin();
		initialProperty();
		initialbuyAndEquip();
		
	}
	public void you(){
		c_propID++;
		if(c_propID>2){
			c_propID=2;
		}
		gengxin();
		initialProperty();
		initialbuyAndEquip();
	}
	public void oldSelect(){
		gengxin();
		initialProperty();
		initialbuyAndEquip();
	}
	public void gengxin(){
		if(PlayerPrefs.GetString("propname")=="gun"){
			initialPropID(qiangObj,"gun");
		}else if(PlayerPrefs.GetString("propname")=="armor"){
			initialPropID(fangObj,"armor");
		}else if(PlayerPrefs.GetString("propname")=="silencer"){
			initialPropID(xiaoObj,"silencer");
		}
	}
	public void showProperty(){
		if(PlayerPrefs.GetString("propname")=="gun"){
			gunPropertyObj.SetActive(true);
			armorPropertyObj.SetActive(false);
			silencerPropertyObj.SetActive(false);
		}else if(PlayerPrefs.GetString("propname")=="armor"){
			gunPropertyObj.SetActive(false);
			armorPropertyObj.SetActive(true);
			silencerPropertyObj.SetActive(false);
		}else if(PlayerPrefs.GetString("propname")=="silencer"){
			gunPropertyObj.SetActive(false);
			armorPropertyObj.SetActive(false);
			silencerPropertyObj.SetActive(true);
		}
		initialProperty();
	}
	//初始化属性
	public void initialProperty(){
		if(PlayerPrefs.GetString("propname")=="gun"){
			UIgun0.fillAmount=xing[damage[c_propID]];
			UIgun1.fillAmount=xing[firingrate[c_propID]];
			UIgun2.fillAmount=xing[clips[c_propID]];
			UIgun3.fillAmount=xing[reload[c_propID]];
		}else if(PlayerPrefs.GetString("propname")=="armor"){
			UIarmor.fillAmount=xing[duration[c_propID]];
		}else if(PlayerPrefs.GetString("propname")=="silencer"){
			UIsilencer.fillAmount=xing[critical[c_propID]];
		}
		
	}
	//切换购买与装备按钮
	public void initialbuyAndEquip(){
		
		// An owned item shows equip; otherwise buy is shown with the price from that category's
		// array. Armor checks the unindexed armorlock key, so a single armor purchase shows every
		// armor index as owned until level select sets armorlock back to 0.
		if(PlayerPrefs.GetString("propname")=="gun"){
			if(PlayerPrefs.GetInt("gunlock"+c_propID)==1){
				buy.SetActive(false);
				equip.SetActive(true);
			}else{
				buy.SetActive(true);
				equip.SetActive(false);
				gold.text=gungold[c_propID]+"";
			}
		}else if(PlayerPrefs.GetString("propname")=="armor"){
			if(PlayerPrefs.GetInt("armorlock")==1){
				buy.SetActive(false);
				equip.SetActive(true);
			}else{
				buy.SetActive(true);
				equip.SetActive(false);
				gold.text=armorgold[c_propID]+"";
			}
		}else if(PlayerPrefs.GetString("propname")=="silencer"){
			if(PlayerPrefs.GetInt("silencerlock"+c_propID)==1){
				buy.SetActive(false);
				equip.SetActive(true);
			}else{
				buy.SetActive(true);
				equip.SetActive(false);
				gold.text=silencergold[c_propID]+"";
			}
		}
	}
	public void updatebuyAndEquip(){
		
	}
	//购买方法
	public void purchase(){
		if(PlayerPrefs.GetString("propname")=="gun"){
			if(PlayerPrefs.GetInt("gunlock"+c_propID)==0){
				if(PlayerPrefs.GetInt("gold")>=gungold[c_propID]){
				i_gold=PlayerPrefs.GetInt("gold");
				i_gold-=gungold[c_propID];
				PlayerPrefs.SetInt("gold",i_gold);
				PlayerPrefs.SetInt("gunlock"+c_propID,1);
				initialbuyAndEquip();
				}else{
					reCharge();
				}
			}
		}else if(PlayerPrefs.GetString("propname")=="armor"){
			if(PlayerPrefs.GetInt("armorlock")==0){
				if(PlayerPrefs.GetInt("gold")>=armorgold[c_propID]){
				i_gold=PlayerPrefs.GetInt("gold");
				i_gold-=armorgold[c_propID];
				PlayerPrefs.SetInt("gold",i_gold);
				PlayerPrefs.SetInt("armorlock",1);
				PlayerPrefs.SetInt("armor",v_armor[c_propID]);
				initialbuyAndEquip();
				}else{
					reCharge();
				}
			}
		}else if(PlayerPrefs.GetString("propname")=="silencer"){
			if(PlayerPrefs.GetInt("silencerlock"+c_propID)==0){
				if(PlayerPrefs.GetInt("gold")>=silencergold[c_propID]){
				i_gold=PlayerPrefs.GetInt("gold");
				i_gold-=silencergold[c_propID];
				PlayerPrefs.SetInt("gold",i_gold);
				PlayerPrefs.SetInt("silencerlock"+c_propID,1);
				initialbuyAndEquip();
				}else{
					reCharge();
				}
			}
		}
	}
	/// <summary>
	/// A sound value of 0 plays at normal volume and 1 mutes both the UI clicks and the music; any
	/// other value leaves the inspector volumes in place.
	/// </summary>
	public void guankai(){
		if(PlayerPrefs.GetInt("sound")==0){
			for(int i=0;i<shengyin.Length;i++){
				shengyin[i].volume=0.7f;
			}
			AudioSourceObj[0].volume=1;
		}else if(PlayerPrefs.GetInt("sound")==1){
			for(int i=0;i<shengyin.Length;i++){
				shengyin[i].volume=0.0f;
			}
			AudioSourceObj[0].volume=0;
		}
	}

	//显示金币
	public void showGold(){
		goldObj.text=PlayerPrefs.GetInt("gold")+"";
	}
	public UISprite[] ui_biaoti;
	/// <summary>
	/// Only turns on the matching title and leaves the others in their scene state.
	/// </summary>
	public void showbiaoti(){
		if(PlayerPrefs.GetString("propname")=="gun"){
			ui_biaoti[0].gameObject.SetActive(true);
		}else if(PlayerPrefs.GetString("propname")=="armor"){
			ui_biaoti[1].gameObject.SetActive(true);
		}else if(PlayerPrefs.GetString("propname")=="silencer"){
			ui_biaoti[2].gameObject.SetActive(true);
		}
	}

}
