/*
 * Holds the shared game data. Awake sets the static instance first, then parses three JSON text
 * resources into the role, goods and story arrays. At run time, goodsNumDic and fightOneVOneList
 * are filled in. UtilityFunc reaches all of it through instance, so this component must have woken
 * before any helper runs.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 数据中心
/// </summary>
public class FileC : MonoBehaviour {
	public static FileC instance;
	public AudioSource bgMusic;
	public AudioSource gameSound;
	//弹窗父节点
	public Transform addThingTr;
	public Role[] jsonRoleArr;
	public Goods[] jsonGoodsArr;
	public Story[] jsonStoryArr;
	//物品id对应数量，-2元宝，-1铜币
	public Dictionary<int, int> goodsNumDic = new Dictionary<int, int>();
	public List<DbFight> fightOneVOneList = new List<DbFight>();

	private void Awake()
	{
		// The instance is set before the parsing, so anything reached through FileC.instance
		// during Awake already finds this object.
		instance = this;
		jsonRoleArr = JsonMapper.ToObject<Role[]>(Resources.Load<TextAsset>("Json/role").text);
		jsonGoodsArr = JsonMapper.ToObject<Goods[]>(Resources.Load<TextAsset>("Json/goods").text);
		jsonStoryArr = JsonMapper.ToObject<Story[]>(Resources.Load<TextAsset>("Json/story").text);
	}
}
