/// <summary>
/// 剧情回复类型
/// </summary>
public enum StoryReplyType {
	StoryReplyTypeGif,
	StoryReplyTypeWord,
	StoryReplyTypeRole,
	StoryReplyTypeGoods,
}
