// The start: plays one level of src/GameManager.cs, doing the Unity engine's part.
// Usage: dotnet run --project example -- <GameMode 1-4> <level> <car index> <score> <seconds>
using System;
using System.Linq;
using UnityEngine;

// Needs exactly five numbers, in the order of the usage line; any other count prints that line and
// exits with 1.
if (args.Length != 5)
{
	Console.WriteLine("usage: dotnet run --project example -- <GameMode 1-4> <level> <car index> <score> <seconds>");
	return 1;
}
// int.Parse throws on any argument that is not a whole number, so a bad argument ends the run with
// an exception.
var numbers = args.Select(int.Parse).ToArray();

// Build runs each Awake inside AddComponent, before the menu values below are set; only Start,
// sent after them, sees them.
var level = Level.Build();
// What the menus of the other scenes set before this level loads.
PlayerPrefs.SetInt("GameMode", numbers[0]);
levelSelecterScript.LevelSelected = numbers[1];
CarShowroom.carindex = numbers[2];
var manager = level.Manager;
manager.SendMessage("Start");
Console.WriteLine($"car shown: {string.Join(", ", manager.Cars.Where(c => c.activeSelf).Select(c => c.name))}");
Console.WriteLine($"start panel open: {level.StartPanel.activeSelf} \"{level.StartInfoText.text}\" \"{level.LevelText.text}\"");
Console.WriteLine($"ui shown: {level.Ui.activeSelf}, time scale: {Time.timeScale}");

// Play is pressed only when Start opened the panel; pressing it restores timeScale, without which
// every frame's deltaTime is 0.
if (level.StartPanel.activeSelf)
	manager.StartPlayBtn();
GameoverScript.scores = numbers[3];
// Seconds become frames at 60 a second: 5 seconds run Update 300 times, each 1/60 s long at
// timeScale 1.
level.Frames(numbers[4] * Time.captureFramerate);

int next = levelSelecterScript.LevelSelected + 1;
Console.WriteLine($"widgets shown: {string.Join(", ", new[] { manager.SliderCanvasNew, manager.Timermodeobject, manager.Fuelmodeobject, manager.timermainimg }.Where(o => o.activeSelf).Select(o => o.name))}");
Console.WriteLine($"timer: {manager.timermaintext.text}, fuel: {manager.Fuelcurrenthealth.value}");
Console.WriteLine($"win panel open: {level.WinPanel.activeSelf}, highscores: {PlayerPrefs.GetFloat("highscores")}, Level{next}: {PlayerPrefs.GetInt("Level" + next, 0)}");
Console.WriteLine($"interstitial ads shown: {level.Ads.interstitialsShown}, banner hidden: {level.Ads.bannerHidden}");
Console.WriteLine($"level-complete clip played: {level.Audio.playedClip == manager.carlevelcomplte}, time scale: {Time.timeScale}");

manager.NextButton();
Console.WriteLine($"scene loaded: {Application.loadedLevel}, gamestart: {GameManager.gamestart}, isNextBtn: {GameManager.isNextBtn}");
return 0;
