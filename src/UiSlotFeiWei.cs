/************************************************************************/
/* 用于展示封位弹框中的卡牌                                             */
/************************************************************************/
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Lays out one rank card: the rank image, its condition and two rewards, and portraits of the
/// consorts holding that rank. Ranks 1 and 2 use fixed seats built from m_template_1 and
/// m_template_2. Every other rank lays out copies of m_template_3 in rows of four and resizes the
/// "bg" child to fit.
/// </summary>
public class UiSlotFeiWei : MonoBehaviour {
    public UISprite m_feiwei;             //显示妃位
    public UILabel m_condition;           //显示需求
    public UILabel m_reward_1;            //显示收益1
    public UILabel m_reward_2;            //显示收益2
    public UISprite m_template_1;
    public UISprite m_template_2;
    public UISprite m_template_3;   
    /// <summary>
    /// Holds the copies of m_template_3 made by earlier SetInfo calls for reuse on later calls. The
    /// list only grows; surplus copies are hidden, not removed.
    /// </summary>
    [HideInInspector]
    public List<UISprite> m_objs;
    void Start()
    {
    }
    void Update()
    {

    }
    /// <summary>
    /// m_headData holds consort head ids, each read through ToString and int.Parse, and it is
    /// cleared at the end. All three templates are hidden first, and only the ones this rank uses
    /// are shown again.
    /// </summary>
    public void SetInfo(int feiweiId,ArrayList m_headData)
    {
        m_template_1.gameObject.SetActive(false);
        m_template_2.gameObject.SetActive(false);
        m_template_3.gameObject.SetActive(false);
        //显示妃子图片，需求，收益
        Status tmpStatus = GameData.GetInstance().GetFeiZiStatus(feiweiId);
        // A missing rank only logs a message. The portraits are still laid out, and the rank
        // labels keep their previous text.
        if (tmpStatus != null)
        {
            m_feiwei.spriteName = "feiwei_" + tmpStatus.statusId;
            m_condition.text = tmpStatus.condition.ToString();
            m_reward_1.text = "+" + tmpStatus.reward1.ToString();
            m_reward_2.text = "+" + tmpStatus.reward2.ToString();
        }
        else
        {
            Debug.Log("找不到妃子的地位");
        }
        if (feiweiId == 1)
        {//如果是贵嫔，那么只有一个妃子显示
            if (m_headData.Count == 1)
            {
                // Each portrait looks up the consort by tag and passes the head id and the first
                // comma-separated field of headState to GetFeiZiHeadName. It then copies the atlas
                // and sprite name from UIManager.Instance.m_uiSprite. The same steps repeat for
                // every seat below.
                FeiZi tmp = GameMain.GetInstance().Me.GetMyFeiZiForTag(int.Parse(m_headData[0].ToString()));
                string[] tmpArry = tmp.headState.Split(',');
                string str = UIManager.Instance.GetFeiZiHeadName("" + m_headData[0], int.Parse(tmpArry[0]));
                m_template_1.atlas = UIManager.Instance.m_uiSprite.atlas;
                m_template_1.spriteName = UIManager.Instance.m_uiSprite.spriteName;
                // Named by head id, as the third rank's portraits are: tapping a seat opens the rank
                // card of the consort its name gives (ShowFeiWeiDetailPanel).
                m_template_1.gameObject.name = "" + m_headData[0];
            }
            else
            {
                // With zero or several entries, the single seat shows sprite "0".
                m_template_1.spriteName = "0";
            }
            m_template_1.gameObject.SetActive(true);
        }
        else if (feiweiId == 2)
        {
            // Rank 2 has two seats: the template and a clone made on each call. The clone sits
            // width + 20 to the right of the template, at the same height and depth.
            m_template_2.gameObject.name = "huang_gui_fei_1";
            UISprite tmp = Instantiate(m_template_2, m_template_2.transform.position, m_template_2.transform.rotation) as UISprite;
            tmp.gameObject.name = "huang_gui_fei_2";
            tmp.transform.parent = m_template_2.transform.parent;   //设置父节点
            tmp.transform.localScale = m_template_2.transform.localScale; //设置缩放
            Vector3 p;
            p = new Vector3();
            p.x = m_template_2.transform.localPosition.x + m_template_2.width + 20;
            p.y = m_template_2.transform.localPosition.y;
            p.z = m_template_2.transform.localPosition.z;
            tmp.gameObject.transform.localPosition = p;   //设置位置
            // Seats left empty show sprite "0" and keep the names "huang_gui_fei_1" or
            // "huang_gui_fei_2". With no entries or more than two, both seats are empty.
            if (m_headData.Count == 1)
            {
                FeiZi tmp1 = GameMain.GetInstance().Me.GetMyFeiZiForTag(int.Parse(m_headData[0].ToString()));
                string[] tmp1Arry = tmp1.headState.Split(',');
                string str1 = UIManager.Instance.GetFeiZiHeadName("" + m_headData[0], int.Parse(tmp1Arry[0]));
                m_template_2.atlas = UIManager.Instance.m_uiSprite.atlas;
                m_template_2.spriteName = UIManager.Instance.m_uiSprite.spriteName;
                m_template_2.gameObject.name = "" + m_headData[0];
                tmp.spriteName = "0";
            }
            else if (m_headData.Count == 2)
            {
                FeiZi tmp1 = GameMain.GetInstance().Me.GetMyFeiZiForTag(int.Parse(m_headData[0].ToString()));
                string[] tmp1Arry = tmp1.headState.Split(',');
                string str1 = UIManager.Instance.GetFeiZiHeadName("" + m_headData[0], int.Parse(tmp1Arry[0]));
                m_template_2.atlas = UIManager.Instance.m_uiSprite.atlas;
                m_template_2.spriteName = UIManager.Instance.m_uiSprite.spriteName;
                m_template_2.gameObject.name = "" + m_headData[0];
                FeiZi tmp2 = GameMain.GetInstance().Me.GetMyFeiZiForTag(int.Parse(m_headData[1].ToString()));
                string[] tmp2Arry = tmp2.headState.Split(',');
                string str2= UIManager.Instance.GetFeiZiHeadName("" + m_headData[1], int.Parse(tmp2Arry[0]));
                tmp.atlas = UIManager.Instance.m_uiSprite.atlas;
                tmp.spriteName = UIManager.Instance.m_uiSprite.spriteName;
                tmp.gameObject.name = "" + m_headData[1];
            }
            else
            {
                m_template_2.spriteName = "0";
                tmp.spriteName = "0";
            }
            m_template_2.gameObject.SetActive(true);
            tmp.gameObject.SetActive(true);
        }
        else
        {
            
            // The cell size and origin come from m_template_3. deltY is overwritten below once the
            // heads are counted.
            int height = m_template_3.height;
            int width = m_template_3.width;
            float deltX = m_template_3.transform.localPosition.x;
            float deltY = m_template_3.transform.localPosition.y-80;
            float deltZ = m_template_3.transform.localPosition.z;
          
            // With no heads only the background shrinks to 140; copies from earlier calls are left
            // as they were.
            if (m_headData.Count == 0)
                gameObject.transform.Find("bg").GetComponent<UISprite>().height= 140;
            else
            {
                // Rows are the head count divided by 4, rounded up. For example, 6 heads give 2
                // rows, so with a 100-high template the background becomes 140 + 200 + 20 = 360.
                int a = m_headData.Count % 4;
                int row= m_headData.Count / 4;
                if (a != 0) row++;
                int newHeight = 140 + row * height + (row - 1)*20;

              
                // The first row starts at half the new height, less the rank image height and 80,
                // using integer division. For example, 360 and an 80-high image give 180 − 80 − 80
                // = 20.
                deltY = newHeight / 2 - m_feiwei.height - 80;


                // Existing copies are refreshed first. If there are more heads than copies, the
                // rest are cloned below; otherwise surplus copies are hidden. Only new clones are
                // positioned, so a reused copy keeps the place it got when it was made.
                if (m_objs.Count <= m_headData.Count)
                {
                    for (int i = 0; i < m_objs.Count; i++)
                    {
                        FeiZi tmp = GameMain.GetInstance().Me.GetMyFeiZiForTag(int.Parse(m_headData[i].ToString()));
                        string[] tmpArry = tmp.headState.Split(',');
                        string str = UIManager.Instance.GetFeiZiHeadName("" + m_headData[i], int.Parse(tmpArry[0]));
                        m_objs[i].atlas = UIManager.Instance.m_uiSprite.atlas;
                        m_objs[i].spriteName = UIManager.Instance.m_uiSprite.spriteName;
                        m_objs[i].gameObject.name = m_headData[i].ToString();
                        FeiZi qinmidu = GameMain.GetInstance().Me.GetMyFeiZiForHead("" + m_headData[i]);
                        // The progress bar divides liyizhi by the condition of status feiwei − 1,
                        // or of status 9 when feiwei is 0. For example, feiwei 4 uses status 3,
                        // and liyizhi 50 against a condition of 200 fills a quarter. This consort
                        // is found by head id, not by tag.
                        int feiweiid = 9;
                        if (qinmidu.feiwei != 0)
                        {
                            feiweiid = qinmidu.feiwei-1;
                        }
                        Status feiweiInfo = GameData.GetInstance().GetFeiZiStatus(feiweiid);
                        m_objs[i].gameObject.transform.Find("jindu").GetComponent<UISlider>().value = ((float)qinmidu.liyizhi / (float)feiweiInfo.condition);
                        m_objs[i].gameObject.SetActive(true);
                    }

                    for (int i = m_objs.Count; i < m_headData.Count; i++)
                    {
                        UISprite obj = Instantiate(m_template_3, m_template_3.transform.position, m_template_3.transform.rotation) as UISprite;
                        obj.transform.parent = m_template_3.transform.parent;   //设置父节点
                        obj.transform.localScale = m_template_3.transform.localScale; //设置缩放
                        obj.gameObject.name = m_headData[i].ToString();
                        FeiZi tmp = GameMain.GetInstance().Me.GetMyFeiZiForTag(int.Parse(m_headData[i].ToString()));
                        string[] tmpArry = tmp.headState.Split(',');
                        string str = UIManager.Instance.GetFeiZiHeadName("" + m_headData[i], int.Parse(tmpArry[0]));
                        obj.atlas = UIManager.Instance.m_uiSprite.atlas;
                        obj.spriteName = UIManager.Instance.m_uiSprite.spriteName;
                        FeiZi qinmidu = GameMain.GetInstance().Me.GetMyFeiZiForHead("" + m_headData[i]);
                        int feiweiid = 9;
                        if (qinmidu.feiwei != 0)
                        {
                            feiweiid = qinmidu.feiwei-1;
                        }
                        Status feiweiInfo = GameData.GetInstance().GetFeiZiStatus(feiweiid);
                        obj.gameObject.transform.Find("jindu").GetComponent<UISlider>().value = ((float)qinmidu.liyizhi / (float)feiweiInfo.condition);

                        // Clone i goes to column i % 4 and row i / 4, stepping width + 10 right
                        // and height + 20 down. For example, i = 5 lands one column right and one
                        // row below the origin. Every branch reduces to this, since a zero column
                        // or row adds nothing.
                        int deltN = i % 4;
                        int deltM = i / 4;
                        Vector3 pos;
                        pos = new Vector3();
                        if (deltN == 0 && deltM == 0)
                        {
                            pos.x = deltX;
                            pos.y = deltY;
                            pos.z = deltZ;
                        }
                        else if (deltN > 0 || deltM > 0)
                        {
                            if (deltN > 0)
                            {
                                pos.x = deltX + deltN * (width + 10);
                            }
                            else
                            {
                                pos.x = deltX;
                            }
                            if (deltM > 0)
                            {
                                pos.y = deltY - deltM * (height+20);
                            }
                            else
                            {
                                pos.y = deltY;
                            }
                            pos.z = deltZ;
                        }
                        obj.gameObject.transform.localPosition = pos;  //设置位置

                        obj.gameObject.SetActive(true);
                        // Kept so the next call reuses it instead of cloning again.
                        m_objs.Add(obj);
                    }
                }
                else
                {
                    for (int i = 0; i < m_headData.Count; i++)
                    {
                        FeiZi tmp = GameMain.GetInstance().Me.GetMyFeiZiForTag(int.Parse(m_headData[i].ToString()));
                        string[] tmpArry = tmp.headState.Split(',');
                        string str = UIManager.Instance.GetFeiZiHeadName("" + m_headData[i], int.Parse(tmpArry[0]));
                        m_objs[i].atlas = UIManager.Instance.m_uiSprite.atlas;
                        m_objs[i].spriteName = UIManager.Instance.m_uiSprite.spriteName;
                        m_objs[i].gameObject.name = m_headData[i].ToString();
                        FeiZi qinmidu = GameMain.GetInstance().Me.GetMyFeiZiForHead("" + m_headData[i]);

                        int feiweiid = 9;
                        if (qinmidu.feiwei != 0)
                        {
                            feiweiid = qinmidu.feiwei-1;
                        }
                        Status feiweiInfo = GameData.GetInstance().GetFeiZiStatus(feiweiid);
                        m_objs[i].gameObject.transform.Find("jindu").GetComponent<UISlider>().value = ((float)qinmidu.liyizhi / (float)feiweiInfo.condition);
                        m_objs[i].gameObject.SetActive(true);
                    }
                    // Copies past the head count are hidden, not destroyed.
                    for (int i = m_headData.Count; i < m_objs.Count; i++)
                    {
                        m_objs[i].gameObject.SetActive(false);
                    }
                }
                gameObject.transform.Find("bg").GetComponent<UISprite>().height = newHeight;
            }
        }
        // Empties the list the caller passed in.
        m_headData.Clear();
    }
}
