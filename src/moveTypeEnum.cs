/*
 * Members take the values 0 to 3 in declaration order, which matches the numbers in the summary.
 */
using UnityEngine;

/// <summary>
/// AI 移动方式	0：前行	
/// 				1：左前行	
/// 				2：右前行	
/// 				3：停止	
/// 
/// </summary>
public enum MoveTypeEnum {
	Fornt,
	LeftFront,
	RightFornt,
	Stop
}
