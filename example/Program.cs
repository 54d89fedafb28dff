// Does the engine's part for both scripts and prints what happened.
using System;
using UnityEngine;

// Builds the start screen with saved volumes, then for each command-line argument clicks that
// button, runs 100 frames and prints the chosen car, camera position, arrow states, sounds and
// loaded screen. It finishes by placing a shadow under a player transform and printing both.
var camera = StartScreen(0.8f, 0.5f);
Console.WriteLine($"volumes {MasterAudio.MasterVolumeLevel} {MasterAudio.PlaylistMasterVolume}");
foreach (var button in args)
{
	Click(button);
	Console.WriteLine($"{button}: {PlayerPrefs.GetString("Carname")} at {camera.transform.position}, arrows {Enabled("CarBttn1")} {Enabled("CarBttn2")}, "
		+ $"sounds {string.Join(" ", MasterAudio.SoundsPlayed)}, screen {SMGameEnvironment.Instance.LoadedScreen}");
}

var shadow = FollowPlayer(new(3, -4, 12), new(-6, 25, 2));
Console.WriteLine($"player {shadow.player.position} {shadow.player.eulerAngles}, shadow {shadow.transform.position} {shadow.transform.eulerAngles}");

public partial class Program
{
	/// <summary>
	/// Each name becomes one object holding a CarSelection and a UIButton, and Send messages them
	/// in this order.
	/// </summary>
	static readonly string[] buttons = { "CarBttn1", "CarBttn2", "Button_Back", "Button_Drive" };

	public static GameObject StartScreen(float sfxVolume, float musicVolume)
	{
		// These are stored before Start is sent, so they are already readable when each script's
		// Start runs.
		PlayerPrefs.SetFloat("SFXvoulme", sfxVolume);
		PlayerPrefs.SetFloat("Musicvoulme", musicVolume);
		var camera = new GameObject("Camera");
		camera.transform.position = new(1, 3, -30);
		foreach (var name in buttons)
		{
			var selection = new GameObject(name).AddComponent<CarSelection>();
			selection.gameObject.AddComponent<UIButton>();
			(selection._Camera, selection.smooth) = (camera, 2);
		}
		Time.deltaTime = 0.02f;
		Send("Start");
		return camera;
	}

	static void Send(string method)
	{
		foreach (var name in buttons)
			GameObject.Find(name).SendMessage(method);
	}

	public static void Click(string button)
	{
		// The list is cleared first, so the printed and asserted sounds come from this click only.
		MasterAudio.SoundsPlayed.Clear();
		GameObject.Find(button)?.SendMessage("OnClick");
		// 100 frames at the 0.02 deltaTime set in StartScreen simulate two seconds of Update.
		for (int frame = 0; frame < 100; frame++)
			Send("Update");
	}

	public static FollowShadow FollowPlayer(Vector3 position, Vector3 eulerAngles)
	{
		var shadow = new GameObject("Shadow").AddComponent<FollowShadow>();
		shadow.player = new Transform { position = position, eulerAngles = eulerAngles };
		shadow.gameObject.SendMessage("Update");
		return shadow;
	}

	public static bool Enabled(string arrow) => GameObject.Find(arrow).GetComponent<UIButton>().isEnabled;
}
