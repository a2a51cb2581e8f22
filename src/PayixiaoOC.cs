/*
 * Panel that destroys its own GameObject when closeBtn is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 被皮一笑控制器
/// </summary>
public class PayixiaoOC : MonoBehaviour {
    public Button closeBtn;

	private void Start()
	{
		closeBtn.onClick.AddListener(()=>
		{
			Destroy(gameObject);
		});
	}
}
