// Plays the game as the engine would: builds each scene in code and runs its frames.
// Usage: dotnet run -- LEVEL PLAYER X Y   (X Y: the tapped screen point)
using System;
using UnityEngine;
using UnityEngine.UI;

Preferences.Instance.Level = int.Parse(args[0]);
PlayerPrefs.SetInt("player", int.Parse(args[1]));

// LoadLevel clears every existing object first, so the loading scene's objects have to be created
// after this call, not before.
Application.LoadLevel("Loading");
var bar = new GameObject().AddComponent<Image>();
new GameObject().AddComponent<LoadingScene>().LoadingImage = bar;
while (Application.loadedLevelName == "Loading") MonoBehaviour.RunFrame(1);
Console.WriteLine($"loaded: {Application.loadedLevelName}\nfill: {bar.fillAmount}");

var ui = new GameObject().AddComponent<MissionUI>();
ui.txtMission = new GameObject().AddComponent<Text>();
ui.panelMission = new GameObject();
ui.missions = new[] { "Hold the bridge", "Break the siege" };

var ray = new GameObject().AddComponent<mousRay>();
(ray.PlayerParent, ray.PositionParent, ray.Gun, ray.SingleBarrel, ray.MultiBarrel) = (new(), new(), new(), new(), new());
ray.PlayerParent.AddComponent<PlayersReady>();
ray.Controls = new[] { new GameObject(), new GameObject(), new GameObject() };
string[] tags = { "LeftPos", "MiddlePos", "RightPos" };
// Each pass adds one empty player child and one tagged spot sphere at x = -100, 0 and 100 and z =
// 50 with radius 40, so the spheres cover x from -140 to -60, -40 to 40 and 60 to 140, with gaps
// between them.
for (int i = 0; i < 3; i++)
{
    new GameObject().transform.parent = ray.PlayerParent.transform;
    var spot = new GameObject { tag = tags[i] }.AddComponent<Collider>();
    (spot.transform.parent, spot.transform.position, spot.radius) = (ray.PositionParent.transform, new Vector3(100 * (i - 1), 0, 50), 40);
}
(ray.GunLpos, ray.GunMpos, ray.GunRpos) = (new Vector3(-10, 0, 5), new Vector3(0, 0, 5), new Vector3(10, 0, 5));

// In this first frame each new behaviour gets Start and then Update, so the mission text is set
// before it is printed.
MonoBehaviour.RunFrame(1);
Console.WriteLine($"mission: {ui.txtMission.text}\ntime scale: {Time.timeScale}");
ui.btnCloseBriefing();
Console.WriteLine($"time scale after closing: {Time.timeScale}");
Input.mousePosition = new Vector3(float.Parse(args[2]), float.Parse(args[3]), 0);
// Nothing clears this flag, so the button still counts as held in every later frame.
Input.mouseButtons[0] = true;
MonoBehaviour.RunFrame(1);
// GetChild throws if the player index is outside 0 to 2.
Transform player = ray.PlayerParent.transform.GetChild(int.Parse(args[1]));
Console.WriteLine($"gun: {ray.Gun.transform.position}\nplayer: {(player.gameObject.activeSelf ? player.position : "hidden")}");
ui.btnOpenBriefing();
Console.WriteLine($"time scale after reopening: {Time.timeScale}");
