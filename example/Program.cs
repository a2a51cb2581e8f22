// The host's part, the engine's and the unwritten scenes': opens a screen, runs it, prints what it shows.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

var hub = new GameObject("FileC").AddComponent<FileC>();
hub.bgMusic.Play();
T Open<T>(string name) where T : Component
{
	var obj = new GameObject(name);
	obj.transform.SetParent(hub.addThingTr);
	return obj.AddComponent<T>();
}

Component screen;
Button button = null;
float seconds = 0, step = 1;
switch (args.FirstOrDefault())
{
	case "movie":
		var movie = Open<MovieOC>("Movie");
		movie.movingImg.sprite = movie.baseImg.sprite = Resources.Load<Sprite>("Images/Utility/m1");
		// Both images and the text start fully transparent, and the movie gets eighteen one-second
		// steps.
		movie.movingImg.color.a = movie.baseImg.color.a = movie.snText.color.a = 0;
		(screen, seconds) = (movie, 18);
		break;
	case "payixiao":
		var payixiao = Open<PayixiaoOC>("Payixiao");
		(screen, button) = (payixiao, payixiao.closeBtn);
		break;
	case "free":
	case "story":
		var prize = Open<PrizeGetOC>("PrizeGet");
		if (args[0] == "free") prize.InitViewFree(int.Parse(args[1]), args[2], int.Parse(args[3]), int.Parse(args[4]));
		else
		{
			prize.ids = int.Parse(args[1]);
			prize.initView();
		}
		(screen, button) = (prize, prize.sureBtn);
		break;
	case "tip":
		var tip = Open<Text>("Tip");
		tip.gameObject.AddComponent<RoleAddTextOC>().initView(args[1], new Color(1, 0.8f, 0, 0));
		(screen, seconds, step) = (tip, 0.9f, 0.1f);
		break;
	case "book":
		// Each argument after "book" is ids:gentle:win, so "1:2:3" adds a fight with ids 1, gentle
		// 2 and win 3; the list is filled before the book is opened.
		foreach (var record in args.Skip(1).Select(arg => arg.Split(':').Select(int.Parse).ToArray()))
			hub.fightOneVOneList.Add(new DbFight { ids = record[0], gentle = record[1], win = record[2] });
		var book = Open<RoleBookOC>("RoleBook");
		book.contentRT.sizeDelta = new Vector2(600, 360);
		(screen, button) = (book, book.closeBtn);
		break;
	default:
		Console.WriteLine("see README.md");
		return 1;
}

// One 0.02 s frame lets Start run on the new screen before the first print.
Engine.Run(0.02f);
Show("opened");
// The 0.001 margin keeps float sums from adding a step: tip's 0.9 s in 0.1 s steps gives nine
// steps, not ten.
for (float shown = 0; shown < seconds - 0.001f; shown += step)
{
	Engine.Run(step);
	Show("playing");
}
if (button != null)
{
	// Clicking runs whatever listeners the screen added to the button; screens without a button
	// stop after the timed steps.
	button.onClick.Invoke();
	Show("after the button");
}
return 0;

void Show(string when)
{
	var sound = hub.gameSound;
	Console.WriteLine($"== {when}, {Engine.time:0.00} s");
	Print(screen.transform, "  ");
	Console.WriteLine($"  music playing {hub.bgMusic.isPlaying}, sound {(sound.isPlaying ? sound.clip.name + " at " + sound.volume : "none")}; " +
		$"goods [{string.Join(", ", hub.goodsNumDic.Select(goods => UtilityFunc.GoodsName(goods.Key) + " " + goods.Value))}]; scene {SceneManager.GetActiveScene().name}");
}

void Print(Transform transform, string indent)
{
	var obj = transform.gameObject;
	string line = indent + obj.name;
	if (obj.GetComponent<Text>() is Text text) line += $" text \"{text.text}\"";
	if (obj.GetComponent<Image>() is Image image) line += " sprite " + (image.sprite?.name ?? "-");
	// The pattern matches any Graphic, so images and texts both print their colour, with alpha
	// rounded to two places.
	if (obj.GetComponent<Graphic>() is { color: var c }) line += $" colour {c.r},{c.g},{c.b},{c.a:0.##}";
	if (transform.localScale.x != 1) line += $" scale {transform.localScale.x:0.##}";
	if (transform.position.y != 0) line += $" y {transform.position.y:0.##}";
	if (transform is RectTransform { sizeDelta: var size, anchoredPosition: var at } && size.y != 0) line += $" size {size.x}x{size.y} at {at.x},{at.y}";
	Console.WriteLine(line + (obj.activeSelf ? "" : " hidden") + (obj == null ? " destroyed" : ""));
	for (int i = 0; i < transform.childCount; i++) Print(transform.GetChild(i), indent + "  ");
}
