/*
 * Runs a loading screen: one second after start it begins loading scene "G" in the background with
 * activation held back, then each frame moves a shown percentage toward the real progress, and
 * lets the scene activate once the shown value reaches 100.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{
    private int showTime = 0;

    public UILabel lab;
    public UISlider jindu;
    private AsyncOperation async = null;


    /// <summary>
    /// _nowprocess follows real progress by at most 1 per frame; _tempprocess is its value before
    /// this frame's step; _temp2process is the shown number.
    /// </summary>
    private uint _nowprocess = 0;
    private uint _tempprocess = 0;
    private uint _temp2process = 0;
    /// <summary>
    /// Times the one-second start delay, then how long the real value has stalled.
    /// </summary>
    private float cont = 0f;

    private int MaxShowTime = 250;

    void Awake()
    {
    }

    //游戏开始！~
    void Start()
    {
        lab.text = "游戏加载中\n" + _nowprocess + "% \n恭迎皇上";
        jindu.value = _nowprocess / 100f;
    }

    IEnumerator loadScene()
    {
        //异步加载G场景
        async = Application.LoadLevelAsync("G");
        //禁止加载完成就进入G场景,需要等待
        async.allowSceneActivation = false;
        yield return new WaitForEndOfFrame();
    }

    void Update()
    {
        if (async == null)
        {
            cont += Time.deltaTime;
            if (cont >= 1.0f)
            {
                cont = 0f;
                StartCoroutine(loadScene());
            }
            return;
        }

        uint TempPro;
        // With activation held back, Unity's progress stops at 0.9, so that is treated as 100;
        // below it, 0.45 becomes 45.
        if (async.progress < 0.9f)
        {
            TempPro = (uint)(async.progress * 100);
        }
        else
        {
            TempPro = 100;
        }

        _tempprocess = _nowprocess;
        if (_nowprocess < TempPro)
        {
            _nowprocess++;
        }

        // When the real value did not move, the shown value still rises by 1 each full second, so
        // the bar keeps creeping during a stall.
        if (_tempprocess == _nowprocess)
        {
            cont += Time.deltaTime;
            if (cont > 1f)
            {
                cont = 0f;
                _temp2process++;
                if (_temp2process > 100)
                {
                    _temp2process = 100;
                }
            }
            lab.text = "游戏加载中\n" + _temp2process + "% \n恭迎皇上";
            jindu.value = _temp2process / 100f;
        }
        else
        {
            cont = 0f;
            if (_temp2process > _nowprocess)
            {
                _temp2process++;
                if (_temp2process > 100)
                {
                    _temp2process = 100;
                }
            }
            else if (_temp2process < _nowprocess)
            {
                _temp2process++;
            }
            else
            {
                _temp2process = _nowprocess;
            }
            lab.text = "游戏加载中\n" + _temp2process + "% \n恭迎皇上";
            jindu.value = _temp2process / 100f;
        }

        // Activation can come from this creep even before the real value reaches 100.
        if (_temp2process == 100)
        {
            async.allowSceneActivation = true;
        }
    }
}
