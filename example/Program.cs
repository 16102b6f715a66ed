// Plays the engine's part: the warning scene, then scene 1's dialogs and clicks.
using System;
using System.Linq;
using System.Threading;
using UnityEngine;

var warning = new GameObject("Warning");
warning.AddComponent<Warning>().Delay = 1;
warning.SendMessage("Start");
// Waits until the delayed call sets loadedLevel to 1; with no timeout, this blocks forever if that
// never happens.
SpinWait.SpinUntil(() => Application.loadedLevel == 1);

var dialogs = new[] { "End", "BUYCOINS", "begin", "Button" }.Select(name => new GameObject(name).AddComponent<SDK>()).ToArray();
SDK end = dialogs[0], begin = dialogs[2], button = dialogs[3];
// Button is parented under End and given End's GameObject before any Start runs, because the Close
// and EndActive calls below work through End.
button.transform.parent = end.transform;
button.End = end.gameObject;
foreach (var dialog in dialogs) dialog.gameObject.SendMessage("Start");
Show("start");
begin.NODialog();
Show("No on begin");
button.Triger(5000);
button.Pay();
Show("Pay on Button");
button.EndActive();
Show("EndActive");
button.Close();
Show("Close");

// Prints the names of the dialogs that are still active and the Currency pref, which reads 0 until
// something sets it.
void Show(string after) => Console.WriteLine($"after {after}: showing {string.Join(", ", dialogs.Where(d => d.gameObject.activeSelf).Select(d => d.gameObject.name))}; coins {PlayerPrefs.GetInt("Currency")}");
