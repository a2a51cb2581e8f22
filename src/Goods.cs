/// <summary>
/// 物品
/// </summary>
public class Goods {
	public string name;
}
