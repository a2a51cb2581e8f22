/*
 * Fills a scrolling list with one RoleInBook entry per listed role. The content rect is sized to
 * the role count, and each entry gets a line describing the player's one-on-one wins against that
 * role, taken from UtilityFunc.FightOneVOneWinRoleList.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 打牌先控制器
/// </summary>
public class RoleBookOC : MonoBehaviour {
    public RectTransform contentRT;
    public Button closeBtn;
	private const float contentH = 360f;
	private const float rectH = 120f;
    private void Start()
    {
        InitView();
    }
    private void InitView()
    {
        closeBtn.onClick.AddListener(()=>
        {
            Destroy(gameObject);
        });
        // Rows of 120 units, using integer division. For 20 roles, (20 - 5) / 3 + 1 = 6 rows,
        // giving a height of 720.
        float height = rectH * ((FileC.instance.jsonRoleArr.Length - 5) / 3 + 1);
        // Offsets the content by half the difference from the 360-unit view. A height of 720 gives
        // y = -180.
        contentRT.anchoredPosition = new Vector2(0, (contentH - height) / 2);
        contentRT.sizeDelta = new Vector2(contentRT.rect.width, height);
        List<DbFight> list = UtilityFunc.FightOneVOneWinRoleList();
        bool win = false;
        // Index 0 is skipped. The loop stops at the first role whose ids is 95, and roles of type
        // 2 are not listed.
        for (int i = 1; i < FileC.instance.jsonRoleArr.Length; i++)
        {
            Role role = FileC.instance.jsonRoleArr[i];
            if (role.ids == 95)
			{
				break;
			}
            if (role.type != 2)
            {
                string winTime = string.Empty;
                if (list != null && list.Count > 0)
                {
                    for (int j = 0; j < list.Count; j ++)
                    {
                        DbFight db = list[j];
                        // Only the first matching fight record is used. A gentle count above 0
                        // adds a handicap phrase before the win count.
                        if (db.ids == role.ids)
						{
							winTime = (db.gentle > 0 ? "让" + db.gentle.ToString() + "招" : string.Empty) + "胜之，共打" + db.win + "次";
							win = true;
                            break;
						}
                    }
                }
                AddRole(role, winTime, win);
            }
            // Reset every iteration so that an unmatched role is never marked as won.
            win = false;
        }
    }
    private void AddRole(Role role, string winString, bool win)
    {
        // The prefab is loaded again for every role and instantiated as a child of contentRT.
        GameObject obj = (GameObject)Resources.Load("Prefabs/RoleInBook");
        Transform transform = Instantiate(obj.transform, contentRT.transform);
        RoleInBook roleObj = transform.GetComponent<RoleInBook>();
        roleObj.InitView(role.ids, role.name, winString, win);
    }
}
