/*
 * Static helpers that all go through FileC.instance, so they need its Awake to have run. They
 * cover sound on the shared gameSound source, goods counts keyed by id (-2 and -1 are the two
 * currencies), string splitting, destroying popups under addThingTr, and filtering fights with a
 * win count.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 通用方法
/// </summary>
public static class UtilityFunc {
	public static void PlayGameSoundWithConfig(string name, float volume)
	{
		AudioSource gameSound = FileC.instance.gameSound;
		gameSound.clip = Resources.Load<AudioClip>("Sounds/" + name);
		gameSound.volume = volume;
		gameSound.Play();
	}

	public static void PlayGameSound(string name)
	{
		PlayGameSoundWithConfig(name, 1f);
	}

	public static string GoodsName(int id)
	{
		return id == -2 ? "元宝" : id == -1 ? "铜币" : FileC.instance.jsonGoodsArr[id].name;
	}

	public static void ChangeGoods(int id, int num)
	{
		// A missing id counts as 0, so ChangeGoods(3, 2) on an empty dictionary stores 2, and a
		// negative num lowers the count.
		FileC.instance.goodsNumDic[id] = FileC.instance.goodsNumDic.GetValueOrDefault(id) + num;
	}

	public static void ChangePointGoods(PointGoodsType type, int num)
	{
		ChangeGoods(type == PointGoodsType.PointGoodsGold ? -2 : -1, num);
	}

	public static string[] StringToStringArray(string s)
	{
		return s.Split('|');
	}

	//#为换行
	public static string StringTransform(string s)
	{
		return s.Replace("#", "\n");
	}

	//关闭所有弹窗
	public static void ClearAddThing()
	{
		Transform parent = FileC.instance.addThingTr;
		for (int i = 0; i < parent.childCount; i++)
		{
			Object.Destroy(parent.GetChild(i).gameObject);
		}
	}

	public static List<DbFight> FightOneVOneWinRoleList()
	{
		return FileC.instance.fightOneVOneList.FindAll(fight => fight.win > 0);
	}
}
