/*
 * Links a scene object to Android Java code through Unity's current activity. On start it sends
 * the object's name to the activity's InitDialog, then hides itself depending on its name and
 * PlayerPrefs flags. Pay and Triger pass the object's name to Java, and Triger also stores an
 * amount that DealCurrency later adds to the PlayerPrefs "Currency" balance.
 */
using System;
using UnityEngine;

public class SDK : MonoBehaviour {
    AndroidJavaClass _jc;
    AndroidJavaObject _jo;
    int Currency;
    public GameObject End;
    public bool DialogActive=true;


    void Start() {

        _jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        //Get the current Activity of Android Application  
        _jo = _jc.GetStatic<AndroidJavaObject>("currentActivity");
        //Pass the name of the Game Object in Scene to Java code  
        _jo.Call("InitDialog", gameObject.name);
        if (transform.name.Equals("End")) {
            gameObject.SetActive(false);
        }
        if (transform.name.Equals("BUYCOINS")) {
            gameObject.SetActive(false);
        }

        if (transform.name.Equals("begin")) {
            Debug.Log("2beginDialog:" + PlayerPrefs.GetInt("beginDialog"));
            // The begin object stays visible only if beginDialog is 1, and the flag is reset to 0
            // on every start.
            if (PlayerPrefs.GetInt("beginDialog") != 1) {
                Debug.Log("Invisable");
                gameObject.SetActive(false);
            }
            PlayerPrefs.SetInt("beginDialog", 0);
        }
    }
    void Update() {

    }



    /// <summary>
    /// 如果是第一次开启对话框没有，串行则隐藏，禁用
    /// </summary>
    public void First() {

        PlayerPrefs.SetInt("First", 0);
        gameObject.SetActive(false);
    }
    //发货
    public void DealCurrency() {
        // A stored amount of 500000 clears First, hides the object and adds only 50000. Any other
        // amount, such as 50000, is added unchanged.
        if (Currency == 500000) {
            First();
            PlayerPrefs.SetInt("Currency", PlayerPrefs.GetInt("Currency") + 50000);
        } else {
            PlayerPrefs.SetInt("Currency", PlayerPrefs.GetInt("Currency") + Currency);
        }
    }
    //不买
    public void NODialog() {
        Debug.Log("No,Dialog");
        DialogActive = false;

        // For the begin object with a nonzero First flag, it survives scene loads and queues 50000
        // before hiding.
        if (transform.name.Equals("begin")  && PlayerPrefs.GetInt("First") != 0) {
            if (!DialogActive) {
                DontDestroyOnLoad(gameObject);
                Triger(50000);
            }
            gameObject.SetActive(false);

        }
        if (transform.name.Equals("Button")) {
            Triger(50000);
        }


        gameObject.SetActive(false);



    }

    public void Pay() {

        _jo.Call("Pay", gameObject.name);
    }

    public void Close() {

        // Hides the parent rather than this object.
        transform.parent.gameObject.SetActive(false);
    }

    /// <summary>
    /// Currency stays 0 until the first call, and each call overwrites it.
    /// </summary>
    public void Triger(int Currency) {
        _jo.Call("Triger", gameObject.name);
        this.Currency = Currency;
    }

    public void EndActive() {

        End.SetActive(true);
    }
}
