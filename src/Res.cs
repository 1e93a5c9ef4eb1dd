using UnityEngine;

/// <summary>
/// Instance is set in Start, so it is null during other objects' Awake.
/// </summary>
public class Res : MonoBehaviour
{
    public Texture[] m_TempZouzhangHeadIcon;
    public string[] m_AtlasIconName;

    public static Res Instance;


    void Start()
    {
        Instance = this;

    }
    // Update is called once per frame
    void Update()
    {

    }
}
