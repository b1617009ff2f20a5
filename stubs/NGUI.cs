/*
 * Stand-in for NGUI, the UI library the screens are built with: a working replacement of the
 * widgets and tweens the game calls (UILabel, UISprite, UIPlaySound, TweenPosition, TweenScale,
 * TypewriterEffect). Nothing is drawn; the host's show command reads the labels and sprites.
 */
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public float fillAmount = 1;
}

public class UIPlaySound : MonoBehaviour
{
	public float volume = 1;
}

/// <summary>Moves a value from where it was to a target over a duration, in unscaled time.</summary>
public abstract class UITweener : MonoBehaviour
{
	public Vector3 from, to;
	public float duration;
	float elapsed;

	protected abstract Vector3 value { get; set; }

	protected static T Begin<T>(GameObject go, float duration, Vector3 target) where T : UITweener
	{
		T tween = go.GetComponent<T>() ?? go.AddComponent<T>();
		tween.from = tween.value;
		tween.to = target;
		tween.duration = duration;
		tween.elapsed = 0;
		tween.enabled = true;
		return tween;
	}

	void Update()
	{
		elapsed += Time.unscaledDeltaTime;
		float f = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
		value = Vector3.Lerp(from, to, f);
		if (f >= 1) enabled = false;
	}
}

public class TweenPosition : UITweener
{
	protected override Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) { return Begin<TweenPosition>(go, duration, pos); }
}

public class TweenScale : UITweener
{
	protected override Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale) { return Begin<TweenScale>(go, duration, scale); }
}

/// <summary>Reveals its UILabel's text a few characters a frame.</summary>
public class TypewriterEffect : MonoBehaviour
{
	public int charsPerFrame = 2;
	string full;
	int shown;

	void Update()
	{
		UILabel label = GetComponent<UILabel>();
		if (full == null) full = label.text;
		shown = System.Math.Min(full.Length, shown + charsPerFrame);
		label.text = full.Substring(0, shown);
		if (shown == full.Length) enabled = false;
	}
}
