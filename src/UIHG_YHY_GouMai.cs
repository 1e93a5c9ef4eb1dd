/*
 * Lets the player pick seeds into two storage slots, or three when index 5 of m_kuojianInfo is
 * nonzero, then prices and sends the purchase. Each slot object (kucun1–3) stores the chosen seed
 * id in its own name and shows a zz child when filled; seed buttons in m_wuping are matched to
 * slots by that name. OnActivePanel sets isKj and clears the slots, ChooseZhongZi and
 * DiscardZhongZi fill and empty them, ShowBox totals the cost and AskBuy sends it, so ShowBox must
 * run before AskBuy.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 购买种子界面
/// </summary>
public class UIHG_YHY_GouMai : UIGamePanelBase
{
    public static UIHG_YHY_GouMai Instance;
    public static GameObject goumaiPanel;

    public UIGamePanelBase finishPanel;

    public GameObject box;

    public List<GameObject> m_wuping;

    public GameObject kucun1;
    public GameObject kucun2;
    public GameObject kucun3;

    /// <summary>
    /// Totals are reset to zero and recomputed by every ShowBox call, and AskBuy sends whatever the
    /// last call left here.
    /// </summary>
    int consumeMoney;
    int consumeGold;

    string zzInfo;

    /// <summary>
    /// True when the third slot is open; it is set only in OnActivePanel.
    /// </summary>
    bool isKj;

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
        goumaiPanel = this.gameObject;
        finishPanel.Init();
    }


    public override void OnActivePanel()
    {
        finishPanel.gameObject.SetActive(false);
        box.SetActive(false);
        string[] levels = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
        // This is the same flag index that UIHG_YuHuaYuan.ShowSuo reads to decide whether the
        // third slot is still locked.
        int kojian = int.Parse(levels[5]);
        if (kojian == 0)
        {
            isKj = false;
            kucun3.SetActive(false);
        }
        else
        {
            isKj = true;
            kucun3.SetActive(true);
        }

        // Runs after isKj is set, because SetZhongZiInfo clears the third slot only when that slot
        // is open.
        SetZhongZiInfo();
    }

    public void ShowBox()
    {
        consumeMoney = 0;
        consumeGold = 0;

        // Every open slot must be filled before a price is shown; otherwise a tip box appears and
        // the confirmation box stays hidden.
        if (!isKj)//没开通靠建的情况
        {
            if (kucun1.transform.Find("zz").gameObject.activeSelf && kucun2.transform.Find("zz").gameObject.activeSelf)
            {
                box.SetActive(true);
                // GetMyInfo returns null when no m_wuping entry carries the slot's name, so each
                // filled slot's name must match a seed button.
                GameObject go1 = GetMyInfo(kucun1.name);
                GameObject go2 = GetMyInfo(kucun2.name);
                // Seed ids below 6 are priced from the item's txt_yinliang label into
                // consumeMoney, and others from txt_yuanbao into consumeGold. For example, slot
                // ids 2 and 7 with labels 100 and 20 give consumeMoney 100 and consumeGold 20.
                if (int.Parse(kucun1.name) < 6)
                {
                    consumeMoney += int.Parse(go1.transform.Find("txt_yinliang").GetComponent<UILabel>().text);
                }
                else
                {
                    consumeGold += int.Parse(go1.transform.Find("txt_yuanbao").GetComponent<UILabel>().text);
                }
                if (int.Parse(kucun2.name) < 6)
                {
                    consumeMoney += int.Parse(go2.transform.Find("txt_yinliang").GetComponent<UILabel>().text);
                }
                else
                {
                    consumeGold += int.Parse(go2.transform.Find("txt_yuanbao").GetComponent<UILabel>().text);
                }
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("请选择种子");
                return;
            }
        }
        else
        {
            if (kucun1.transform.Find("zz").gameObject.activeSelf && kucun2.transform.Find("zz").gameObject.activeSelf && kucun3.transform.Find("zz").gameObject.activeSelf)
            {
                box.SetActive(true);
                GameObject go1 = GetMyInfo(kucun1.name);
                GameObject go2 = GetMyInfo(kucun2.name);
                GameObject go3 = GetMyInfo(kucun3.name);
                if (int.Parse(kucun1.name) < 6)
                {
                    consumeMoney += int.Parse(go1.transform.Find("txt_yinliang").GetComponent<UILabel>().text);
                }
                else
                {
                    consumeGold += int.Parse(go1.transform.Find("txt_yuanbao").GetComponent<UILabel>().text);
                }
                if (int.Parse(kucun2.name) < 6)
                {
                    consumeMoney += int.Parse(go2.transform.Find("txt_yinliang").GetComponent<UILabel>().text);
                }
                else
                {
                    consumeGold += int.Parse(go2.transform.Find("txt_yuanbao").GetComponent<UILabel>().text);
                }

                if (int.Parse(kucun3.name) < 6)
                {
                    consumeMoney += int.Parse(go3.transform.Find("txt_yinliang").GetComponent<UILabel>().text);
                }
                else
                {
                    consumeGold += int.Parse(go3.transform.Find("txt_yuanbao").GetComponent<UILabel>().text);
                }
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("请选择种子");
                return;
            }
        }

        // The message names one amount when the other total is zero. When both are nonzero (or
        // both zero) it lists both, so the 100 and 20 example uses the combined wording.
        if (consumeGold == 0 && consumeMoney != 0)
        {
            box.transform.Find("txt_tip").GetComponent<UILabel>().text = "是否确定花费" + consumeMoney + "银两购买";
        }
        else if (consumeGold != 0 && consumeMoney == 0)
        {
            box.transform.Find("txt_tip").GetComponent<UILabel>().text = "是否确定花费" + consumeGold + "元宝购买";
        }
        else
        {
            box.transform.Find("txt_tip").GetComponent<UILabel>().text = "是否确定花费" + consumeMoney + "银两和" + consumeGold + "元宝购买";
        }
    }

    /// <summary>
    /// Linear search by GameObject name: the first match wins, and null is returned when nothing
    /// matches.
    /// </summary>
    public GameObject GetMyInfo(string id)
    {
        for (int i = 0; i < m_wuping.Count; i++)
        {
            if (id == m_wuping[i].name)
            {
                return m_wuping[i];
            }
        }
        return null;
    }


    public void ShowFinishPanel()
    {
        // Activating the finish panel and then calling its OnActivePanel restarts its five-second
        // countdown.
        finishPanel.gameObject.SetActive(true);
        finishPanel.OnActivePanel();
    }


    public void SetZhongZiInfo()
    {
        // Garden level n unlocks seed entries 2 through n+1; for example, level 3 clears the lock
        // on entries 2, 3 and 4. Entries 0 and 1 are never touched here, and locks removed here
        // are not restored.
        if (UIHG_YuHuaYuan.Instance.mInfo.level >= 1)
        {
            m_wuping[2].transform.Find("lock").gameObject.SetActive(false);
            m_wuping[2].transform.Find("lbl_jiesuo").gameObject.SetActive(false);
        }
        if (UIHG_YuHuaYuan.Instance.mInfo.level >= 2)
        {
            m_wuping[3].transform.Find("lock").gameObject.SetActive(false);
            m_wuping[3].transform.Find("lbl_jiesuo").gameObject.SetActive(false);
        }
        if (UIHG_YuHuaYuan.Instance.mInfo.level >= 3)
        {
            m_wuping[4].transform.Find("lock").gameObject.SetActive(false);
            m_wuping[4].transform.Find("lbl_jiesuo").gameObject.SetActive(false);
        }
        if (UIHG_YuHuaYuan.Instance.mInfo.level >= 4)
        {
            m_wuping[5].transform.Find("lock").gameObject.SetActive(false);
            m_wuping[5].transform.Find("lbl_jiesuo").gameObject.SetActive(false);
        }
        if (UIHG_YuHuaYuan.Instance.mInfo.level >= 5)
        {
            m_wuping[6].transform.Find("lock").gameObject.SetActive(false);
            m_wuping[6].transform.Find("lbl_jiesuo").gameObject.SetActive(false);
        }

        // Only the zz markers are hidden; each slot's name keeps its previous id until a new seed
        // overwrites it.
        kucun1.transform.Find("zz").gameObject.SetActive(false);
        kucun2.transform.Find("zz").gameObject.SetActive(false);
        if (isKj)
        {
            kucun3.transform.Find("zz").gameObject.SetActive(false);
        }
    }


    public void ChooseZhongZi(GameObject btn)
    {
        // Buttons named 1 and 2 skip the lock check; every other seed must have its lock child
        // hidden.
        if (btn.name.Equals("1") || btn.name.Equals("2"))
        { }
        else
        {
            if (btn.transform.Find("lock").gameObject.activeSelf)
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("该种子未解锁");
                return;
            }
        }

        // The first empty slot, in order 1, 2, 3, takes the seed by copying the button's name as
        // the id and its sprite; slot 3 counts only when isKj. Choosing the same seed twice fills
        // two slots.
        if (!kucun1.transform.Find("zz").gameObject.activeSelf || !kucun2.transform.Find("zz").gameObject.activeSelf || (isKj && !kucun3.transform.Find("zz").gameObject.activeSelf))
        {
            if (!kucun1.transform.Find("zz").gameObject.activeSelf)
            {
                kucun1.name = btn.name;
                kucun1.transform.Find("zz").GetComponent<UISprite>().spriteName = btn.GetComponent<UISprite>().spriteName;
                kucun1.transform.Find("zz").gameObject.SetActive(true);
            }
            else if (!kucun2.transform.Find("zz").gameObject.activeSelf)
            {
                kucun2.name = btn.name;
                kucun2.transform.Find("zz").GetComponent<UISprite>().spriteName = btn.GetComponent<UISprite>().spriteName;
                kucun2.transform.Find("zz").gameObject.SetActive(true);
            }
            else if (isKj && !kucun3.transform.Find("zz").gameObject.activeSelf)
            {
                kucun3.name = btn.name;
                kucun3.transform.Find("zz").GetComponent<UISprite>().spriteName = btn.GetComponent<UISprite>().spriteName;
                kucun3.transform.Find("zz").gameObject.SetActive(true);
            }
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("库存已满，请先丢弃，在做选择");
        }
    }

    public void DiscardZhongZi(GameObject btn)
    {
        // Emptying a slot only hides zz and leaves the old id in the slot's name.
        if (btn.transform.Find("zz").gameObject.activeSelf)
        {
            btn.transform.Find("zz").gameObject.SetActive(false);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("该库存为空");
        }
    }


    public void AskBuy()
    {
        if (isKj)
        {
            // Without the third slot, 0 is sent as the third id, so three '|'-separated values are
            // always sent, e.g. 2|7|0.
            zzInfo = kucun1.name + "|" + kucun2.name + "|" + kucun3.name;
        }
        else
        {
            zzInfo = kucun1.name + "|" + kucun2.name + "|" + 0;
        }

        // consumeMoney and consumeGold are whatever the last ShowBox call computed.
        ToServer.GetInstance().AskConfirmZzInfo(zzInfo, consumeMoney, consumeGold);
    }

    public void ClosePanel(GameObject btn)
    {
        UIManager.Instance.ClosePanel(btn);
    }
}
