/*
 * Runs the attack screen for one level. Callers set the public fields such as levelId, enemyCount,
 * completeness and the reward values, then call SetAttackInfo to fill in the labels and both troop
 * bars. ActiveZhanDouPanel sends the level-completion request and opens the battle panel at a
 * speed chosen by playJs. ShuaXue steps both bars down for each round, UpdateBloods draws the bars
 * from actual counts, and SetGainInfo shows the rewards. A full troop bar is 118 units wide.
 */
using UnityEngine;

public class UIZFSJ_AttackPanel : UIGamePanelBase
{

	public static UIZFSJ_AttackPanel Instance;

	public static GameObject attackPanel;	//当前战斗面板
	
	public GameObject zhandouPanel;
	
	public UISprite map;
	public UILabel mapName;
	public UILabel levelName;
	public UILabel mySolider;
	public UILabel enemyNum;
	public GameObject playJs;	//快速战斗按钮
	
	public GameObject jindu;		//关卡进度条
	public GameObject myBloods;	//己方兵力
	public GameObject enemyBloods; //敌方兵力

	public UILabel jinduValue;	//进度值

	//发送进攻城市数据
	[HideInInspector]
	public string levelId;		//进攻的关卡Id
	[HideInInspector]
	public bool isEnd;//是否结束
	[HideInInspector]
	public int completeness;//完成度
	[HideInInspector]
	public int enemyCount;	//敌人兵力
	[HideInInspector]
	public int consume;	//消耗兵力
	[HideInInspector]
    public long myEndSolider;//己方剩余兵力

	[HideInInspector]
	public int startenemyCount;



	//刷血时的中间数
	[HideInInspector]
	public int temp_enemyCount;
	[HideInInspector]
    public long temp_mySolider;
    /// <summary>
    /// Own soldier count when SetAttackInfo ran; both bars measure against this or startenemyCount.
    /// </summary>
    long startSolider;//开始的兵数
    
	//开始进攻前的关卡完成度
	int startCompleteness;
    ///////////////////////////////////////////////

	//胜利后的返回天兵，大臣，神机的显示
	public GameObject gainPanel;
	public UILabel tianbCount;
	public UISprite head;	//大臣头像
	public UILabel icCount;	//大臣个数
	public UILabel gainValue;	//增加的金钱和文化
	
	[HideInInspector]
	public int tbCount;	//天兵数量
	[HideInInspector]
	public int dcID; //大臣Id
	[HideInInspector]
	public bool isHave;	//是否已拥有大臣
	[HideInInspector]
	public int SJID;	//神机Id
	[HideInInspector]
	public int gainMoney;	//金钱
	[HideInInspector]
	public int gainCulture;   //文化


    // Use this for initialization
    void Start()
    {
	
	}

    // Update is called once per frame
    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        attackPanel = gameObject;
    }

	public override void OnActivePanel()
	{
		zhandouPanel.SetActive(false);
		UIMainMenu_ZhengFuShiJie.Instance.levelPanel.gameObject.SetActive(false);
	}

    public void SetAttackInfo(bool isSet)
    {
		// Country and city ids are extracted from levelId, which must be set before this call.
		int countryId = ZhengZhanLevelData.GetCountryIDFormIntactID(levelId);
		int cityId = ZhengZhanLevelData.GetCityIDFormIntactID(levelId);
		Debug.Log("" + levelId);
		
		ZhengZhanLevelData data = GameData.GetInstance().GetZZLevelName(levelId);
		
		mapName.text = countryId + "-" + cityId + "." + data.cityName;
		levelName.text = "进攻" + data.levelName;
        startSolider = GameMain.GetInstance().Me.m_nationalPower.m_solider;
        // The temp values start full so that ShuaXue drains the bars from the starting counts.
        temp_mySolider = startSolider;
		temp_enemyCount = enemyCount;
		startenemyCount = enemyCount;
		
        UpdateJinDu();
        UpdateBloods(startSolider);
        // The integer Random.Range excludes its max, so the map sprite is one of "1" to "7".
        int rand = Random.Range(1, 8);
        if (isSet)
        {
            map.spriteName = "" + rand;
            playJs.SetActive(false);
        }
    }

    public void AskQuickPlay()
    {
        // Toggles playJs and the battle speed: cndelt is 1.5 when playJs is hidden and 0.625 when
        // it is shown.
        if (playJs.activeSelf)
        {
            playJs.SetActive(false);
            zhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().cndelt = 1.5f;
        }
        else
        {
            playJs.SetActive(true);
            zhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().cndelt = 0.625f;
        }
 
    }
    public void UpdateBloods(long endSolider)
    {
        ZhengZhanLevelData data = GameData.GetInstance().GetZZLevelName(levelId);
        

        mySolider.text = GameMain.GetInstance().Me.m_nationalPower.m_solider.ToString();
        enemyNum.text = "" + enemyCount;
		
		mySolider.gameObject.SetActive(true);
		enemyNum.gameObject.SetActive(true);

        // Bar width is ratio × 118; for example, 300 of 1200 enemies gives 0.25 × 118, which
        // truncates to 29.
        float temp = (float)enemyCount / (float)startenemyCount;
		
		print (""+enemyCount + "    " + startenemyCount);
		
		int hh = (int)(temp * 118);
		enemyBloods.GetComponent<UISlider>().foregroundWidget.width = hh;

        // The own bar uses the endSolider argument, while the label above shows the live soldier
        // count.
        temp = (float)endSolider / (float)startSolider;
        hh = (int)(temp * 118);
        myBloods.GetComponent<UISlider>().foregroundWidget.width = hh;
    }

    public void ShuaXue()
    {
        ZhengZhanLevelData data = GameData.GetInstance().GetZZLevelName(levelId);

        mySolider.gameObject.SetActive(false);
        enemyNum.gameObject.SetActive(false);

        // Each call removes a quarter of the starting enemies; with 1000 enemies that is 250 per
        // call, so four calls reach zero.
        int a = startenemyCount / 4;                                       //每回合敌人的血量
        temp_enemyCount = temp_enemyCount - a;
        // Below zero the bar is clamped by outcome: winner 0 empties it, and any other winner
        // leaves 10% of the start.
        if (temp_enemyCount < 0)
        {
			if(zhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().winner == 0)
			{
				temp_enemyCount = 0;
			}
			else
			{
				temp_enemyCount = (int)(startenemyCount*0.1);
			}
        }

        float temp = (float)temp_enemyCount / (float)startenemyCount;
        int hh = (int)(temp * 118);
        enemyBloods.GetComponent<UISlider>().foregroundWidget.width = hh;

        // Integer division of start soldiers by start enemies, then multiplied by a random 70-79.
        // For example, 5000 against 1000 gives b = 5 and a loss of 350-395 per call.
        int b = (int)(startSolider / startenemyCount);                        //己方一个兵可以消灭的敌人
        int num = UnityEngine.Random.Range(70, 80);
        int c = num * b;                                              //己方每回合兵被敌方消灭的数量
		
        temp_mySolider = temp_mySolider - c;
        // Mirrors the enemy clamp: winner 0 keeps 10% of the starting soldiers, and any other
        // winner drops to 0.
        if (temp_mySolider < 0)                              //赋值，使兵力的血条出现最终结果
        {
            if(zhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().winner == 0)
			{
            	temp_mySolider = (int)(startSolider*0.1);
			}
			else
			{
				temp_mySolider = 0;
			}
        }
		
		temp = (float)temp_mySolider / (float)startSolider;
		hh = (int)(temp*118);
		myBloods.GetComponent<UISlider>().foregroundWidget.width = hh;
    }

    //显示神机信息
    public void TaggerShenji()
    {
        // Id 0 means no machine was won, so no tip is shown.
        if (SJID != 0)
        {
            UIManager.Instance.ShowShenJiTip(SJID);
        }
    }
    //获赠内容
    public void SetGainInfo()
    {
        gainPanel.SetActive(true);
        // Each reward line appears only when its value is nonzero.
        if (tbCount != 0)
        {
            tianbCount.text = "天兵+" + tbCount;
            tianbCount.gameObject.SetActive(true);
        }
        else
        {
            tianbCount.gameObject.SetActive(false);
        }
        if (dcID != 0)
        {
			DaChen data = GameData.GetInstance().GetDaChenInfo(true, dcID);
			// isHave chooses between "X1" for a newly gained minister and "level +1" for one
			// already owned.
			if(!isHave)
			{
				icCount.text = "X1";
			}
			else
			{
				icCount.text = "等级+1";
			}
            head.spriteName = "" + data.headId;
			head.gameObject.SetActive(true);
        }
        else
        {
            head.gameObject.SetActive(false);
        }
        gainValue.gameObject.SetActive(true);
        // The value line shows only when exactly one of money or culture is nonzero; both or
        // neither hide it.
        if (gainMoney == 0 && gainCulture != 0)
        {
            gainValue.text = "文明点 +" + gainCulture;
        }
        else if (gainMoney != 0 && gainCulture == 0)
        {
            gainValue.text = "银两 +" + gainMoney;
        }
        else
        {
            gainValue.gameObject.SetActive(false);
        }
    }
	
	//更新关卡的完成度
	public void UpdateJinDu()
	{
		jinduValue.text = "" + completeness + "%";
		// Maps 0-100% onto x = -200 to 200; for example, 25% gives len 100 and x = -100.
		float len = (float)completeness / 100 * 400;  
		jindu.transform.localPosition = new Vector3(-200 + (int)len, jindu.transform.localPosition.y, jindu.transform.localPosition.z);
		startCompleteness = completeness;
	}
	//快速战斗
	public void ActiveZhanDouPanel()
	{
        // With zero soldiers the player gets a message box and no request is sent.
        if (GameMain.GetInstance().Me.m_nationalPower.m_solider == 0)
        {
            UIManager.Instance.ActiveMsgBox();
            UnityEngine.Object.FindObjectOfType<UIMsgTipBox>().SetInfo("请去征兵");
            return;
        }
		else if(playJs.activeSelf)
		{
  			// cndelt is 0.625 when playJs is shown and 1.25 otherwise.
  			zhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().cndelt = 0.625f;
		}
		else
		{
			zhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().cndelt = 1.25f;
		}
		
		int countryId = ZhengZhanLevelData.GetCountryIDFormIntactID(levelId);
		int cityId = ZhengZhanLevelData.GetCityIDFormIntactID(levelId);
		int id = ZhengZhanLevelData.GetLevelIDFormIntactID(levelId);
		
		ToServer.GetInstance().AskCompleteLevel(countryId, cityId, id, false);        
		// The battle panel fields are set before it is activated, and the previous win, lose and
		// reward displays are hidden.
		zhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().ps = 3;
		zhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().isPlay = true;
		zhandouPanel.SetActive(true);
		zhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().win.gameObject.SetActive(false);
		zhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().lose.gameObject.SetActive(false);
		gainPanel.SetActive(false);
	}
}
