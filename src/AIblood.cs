/*
 * Shows a character's health on the bar above it: each frame the sprite's fill is aiBlood over the
 * full health taken at spawn, and showAiBlood writes the damage of the latest hit (bloodValue) on
 * the bar's label. isDead is set by AIproperty on death and read by PathFind.
 */
using UnityEngine;

public class AIblood : MonoBehaviour {
	//本次伤害
	public int bloodValue;
	//是否死亡
	public bool isDead;
	//血条
	public UISprite xuetiaoSprite;
	//伤害数字
	public UILabel shanghaiLabel;
	//满血值
	int manxue;

	void Update () {
		xuetiaoSprite.fillAmount = GetComponent<AIproperty>().aiBlood * 1.0f / manxue;
	}

	//出生时记录满血
	public void initialAIblood(){
		manxue = GetComponent<AIproperty>().aiBlood;
		isDead = false;
	}

	//显示本次伤害
	public void showAiBlood(){
		shanghaiLabel.text = "-" + bloodValue;
	}
}
