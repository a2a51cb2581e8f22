/// <summary>
/// 战斗记录
/// </summary>
public class DbFight {
	public int ids;
	public int gentle;
	public int win;
}
