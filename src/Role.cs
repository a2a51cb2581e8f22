/// <summary>
/// 角色
/// </summary>
public class Role {
	public int ids;
	public string name;
	public int type;
}
