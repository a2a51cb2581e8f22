/*
 * Invokes the Example assembly's entry point in-process with the console redirected, then asserts
 * on single printed steps. Element 1 is the state after opening; later elements follow each timed
 * step or the button click.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

// Runs each screen as the README does and reads what it prints at each step.
public class JobTests
{
	static string[] Run(params string[] args)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Assembly.Load("Example").EntryPoint.Invoke(null, new object[] { args });
		// Dropping double spaces removes the indent so patterns can match across lines, and
		// splitting on "== " leaves an empty element 0 before the first heading.
		return output.ToString().Replace("  ", "").Split("== ");
	}

	[Fact]
	public void Movie()
	{
		var shown = Run("movie");
		Assert.Contains("\"一切都结束了吗？\" colour 1,1,1,1\nmusic playing False", shown[2]);
		Assert.Contains("\"也许只是刚刚开始！\" colour 1,1,1,1", shown[4]);
		Assert.Matches("m2 colour 1,1,1,0.67 scale 1.33(.|\n)*sound aaa at 0.1", shown[7]);
		// Element 19 is the state after the last of the movie's eighteen one-second steps.
		Assert.Matches("Movie destroyed\nmovingImg sprite m6(.|\n)*music playing True, sound none", shown[19]);
	}

	[Fact]
	public void Payixiao() => Assert.Contains("Payixiao destroyed", Run("payixiao")[2]);

	[Fact]
	public void FreePrize()
	{
		var shown = Run("free", "1", "礼", "2", "3");
		Assert.Matches("role1m.*\n.*goods2m.*\n.*\"礼\".*\n.*\"药丸 \\+3\"", shown[1]);
		Assert.Contains("sound good at 1; goods [药丸 3]", shown[1]);
		Assert.Contains("scene Main", shown[2]);
	}

	// Prize types -2, -1, 0, goods; reply types Gif, Word, Role, Goods.
	[Theory]
	[InlineData("0", "utilityImg sprite - colour 1,1,1,1\nprizeImg sprite gold", "\"元宝 +50\"", "goods [元宝 50]")]
	[InlineData("1", "1,1,1,1 hidden\nprizeImg sprite money", "\"铜币 +200\"", "goods [铜币 200]")]
	[InlineData("2", "role1m colour 1,1,1,1\nprizeImg sprite - colour", "\" +1\"", "goods []")]
	[InlineData("3", "goods2m colour 1,1,1,1\nprizeImg sprite goods2m", "\"药丸 +3\"", "goods [药丸 3]")]
	public void StoryPrize(string ids, params string[] parts)
	{
		var shown = Run("story", ids);
		foreach (var part in parts) Assert.Contains(part, shown[1]);
		Assert.Matches("replyText text \"[^\"]+\n[^\"]+\" ", shown[1]);
		Assert.Contains("PrizeGet destroyed", shown[2]);
	}

	[Fact]
	public void Tip()
	{
		var shown = Run("tip", "+1");
		// Element 5 follows four 0.1 s steps after the 0.02 s opening frame, 0.42 s in; element 9
		// follows the eighth step.
		Assert.Contains("Tip text \"+1\" colour 1,0.8,0,1 y 0.3\n", shown[5]);
		Assert.Contains("colour 1,0.8,0,0 y 0.6 destroyed", shown[9]);
	}

	// Type 2 left out, stops at ids 95, no win without a win count.
	[Fact]
	public void RoleBook()
	{
		var shown = Run("book", "1:2:3", "4:0:1", "2:1:0");
		Assert.Contains("contentRT size 600x120 at 0,120", shown[1]);
		Assert.Matches("role1m colour 1,.*\n.*剑客.*\n.*\"让2招胜之，共打3次\".*\n.*\n.*role2m colour 0.5.*\n.*刀客.*\n.*\"\".*\n.*\n" +
			".*role4m colour 1,.*\n.*侠女.*\n.*\"胜之，共打1次\".*\ncloseBtn", shown[1]);
		Assert.Contains("RoleBook destroyed", shown[2]);
	}
}
