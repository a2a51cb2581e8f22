/*
 * Shows a reward popup and applies the reward to the player's goods as soon as the popup is
 * initialised. InitViewFree is fed its data directly and returns to the Main scene on confirm.
 * initView instead reads the story entry selected by ids and calls UtilityFunc.ClearAddThing on
 * confirm.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// 结果图片动图
/// </summary>
public class PrizeGetOC : MonoBehaviour {
    public int ids;
    public Image utilityImg;
    public Image prizeImg;
    public Text replyText;
    public Text prizeText;
    public Button sureBtn;

    //免费奖励
    public void InitViewFree(int roleID, string desString, int goodsID, int goodsNum)
    {
        utilityImg.sprite = Resources.Load("Images/Role/role" + roleID + "m", typeof(Sprite)) as Sprite;
		replyText.text = desString;
        prizeText.text = UtilityFunc.GoodsName(goodsID) + " +" + goodsNum.ToString();
        // Id -2 and -1 map to fixed currency icons and positive ids map to a goods icon. Zero or
        // any other negative id leaves prizeImg's current sprite.
        if (goodsID == -2)
        {
            prizeImg.sprite = Resources.Load<Sprite>("Images/Utility/gold");
        }
        else if (goodsID == -1)
        {
            prizeImg.sprite = Resources.Load<Sprite>("Images/Utility/money");
        }
        else if (goodsID > 0)
        {
            prizeImg.sprite = Resources.Load<Sprite>("Images/Goods/goods" + goodsID + "m");
        }

        // Negative ids are passed to ChangeGoods unchanged here, whereas initView sends them to
        // ChangePointGoods.
        UtilityFunc.ChangeGoods(goodsID, goodsNum);
        // Each call adds another listener, so the popup should be initialised once.
        sureBtn.onClick.AddListener(()=>
		{
			SceneManager.LoadScene("Main", LoadSceneMode.Single);
		});
		UtilityFunc.PlayGameSound("good");
    }

	//正常奖励
    public void initView()
    {
        // ids must be set before this call. The entry's replyContent has to split into at least
        // two parts, because words[1] is always read and words[0] is parsed as an int for role and
        // goods replies.
        Story story = FileC.instance.jsonStoryArr[ids];
        var words = UtilityFunc.StringToStringArray(story.replyContent);
        string prizeStr = string.Empty;
        if (story.prizeType > 0)
        {
            prizeStr = FileC.instance.jsonGoodsArr[story.prizeType].name;
            UtilityFunc.ChangeGoods(story.prizeType, story.prizeNum);
        }
        else if (story.prizeType == -2)
        {
            prizeStr = "元宝";
            UtilityFunc.ChangePointGoods(PointGoodsType.PointGoodsGold, story.prizeNum);
        }
        else if (story.prizeType == -1)
        {
            prizeStr = "铜币";
            UtilityFunc.ChangePointGoods(PointGoodsType.PointGoodsMoney, story.prizeNum);
        }
        // With prizeType 0 nothing is granted and the label is just " +N".
        prizeStr += " +";
        prizeStr += story.prizeNum.ToString();
        if (story.prizeType == -2)
        {
            prizeImg.sprite = Resources.Load<Sprite>("Images/Utility/gold");
        }
        else if (story.prizeType == -1)
        {
            prizeImg.sprite = Resources.Load<Sprite>("Images/Utility/money");
        }
        else if (story.prizeType > 0)
        {
            prizeImg.sprite = Resources.Load<Sprite>("Images/Goods/goods" + story.prizeType + "m");
        }
        prizeText.text = prizeStr;

        switch (story.replyType)
        {
            // Gif replies keep whatever sprite utilityImg already has.
            case StoryReplyType.StoryReplyTypeGif:
                break;
            case StoryReplyType.StoryReplyTypeWord:
                // Word replies hide the picture and show only replyText.
                utilityImg.gameObject.SetActive(false);
                break;
            case StoryReplyType.StoryReplyTypeRole:
                utilityImg.sprite = Resources.Load("Images/Role/role" + int.Parse(words[0]) + "m", typeof(Sprite)) as Sprite;
                break;
            case StoryReplyType.StoryReplyTypeGoods:
                utilityImg.sprite = Resources.Load("Images/Goods/goods" + int.Parse(words[0]) + "m", typeof(Sprite)) as Sprite;
                break;
            default:
                break;
        }
		replyText.text = UtilityFunc.StringTransform(words[1]);
        
        sureBtn.onClick.AddListener(UtilityFunc.ClearAddThing);
		UtilityFunc.PlayGameSound("good");
    }
}
