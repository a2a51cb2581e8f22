/// <summary>
/// 点数物品类型
/// </summary>
public enum PointGoodsType {
	PointGoodsGold,
	PointGoodsMoney,
}
