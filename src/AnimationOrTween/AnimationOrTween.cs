/*
 * Enums in the AnimationOrTween namespace that describe which input event starts playback, which
 * way to play, and when the target is enabled or disabled.
 */
using UnityEngine;
using AnimationOrTween;

namespace AnimationOrTween
{
	/// <summary>
	/// An enum indicating what to do when the collider gets clicked on.
	/// </summary>

	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}

	/// <summary>
	/// An enum indicating the direction in which the animation is played.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Direction and DisableCondition use -1, 0 and 1, so Reverse and DisableAfterReverse share
		/// the value -1 and Forward and DisableAfterForward share 1.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// An enum indicating what to do where the animation playback gets disabled.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// An enum indicating what to do where the animation gets enabled but not yet played.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
