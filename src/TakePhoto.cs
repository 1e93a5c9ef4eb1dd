/*
 * Draws an immediate-mode GUI for picking a photo on Android and showing it. Two buttons call the
 * current activity's Java method TakePhoto with a mode string and a file name, and a back button
 * closes the object and reports the name to UIManager. messgae starts LoadTexture, which reads the
 * named png from persistent storage into texture. Once texture is set, OnGUI draws it and sets
 * UIManager.isPhoto.
 */
using UnityEngine;
using System.Collections;

public class TakePhoto : MonoBehaviour {

    public GUISkin skin;

    [HideInInspector]
    public Texture texture = null;
    [HideInInspector]
    public string icon = null;
	

	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        GUI.skin = skin;
        // Reset on every GUI pass, so both buttons and the back button always use the name "test".
        icon = "test";
        // Needs an AudioListener on this object; it is switched off on every GUI pass.
        gameObject.GetComponent<AudioListener>().enabled = false;

        if (GUI.Button(new Rect(150,50,100,50), "打开手机相册"))
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // The first element picks the mode on the Java side ("takeSave" here, "takePhoto" for
            // the camera button); the second is the file name.
            string[] str = new string[]{
                "takeSave",
                icon.ToString()
            };
            jo.Call("TakePhoto", str);
        }
        if (GUI.Button(new Rect(150, 200, 100, 50), "打开手机摄像机"))
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            string[] str = new string[]{
                "takePhoto",
                icon.ToString()
            };
            jo.Call("TakePhoto", str);
        }
        if (GUI.Button(new Rect(0, 0, 100, 50), "返回"))
        {
            // Destroy takes effect at the end of the frame, so the UIManager call below still
            // runs.
            Destroy(gameObject);
            FindObjectOfType<UIManager>().messgae(icon);
        }
        if (texture != null)
        {
            FindObjectOfType<UIManager>().isPhoto = true;
            GUI.DrawTexture(new Rect(100,300,300,300), texture);
        }
    }

    void messgae(string str)
    {
        Debug.Log("huangdi    ddd     "+str);
        StartCoroutine(LoadTexture(str));
    }

     IEnumerator LoadTexture(string name)
    {
        string path = "file://" + Application.persistentDataPath + "/" + name + ".png"; // Only for Android
        WWW www = new WWW(path);
        do
        {
        } while (!www.isDone);
        yield return www;
        texture = www.texture;
    }
}
