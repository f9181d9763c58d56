using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Members shared by the screens that GUI2D loads from Resources "GUI/...".
/// </summary>
public class GUIScreen : MonoBehaviour
{
	/// <summary>
	/// GUI2D waits the same 0.6 s before it removes a fading screen.
	/// </summary>
	public const float FADE_OUT_TIME = 0.6f;

	public void setScaleX()
	{
		Vector3 scale = transform.localScale;
		scale.x = GUI2D.canvasXScaler;
		transform.localScale = scale;
	}

	public void close()
	{
		Destroy(gameObject);
	}

	public void fadeOutBgr()
	{
		StartCoroutine(_fadeOutBgr());
	}

	IEnumerator _fadeOutBgr()
	{
		CanvasGroup bgr = GetComponent<CanvasGroup>();
		for (float t = 0; t < FADE_OUT_TIME; t += Time.deltaTime)
		{
			bgr.alpha = 1 - t / FADE_OUT_TIME;
			yield return null;
		}
		bgr.alpha = 0;
	}

	protected void setLabel(string label, string text)
	{
		transform.Find(label).GetComponent<Text>().text = text;
	}
}
