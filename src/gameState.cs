/*
 * Member values follow declaration order, not the order in the summary: gameOver is 7 and
 * gamecameramove is 10, so any stored or compared numbers must use these positions.
 */
using UnityEngine;

/// <summary>
/// 游戏的状态
/// 				gameReady：			游戏还没有开始时候的状态
/// 				gamePause：			游戏暂停
/// 				gameLevelChange：	波浪时刻，其实是波浪出生暂停敌人战斗
/// 				sniperModeClose：	狙击镜未放大状态
/// 				sniperModeOpen：	狙击镜放大的状态
/// 				gameSwitchNextLevel:引导关卡升级
/// 				gameSwitchLevel："切换新关卡",
/// 				gamecameramove:播放摄像机动画,
/// 				gamebossshuoming:老板说明台词,
/// 				gamebossshuoming1老板说明台词1
/// 				gameOver：			游戏结束
/// </summary>
public enum gameState {
	gameReady,
	gamePause,
	gameLevelChange,
	sniperModeClose,
	sniperModeOpen,
	gameSwitchNextLevel,
	gameSwitchLevel,
	gameOver,
	gamebossshuoming,
	gamebossshuoming1,
	gamecameramove,
	gameWin
}
