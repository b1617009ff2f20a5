/*
 * Twelve AI movement and animation states with values 0 to 11 in order; ai11 is the default.
 */
using UnityEngine;

public enum aiMoveState {
	ai0,	//	0：前行	
	ai1,	//	1：左前行	
	ai2,	//	2：右前行	
	ai3,	//	3：左	
	ai4,	//	4：右	
	ai5,	//	5：后退	
	ai6,	//	6：播放动作攻击	
	ai7,	//	7：播放动作死亡	
	ai8,	//	8：播放动作愤怒	
	ai9,	//	9：播放动作待机	
	ai10,	//	10：原地自由站立	
	ai11	//	默认
}
