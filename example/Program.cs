// The start: plays the "menu" level and level 1 through the stand-in engine, doing the host's part
// only. It builds the objects each level holds, wires them as the scene would, gives clicks, key
// presses and contacts, and prints what each screen shows; the game's scripts do the rest.
using System;
using UnityEngine;
using UnityEngine.UI;

void Show(string screen) => Console.WriteLine("=== " + screen + ": " + string.Join(" | ", Host.Texts).Replace("\n", " "));

// The menu level.
Host.LoadScene("menu", 0);
var menuGui = Host.Placeholders(new GameObject("GUI").AddComponent<GUIscript2>());
menuGui.scriptEndTimer = new GameObject("EndTimer").AddComponent<EndTimer2>();
new GameObject("Ads").AddComponent<MIRETRA_GMA_Connector>();
Host.Step();
// The mute button's rect starts at width / 1.1 and height / 48, so a point 5 pixels inside it hits
// the button. The click only flips isMuted; SoundsMute writes the "Mute" key on the next Update,
// hence the Step.
Host.Click(Screen.width / 1.1f + 5, Screen.height / 48 + 5);
Host.Step();
Console.WriteLine("mute button: muted " + menuGui.isMuted + ", kept in PlayerPrefs: " + PlayerPrefs.HasKey("Mute"));
// PlayButton clears menuStart and sets chooseLevel. The next OnGUI pass runs the level-select
// setup and reads the total from "SaveTotalScore".
menuGui.PlayButton();
Host.Step();
Show("level select, total gems");
// A nonzero index only records index_callback and sets isLoadingLevel; it does not load anything,
// so the next screen still shows the menu.
menuGui.StartCoroutine(menuGui.LoadALevel(1));
Host.Run(0.3f);
Show("level 1 asked for");

// Level 1.
Host.LoadScene("level1", 1);
new GameObject("PlayerSpawn").transform.position = new Vector3(10, 0, 5);
var sounds = Host.Placeholders(new GameObject("Sounds").AddComponent<musicSwitcher>());
var footsteps = new GameObject("Footsteps").AddComponent<audioFootsteps>();
footsteps.gameObject.AddComponent<AudioSource>();
var finish = new GameObject("Finish").AddComponent<EndTimer2>();
finish.gameObject.AddComponent<Collider>();
// The MAIN MENU button disables scriptEndTimer.script2, so it needs a component here. It points at
// the timer itself.
finish.script2 = finish;
var ads = new GameObject("Ads");
ads.AddComponent<unityAdsStart>();
ads.AddComponent<MIRETRA_GMA_Connector>();
var gui = Host.Placeholders(new GameObject("GUI").AddComponent<GUIscript2>());
gui.scriptEndTimer = finish;
gui.scoreText_new = new GameObject("ScoreText").AddComponent<Text>();
gui._unityAdsStart = ads;
var endLevel = Host.Placeholders(gui.gameObject.AddComponent<EndLevel>());
endLevel.EndTimer2Script = finish;
endLevel.GUIscript2Script = gui;

var player = new GameObject("Player") { tag = "Player" };
player.AddComponent<Animation>();
player.AddComponent<scoreCounter>();
var control = player.AddComponent<CameraRelativeControl>();
control.GUIscript2Script = gui;
control.EndTimer2Script = finish;
control._musicSwitcherWalk = footsteps;
var anim = Host.Placeholders(player.AddComponent<animations>());
anim.JoyRightScript = control;
anim._audioFootsteps = footsteps;

var gems = new GameObject[25];
for (int i = 0; i < gems.Length; i++)
{
	gems[i] = new GameObject("gem") { tag = "gem_red" };
	gems[i].AddComponent<Collider>();
	gems[i].AddComponent<GemSound>().musicSwitcherScript = sounds;
}
var blueGem = Host.Placeholders(new GameObject("GemBlue").AddComponent<GemBlue>());
blueGem.gameObject.AddComponent<Collider>();
blueGem.musicSwitcherScript = sounds;
var ghostStart = Host.Placeholders(new GameObject("GhostStart").AddComponent<enableNewGhost>());
ghostStart.gameObject.AddComponent<Collider>();
ghostStart.musicSwitcherScript = sounds;
ghostStart.ghostObject.SetActive(false);
var ghost = Host.Placeholders(ghostStart.ghostObject.AddComponent<ghost>());
ghostStart.ghostObject.AddComponent<Collider>();
ghost.player = player;
ghost.GUIscript2script = gui;
ghost.CameraRelativeControlScript = control;
ghost.musicSwitcherScript = sounds;

Host.Step();
new GameObject("Counter").AddComponent<countGameObject>();
Console.WriteLine("player starts at " + player.transform.position);
player.SendMessage("MoveUp");
Host.Run(1);
Console.WriteLine("after running 1 s: " + player.transform.position);
// go_right lasts a single frame, so each MoveRight needs its own Step. Every Step turns the player
// by 180 * deltaTime degrees.
for (int i = 0; i < 30; i++) { player.SendMessage("MoveRight"); Host.Step(); }
Host.Run(1);
Console.WriteLine("after turning right and running 1 s: " + player.transform.position);
foreach (var gem in gems) { Host.Trigger(player, gem); Host.Step(); }
Console.WriteLine("HUD gems: " + gui.scoreText_new.text);
Host.Trigger(player, blueGem.gameObject);
Host.Step();
Console.WriteLine("shield on: " + GemBlue.shieldOnBool);
Host.Run(21, 1 / 30f);
Console.WriteLine("21 s later, shield on: " + GemBlue.shieldOnBool);
Host.Trigger(player, ghostStart.gameObject);
Host.Trigger(player, ghostStart.ghostObject);
Host.Run(1.5f);
Show("ghost met");
// Only the PopupKilledSaveMe popup acts on this label: it closes, resumes and calls
// scoreCounter.SubtractScore. In PopupKilledNoSave the same button does nothing.
Host.Click("20\nSAVE ME");
Host.Run(2);
Console.WriteLine("saved for 20 gems: HUD gems " + gui.scoreText_new.text + ", ghost gone " + !ghost.ghost_parent);
// The pause button's rect starts at width / 85.4 and height / 6. Clicking it flips pausefunction
// and opens the MAIN MENU / RESUME dialog. timeScale only changes on the next Update.
Host.Click(Screen.width / 85.4f + 5, Screen.height / 6 + 5);
Host.Step();
Show("paused, time scale " + Time.timeScale);
// RESUME clears exitToMM and pausefunction, and Update then puts timeScale back to 1.
Host.Click("RESUME");
Host.Step();
Show("resumed, time scale " + Time.timeScale);
// Entering the finish trigger sets EndOfLevel. From then on the HUD stops drawing and EndLevel
// draws its panel.
Host.Trigger(player, finish.gameObject);
Host.Step();
Show("finish");
Console.WriteLine("stars: " + endLevel.StarMat.mainTexture.name);
// EndLevel handles Escape key-up by starting the load of scene 0. GUIscript2.Update also reads the
// key here, because this is not the menu scene.
Host.Press(KeyCode.Escape);
Show("Escape");

// Back in the menu, the level's gems are in the total.
Host.LoadScene("menu", 0);
menuGui = Host.Placeholders(new GameObject("GUI").AddComponent<GUIscript2>());
menuGui.scriptEndTimer = new GameObject("EndTimer").AddComponent<EndTimer2>();
Host.Step();
menuGui.PlayButton();
Host.Step();
Show("menu again, level select, total gems");
