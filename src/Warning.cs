/*
 * On start, calls the current Android activity's Init method, sets the beginDialog preference to
 * 1, and after Delay seconds loads build scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Warning : MonoBehaviour {

    public float Delay;
    AndroidJavaClass _jc;
    AndroidJavaObject _jo;
    private void Start()
    {
        // Invoke finds StartGame by its name string, so renaming that method silently stops the
        // delayed load.
        this.Invoke("StartGame", this.Delay);

        _jc =new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        _jo = _jc.GetStatic<AndroidJavaObject>("currentActivity");
        _jo.Call("Init");

        PlayerPrefs.SetInt("beginDialog", 1);
        Debug.Log("1beginDialog:"+PlayerPrefs.GetInt("beginDialog"));

        
    }

    // Update is called once per frame
    void Update () {
	
	}

    private void StartGame()
    {
        Application.LoadLevel(1);
    }



}
