/*
 * xUnit tests that drive SDK and Warning components through the stub engine: each builds
 * GameObjects, fires Start with SendMessage, then checks active flags and PlayerPrefs. PlayerPrefs
 * and Application.loadedLevel are static fields, so values one test sets stay visible to the
 * others.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public class SDKTests {
    /// <summary>
    /// Each call builds a new GameObject with one SDK component and runs its Start, so every Shows
    /// call below checks a new dialog.
    /// </summary>
    static SDK Dialog(string name) {
        var sdk = new GameObject(name).AddComponent<SDK>();
        sdk.gameObject.SendMessage("Start");
        return sdk;
    }

    static bool Shows(string name) => Dialog(name).gameObject.activeSelf;

    [Fact]
    public void WarningLoadsSceneOneAfterDelay() {
        var scene = new GameObject("Warning");
        scene.AddComponent<Warning>().Delay = 1;
        scene.SendMessage("Start");
        // Only half of the one-second Delay has passed here, so the level must still read 0.
        Thread.Sleep(500);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(SpinWait.SpinUntil(() => Application.loadedLevel == 1, 5000));
        Assert.True(Shows("begin"));
        Assert.False(Shows("begin") || Shows("End") || Shows("BUYCOINS"));
        Assert.True(Shows("Button"));
    }

    [Fact]
    public void PaidPacksAddCoins() {
        PlayerPrefs.SetInt("First", 1);
        var sdk = Dialog("Button");
        sdk.Triger(500000);
        sdk.DealCurrency();
        Assert.False(sdk.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("First"));
        sdk.NODialog();
        sdk.DealCurrency();
        Assert.Equal(100000, PlayerPrefs.GetInt("Currency"));
    }

    [Fact]
    public void CloseAndEndActive() {
        var end = new GameObject("End");
        var button = Dialog("Button");
        button.transform.parent = end.transform;
        button.End = end;
        button.Close();
        Assert.False(end.activeSelf);
        button.EndActive();
        Assert.True(end.activeSelf);
    }
}
