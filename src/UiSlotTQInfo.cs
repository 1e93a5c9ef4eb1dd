/*
 * Shows a pairing of the player's HuangZi with another player's from an HZMarryInfo, with the cost
 * for the player's juewei, and either opens the selection panel to accept or sends a refusal.
 */
using UnityEngine;

public class UiSlotTQInfo : MonoBehaviour 
{
	public UISprite my_icon;
	public UILabel my_name;
	public UISprite my_status;
	public UILabel my_totalAbility;
	public UILabel feiyong;
	public UISprite other_icon;
	public UILabel other_name;
	public UISprite other_status;
	public UILabel other_totalAbility;
	public UILabel qinjia;
	
	[HideInInspector]
	public HuangZi mHz;
	private int fy;
	private int pId;

	[HideInInspector]
	public int myHZID;
	[HideInInspector]
	public int playerHZid;
	[HideInInspector]
	public string playerName;
	// Use this for initialization
	void Start () 
	{
	}
	// Update is called once per frame
	void Update () 
	{
	}

	public void SetInfo(HuangZi mHuangzi,HZMarryInfo oHz)
	{
		mHz = mHuangzi;
		my_icon.spriteName = mHuangzi.sex.ToString() + "_" + mHuangzi.head_id.ToString();
		my_name.text = mHuangzi.name;
		my_status.spriteName = "" + mHuangzi.juewei;
		my_totalAbility.text = "综合能力：" + mHuangzi.GetHuangZiAbility().ToString();
		
		other_icon.spriteName = oHz.temp.sex.ToString() + "_" + oHz.temp.head_id.ToString();
		other_name.text = oHz.temp.name;
		other_status.spriteName = "" + oHz.temp.juewei;
		other_totalAbility.text = "综合能力：" + oHz.temp.GetHuangZiAbility().ToString();
		qinjia.text = "亲家：" + oHz.fatherName;
		myHZID = mHuangzi.id;
		playerHZid = oHz.temp.id;
		playerName = oHz.fatherName;

		pId = 0;
		// The cost item follows juewei: 15, 16, 22 and 23 give item 43; 13, 14, 20 and 21 give
		// item 44; all others give item 45. fy takes the juewei status limit, which is shown next
		// to that item's name.
		if(mHz.juewei == 15 ||mHz.juewei == 16 
		   ||mHz.juewei == 22 ||mHz.juewei == 23)
		{
			pId = 43;
		}
		else if(mHz.juewei == 14 ||mHz.juewei == 13
		        ||mHz.juewei == 21 ||mHz.juewei == 20)
		{
			pId = 44;
		}
		else
		{
			pId = 45;
		}
		ItemInfo mItem = GameData.GetInstance().GetItemInfo(pId);
		Status mStatus = GameData.GetInstance().GetHuangZiStatus(mHuangzi.juewei);
		fy = mStatus.limit;
		feiyong.text = "" + mStatus.limit + "    /" + mItem.name;
	}

	public void AskLianYin()
	{
		int num = GameMain.GetInstance().Me.GetNumOfProp(pId);
		// Opens the selection only if the player holds the rank's cost item or has at least 18 gold.
		if(num > 0 || GameMain.GetInstance().Me.m_Gold >= 18)
		{
			// The selection panel gets this slot as its target, with 30 and fy as its arguments.
			UILFD_InfoList.Instance.targerObj = gameObject;
			UIManager.Instance.ActiveSelectPanel(30,fy);
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足，请充值 或 获取定情珠");
		}
	}

	public void AskConfuseLianYin()
	{
		// Hides the row and asks the parent UIGrid to reposition before the refusal is sent, so
		// the parent must carry a UIGrid.
		gameObject.SetActive(false);
		gameObject.transform.parent.GetComponent<UIGrid>().repositionNow = true;
		ToServer.GetInstance().AskRefuseLianYin(myHZID,playerName,playerHZid);
	}
}
