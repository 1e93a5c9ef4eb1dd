/*
 * Lays out one office rank card: the rank image, condition and reward, and portraits of the
 * ministers holding that office in rows of three. It resizes the "bg" child to fit. Copies of
 * m_template made by earlier calls are kept in m_objs and reused, and new copies are cloned only
 * when there are more ministers than copies. The minister id list passed in is cleared at the end.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class UiSlotGuanWei : MonoBehaviour
{
    public UISprite m_guanwei;             //显示官位
    public UILabel m_condition;           //显示需求
    public UILabel m_reward_1;            //显示收益1
    public GameObject m_template;
    [HideInInspector]
    public List<GameObject> m_objs;
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void SetInfo(int Id, ArrayList m_headData)
    {
        m_template.gameObject.SetActive(false);
        Status tmpStatus = GameData.GetInstance().GetDaChenStatus(Id);
        if (tmpStatus != null)
        {
            // Office status ids are offset by 27 for the image, so status 28 shows "guanwei_1".
            m_guanwei.spriteName = "guanwei_" + (tmpStatus.statusId - 27);
            m_condition.text = tmpStatus.condition.ToString();
            m_reward_1.text = "+" + tmpStatus.reward1.ToString();
        }
        else
        {
            Debug.Log("找不到妃子的地位");
        }

        // The cell size is fixed here rather than taken from the template.
        int height = 150;
        int width = 85;
        float deltX = m_template.transform.localPosition.x;
        float deltY = m_template.transform.localPosition.y;
        float deltZ = m_template.transform.localPosition.z;

        // With no ministers only the background shrinks to 100; copies from earlier calls are left
        // as they were.
        if (m_headData.Count == 0)
            gameObject.transform.Find("bg").GetComponent<UISprite>().height = 100;
        else
        {
            // Rows are the count divided by 3, rounded up. For example, 4 ministers give 2 rows
            // and a height of 100 + 300 + 20 = 420, so the first row starts at 210 less the rank
            // image height.
            int a = m_headData.Count % 3;
            int row = m_headData.Count / 3;
            if (a != 0) row++;
            int newHeight = 100 + row * height + (row - 1) * 20;


            deltY = newHeight / 2 - m_guanwei.height;


            if (m_objs.Count <= m_headData.Count)
            {
                for (int i = 0; i < m_objs.Count; i++)
                {
                    // Entries are unboxed with (int), so the list must hold boxed ints. Copies are
                    // named by 1-based position, not by minister id.
                    DaChen dcInfo = GameData.GetInstance().GetDaChenInfo(false, (int)m_headData[i]);
                    m_objs[i].name = (i+1).ToString();
                    m_objs[i].GetComponent<UISprite>().spriteName = "" + dcInfo.headId;
                    m_objs[i].transform.Find("txt_name").GetComponent<UILabel>().text = "" + dcInfo.name;
                    m_objs[i].gameObject.SetActive(true);
                }
                for (int i = m_objs.Count; i < m_headData.Count; i++)
                {
                    // Cloned without a position; its place comes from the localPosition set below.
                    // Only new clones are placed, so reused copies keep their earlier positions.
                    GameObject obj = Instantiate(m_template) as GameObject;
                    obj.transform.parent = m_template.transform.parent;
                    obj.transform.localScale = m_template.transform.localScale;
                    DaChen dcInfo = GameData.GetInstance().GetDaChenInfo(false, (int)m_headData[i]);
                    obj.GetComponent<UISprite>().spriteName = "" + dcInfo.headId;
                    obj.transform.Find("txt_name").GetComponent<UILabel>().text = "" + dcInfo.name;

                    obj.name = (i+1).ToString();
                    // Column i % 3 steps width + 30 right and row i / 3 steps height + 20 down.
                    // For example, i = 4 lands one column right and one row below the origin.
                    int deltN = i % 3;
                    int deltM = i / 3;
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
                            pos.x = deltX + deltN * (width+30);
                        }
                        else
                        {
                            pos.x = deltX;
                        }
                        if (deltM > 0)
                        {
                            pos.y = deltY - deltM * (height + 20);
                        }
                        else
                        {
                            pos.y = deltY;
                        }
                        pos.z = deltZ;
                    }
                    obj.gameObject.transform.localPosition = pos;  //设置位置

                    obj.gameObject.SetActive(true);
                    m_objs.Add(obj);
                }
            }
            else
            {
                for (int i = 0; i < m_headData.Count; i++)
                {
                    DaChen dcInfo = GameData.GetInstance().GetDaChenInfo(false, (int)m_headData[i]);
                    m_objs[i].name = (i+1).ToString();
                    m_objs[i].GetComponent<UISprite>().spriteName = "" + dcInfo.headId;
                    m_objs[i].transform.Find("txt_name").GetComponent<UILabel>().text = "" + dcInfo.name;
                    m_objs[i].gameObject.SetActive(true);
                }
                // Copies past the minister count are hidden, not destroyed.
                for (int i = m_headData.Count; i < m_objs.Count; i++)
                {
                    m_objs[i].gameObject.SetActive(false);
                }
            }
            gameObject.transform.Find("bg").GetComponent<UISprite>().height = newHeight;
        }
        // Empties the caller's list.
        m_headData.Clear();
    }
}
