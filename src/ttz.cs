/*
 * Loads the game's data tables from a zip archive, either downloading it first or reusing a copy
 * already saved, and passes each recognised text entry to the GameData singleton. LoadData is the
 * entry point: with isUpdate it starts a coroutine that downloads the archive, saves it under
 * persistentDataPath with the version in its name, and then unpacks it. Without isUpdate it
 * unpacks the saved archive for that version straight away. UnZipFile decodes every entry as UTF-8
 * and dispatches it by exact name to one GameData reader. Awake stores the component in the static
 * Instance.
 */
using UnityEngine;
using System.Collections;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine.UI;

public class ttz : MonoBehaviour
{
    // Use this for initialization
    public static ttz Instance;
    /// <summary>
    /// Keeps the version given to LoadData so the coroutine, which resumes frames later, builds the
    /// same file name.
    /// </summary>
    private int M_versionID = 0;
    static Dictionary<string, int> entryIndex = new Dictionary<string, int>();
    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
    }

    /// <summary>
    /// When isUpdate is false, the archive for versionID must already be on disk; if it is not,
    /// UnZipFile just prints a message and loads nothing.
    /// </summary>
    public void LoadData(bool isUpdate, int versionID)
    {
        M_versionID = versionID;
        if(isUpdate)
        {
            StartCoroutine(load());
            return;
        }
        // For versionID 3 the path is persistentDataPath followed by "/Resources_3.zip".
        UnZipFile(Application.persistentDataPath + "/Resources_" + versionID + ".zip");
    }
    IEnumerator load()
    {
        WWW www = new WWW("http://resources.example:8080/HuangDi/Resources.zip");
        yield return www;
        // The download is saved only if it reported no error and returned some bytes; otherwise
        // any file already stored under this version's name is left as it was.
        if (string.IsNullOrEmpty(www.error) && www.bytes != null && www.bytes.Length > 0)
            writeFile(www.bytes, Application.persistentDataPath + "/Resources_" + M_versionID + ".zip");
        // Unpacking runs whether or not the download or the write succeeded, so a failed download
        // still loads a previously saved archive of the same version.
        UnZipFile(Application.persistentDataPath + "/Resources_" + M_versionID + ".zip");
    }

    /// <summary>
    /// FileMode.Create replaces any existing file. Any exception is caught and returns false, and
    /// finally closes the stream on both paths.
    /// </summary>
    private bool writeFile(byte[] pReadByte, string fileName)
    {
        FileStream pFileStream = null;

        try
        {
            pFileStream = new FileStream(fileName, FileMode.Create);
            pFileStream.Write(pReadByte, 0, pReadByte.Length);
        }
        catch
        {
            return false;
        }
        finally
        {
            if (pFileStream != null)
                pFileStream.Close();
        }
        return true;
    }

    // Update is called once per frame
    void Update()
    {
    }


    private static void UnZipFile(string zipFilePath)
    {
        // A missing archive is not treated as an error: a message is printed and no table is
        // loaded.
        if (!File.Exists(zipFilePath))
        {
            print("Cannot find file " + zipFilePath);
            return;
        }

        // Disposing the ZipInputStream at the end of the using block also closes the file stream
        // it wraps.
        using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
        {

            ZipEntry theEntry;
            // After GetNextEntry, Read returns only that entry's decompressed bytes and returns 0
            // at its end, so one pass of the inner loop gathers exactly one entry.
            while ((theEntry = s.GetNextEntry()) != null)
            {
                // Each read copies at most 14336 bytes (2048 × 7), so a larger entry is collected
                // into the MemoryStream over several reads.
                int size = 2048 * 7;
                byte[] data = new byte[2048 * 7];
                MemoryStream content = new MemoryStream();
                while (true)
                {
                    size = s.Read(data, 0, data.Length);
                    if (size <= 0)
                        break;
                    content.Write(data, 0, size);
                }
                // The whole entry is decoded at once, so each reader receives the complete file
                // text as a single string.
                string result = Encoding.UTF8.GetString(content.ToArray());
                // Names are compared exactly, case and any folder prefix stored in the archive
                // included, so an entry such as "Data/ItemData.txt" or a name with no case below
                // is read and then ignored.
                switch (theEntry.Name)
                {
                    case "YunShiData.txt":
                        GameData.GetInstance().ReadYunShiData(result);
                        break;
                    case "item_nagong.txt":
                        GameData.GetInstance().ReadNaGongData(result);
                        break;
                    case "shenjiData.txt":
                        GameData.GetInstance().ReadShenjiData(result);
                        break;
                    case "GuoKuData.txt":
                        GameData.GetInstance().ReadGuoKuData(result);
                        break;
                    case "newSkillData.txt":
                        GameData.GetInstance().ReadNewSkillData(result);
                        break;
                    case "FeiZiAbilityData.txt":
                        GameData.GetInstance().ReadFeiZiAbilityData(result);
                        break;
                    case "ZiZhiData.txt":
                        GameData.GetInstance().ReadZiZhiData(result);
                        break;
                    case "DaChenData.txt":
                        GameData.GetInstance().ReadDaChenData(result);
                        break;
                    case "DiWeiData.txt":
                        GameData.GetInstance().ReadStatusData(result);
                        break;
                    case "WenMingData.txt":
                        GameData.GetInstance().ReadCultureData(result);
                        break;
                    case "WenMingLevelData.txt":
                        GameData.GetInstance().ReadCultureLevelData(result);
                        break;
                    case "ZhenBaoData.txt":
                        GameData.GetInstance().ReadZhenbaoData(result);
                        break;
                    case "ItemData.txt":
                        GameData.GetInstance().ReadItemData(result);
                        break;
                    case "ShenXianData.txt":
                        GameData.GetInstance().ReadShenXianData(result);
                        break;
                    case "ShenXianLevelData.txt":
                        GameData.GetInstance().ReadShenXianLevelData(result);
                        break;
                    case "FeiZiTask.txt":
                        GameData.GetInstance().ReadFeiZiTaskData(result);
                        break;
                    case "chongzhi.txt":
                        GameData.GetInstance().ReadRechargeData(result);
                        break;
                    case "VIP.txt":
                        GameData.GetInstance().ReadTeQuanData(result);
                        break;
                    case "zhengzhanLevelData.txt":
                        GameData.GetInstance().ReadZhengZhanLevelData(result);
                        break;
                    case "taofaData.txt":
                        GameData.GetInstance().ReadTaFaData(result);
                        break;
                    case "jianzhuLevelData.txt":
                        GameData.GetInstance().ReadJianZhuData(result);
                        break;
                    case "gongnv.txt":
                        GameData.GetInstance().ReadMaidData(result);
                        break;
                    case "renwu.txt":
                        GameData.GetInstance().ReadTaskData(result);
                        break;
                    case "Qianwen.txt":
                        GameData.GetInstance().ReadQianWenData(result);
                        break;
                    case "shangcheng.txt":
                        GameData.GetInstance().ReadGoodsData(result);
                        break;
                    case "qdAward.txt":
                        GameData.GetInstance().ReadQdAwardData(result);
                        break;
                    case "ChenJiuData.txt":
                        GameData.GetInstance().ReadAchievementData(result);
                        break;
                    case "hecheng.txt":
                        GameData.GetInstance().ReadSysthesisData(result);
                        break;
                    case "lmfb.txt":
                        GameData.GetInstance().ReadLmfbData(result);
                        break;
                    case "linshishuxing.txt":
                        GameData.GetInstance().ReadLinSSXData(result);
                        break;
                    case "huodonglibao.txt":
                        GameData.GetInstance().ReadLiBaoData(result);
                        break;

                }
            }
        }
    }
}
