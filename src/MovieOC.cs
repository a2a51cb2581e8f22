/*
 * Plays a timed ending sequence: two captions fade in and out, then a picture pair fades in, zooms
 * and fades five times, and finally fades away before the object destroys itself. Start builds one
 * DOTween sequence for every fade and scale. Alongside it, the ChangeImg coroutine swaps the
 * sprites of both images on its own clock, so its delays must match the sequence lengths.
 * Background music is stopped early in the sequence and restarted in the last callback, together
 * with stopping the game sound.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 电影控制器
/// </summary>
public class MovieOC : MonoBehaviour {
	public Image movingImg;
	public Image baseImg;
	public Text snText;

	private void Start()
	{
		snText.text = "一切都结束了吗？";

		var aniTime = 0.5f;
		var textWaitTime = 1f;
		var imgChangeTime = 1.5f;
		var imgFadeTime = 0.5f;
		var waitAfterThank = 1f;

		// The first sprite swap is delayed until the first zoom cycle begins: 0.5*4 + 1*2 + 0.5 +
		// 1 = 5.5 seconds, which is the two captions, the image fade-in and the pause after it.
		StartCoroutine(ChangeImg(imgChangeTime, 1, 6, ((aniTime * 4) + (textWaitTime * 2) + imgFadeTime + waitAfterThank)));
		var seq = DOTween.Sequence();
		//前摇文字
		seq.Append(snText.DOFade(1, aniTime));
		// Runs only after the first caption has fully faded in.
		seq.AppendCallback(FileC.instance.bgMusic.Stop);
		seq.AppendInterval(textWaitTime);
		seq.Append(snText.DOFade(0, aniTime));
		seq.AppendCallback(() => 
		{
			snText.text = "也许只是刚刚开始！";
		});
		seq.Append(snText.DOFade(1, aniTime));
		seq.AppendInterval(textWaitTime);
		seq.Append(snText.DOFade(0, aniTime));
		seq.AppendCallback(() => 
		{
			UtilityFunc.PlayGameSoundWithConfig("aaa", 0.1f);
		});

		//中间片
		seq.Append(movingImg.DOFade(1, imgFadeTime));
		seq.Join(baseImg.DOFade(1, imgFadeTime));
		seq.AppendInterval(waitAfterThank);
		// Each cycle fades and doubles the image over imgChangeTime, then snaps it back to full
		// opacity and scale 1 in 0.01s, so the next sprite appears at normal size.
		for (int i = 1; i <= 5; i++)
		{
			seq.Append(movingImg.DOFade(0, imgChangeTime));
			seq.Join(movingImg.transform.DOScale(2, imgChangeTime));
			seq.Append(movingImg.DOFade(1, 0.01f));
			seq.Join(movingImg.transform.DOScale(1, 0.01f));
		}
		seq.Append(movingImg.transform.DOScale(1.5f, 2));
		// The base image is hidden at the same moment the final 1.5x zoom starts.
		seq.Join(baseImg.DOFade(0, 0.01f));
		seq.AppendInterval(1f);
		//结束片
		seq.Append(movingImg.DOFade(0, 1));
		seq.AppendCallback(()=>
		{
			FileC.instance.bgMusic.Play();
			FileC.instance.gameSound.Stop();
			Destroy(gameObject);
		});

		
	}

	IEnumerator ChangeImg(float oneTime, int imgIndex, int imgAmount, float textTime)
	{
		// Only the first step waits for the intro; every later step waits one zoom-cycle length.
		// With imgAmount 6 this loads m2 through m6, five swaps, and the sixth step ends the
		// chain.
		float waitTime = (imgIndex == 1) ? textTime : oneTime;
		Debug.Log(waitTime.ToString());
		yield return new WaitForSeconds(waitTime);
		if (imgIndex < imgAmount)
		{
			Debug.Log(imgIndex.ToString());
			movingImg.sprite = Resources.Load<Sprite>("Images/Utility/m" + (imgIndex + 1));
			baseImg.sprite = Resources.Load<Sprite>("Images/Utility/m" + (imgIndex + 1));
			// Chains the next step by starting a new coroutine rather than looping.
			StartCoroutine(ChangeImg(oneTime, imgIndex + 1, imgAmount, textTime));
		}
	}
}
