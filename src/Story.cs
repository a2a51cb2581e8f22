/// <summary>
/// 剧情
/// </summary>
public class Story {
	public StoryReplyType replyType;
	public string replyContent;
	//-2元宝，-1铜币，0无
	public int prizeType;
	public int prizeNum;
}
