/*
 * Fills one role entry of the book. It loads the sprite "Images/Role/role" + ids + "m", greys the
 * picture when the role was not beaten, and sets the name and win texts.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 图鉴中的角色
/// </summary>
public class RoleInBook : MonoBehaviour {
	public Image roleImg;
	public Text nameText;
	public Text winText;

	public void InitView(int ids, string name, string winString, bool win)
	{
		roleImg.sprite = Resources.Load<Sprite>("Images/Role/role" + ids + "m");
		//未战胜的角色置灰
		roleImg.color = win ? Color.white : Color.gray;
		nameText.text = name;
		winText.text = winString;
	}
}
