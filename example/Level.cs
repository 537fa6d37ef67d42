using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the level's objects as its scene would: an AdsManager, a GameManager with an AudioSource,
/// inactive cars, the panels and widgets. The engine's loader sets the private [SerializeField]
/// fields; here reflection does.
/// </summary>
public class Level
{
	public AdsManager Ads;
	public GameManager Manager;
	public AudioSource Audio;
	public GameObject WinPanel, Ui, StartPanel;
	public Text StartInfoText, LevelText;

	public static Level Build()
	{
		var level = new Level();
		level.Ads = new GameObject("AdsManager").AddComponent<AdsManager>();
		var managerObject = new GameObject("GameManager");
		level.Audio = managerObject.AddComponent<AudioSource>();
		var manager = level.Manager = managerObject.AddComponent<GameManager>();
		manager.Cars = new GameObject[4];
		for (int i = 0; i < manager.Cars.Length; i++)
		{
			manager.Cars[i] = new GameObject("Car" + i);
			manager.Cars[i].SetActive(false);
		}
		level.WinPanel = Panel("WinPanel", false);
		level.Ui = Panel("Ui", true);
		level.StartPanel = Panel("StartPanel", false);
		level.StartInfoText = new GameObject("StartInfoText").AddComponent<Text>();
		level.LevelText = new GameObject("LevelText").AddComponent<Text>();
		foreach (var field in new[] { "WinPanel", "Ui", "StartPanel", "StartInfoText", "LevelText" })
			typeof(GameManager).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic)
				.SetValue(manager, typeof(Level).GetField(field).GetValue(level));
		manager.SliderCanvasNew = new GameObject("SliderCanvasNew");
		manager.Timermodeobject = new GameObject("Timermodeobject");
		manager.Fuelmodeobject = new GameObject("Fuelmodeobject");
		manager.timermainimg = new GameObject("timermainimg");
		manager.timermaintext = new GameObject("timermaintext").AddComponent<Text>();
		manager.Fuelcurrenthealth = new GameObject("Fuelcurrenthealth").AddComponent<Slider>();
		manager.Fuelcurrenthealth.maxValue = 100;
		manager.Fuelcurrenthealth.value = 100;
		manager.carlevelcomplte = new AudioClip { name = "carlevelcomplte" };
		return level;
	}

	static GameObject Panel(string name, bool active)
	{
		var panel = new GameObject(name);
		panel.SetActive(active);
		return panel;
	}

	/// <summary>Runs frames through Update, as the engine does once a frame.</summary>
	public void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Manager.SendMessage("Update");
	}
}
