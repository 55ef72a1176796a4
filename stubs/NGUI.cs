// Stand-in for NGUI, the UI library: widgets keep their colour, text and sprite (no atlas, so
// nothing is drawn), and tweens move a transform's value each frame.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName;
	public void MakePixelPerfect() { }
}

public class UITexture : UIWidget { }

public class UIDragObject : MonoBehaviour { }

// Runs from 0 to 1 over duration (backward from 1 to 0) and disables itself at the end.
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float factor;
	int direction = 1;

	protected abstract void Apply(float factor);

	public void Play(bool forward)
	{
		direction = forward ? 1 : -1;
		enabled = true;
	}

	public void PlayForward() => Play(true);

	public void Reset()
	{
		factor = direction > 0 ? 0 : 1;
		Apply(factor);
	}

	public void Update()
	{
		factor = Math.Clamp(factor + direction * Time.deltaTime / duration, 0f, 1f);
		Apply(factor);
		if (factor == (direction > 0 ? 1 : 0)) enabled = false;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Apply(float factor) => transform.localPosition = Vector3.Lerp(from, to, factor);
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1, 1, 1), to = new Vector3(1, 1, 1);
	protected override void Apply(float factor) => transform.localScale = Vector3.Lerp(from, to, factor);
}
