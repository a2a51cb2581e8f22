/*
 * Shows tipString as floating text that rises, fades in, waits, then drifts further up while
 * fading out and destroys itself, about 0.8 seconds in total (0.1 + 0.1 + 0.3 + 0.3).
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 角色添加效果
/// </summary>
public class RoleAddTextOC : MonoBehaviour {
	/// <summary>
	/// 初始化界面
	/// </summary>
	public void initView(string tipString, Color textColor)
	{
		Text tipText = gameObject.GetComponent<Text>();
		tipText.text = tipString;
		tipText.color = textColor;

		float oneTime = 0.1f;
		float waitTime = 0.3f;
		// Captured once as a world-space y, so the text ends 0.6 units above where it started.
		float posY = tipText.transform.position.y;
		float changeY = 0.3f;

		var seq = DOTween.Sequence();
		seq.Append(tipText.transform.DOMoveY(posY + changeY, oneTime));
		seq.Append(tipText.DOFade(1, oneTime));
		seq.AppendInterval(waitTime);
		seq.Append(tipText.transform.DOMoveY(posY + 2 * changeY, oneTime * 3));
		seq.Join(tipText.DOFade(0, oneTime * 3));
		seq.AppendCallback(()=>
		{
			Destroy(gameObject);
		});
	}
}
