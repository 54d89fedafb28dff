// Stand-ins for NGUI's UIButton, Master Audio and the scene manager.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Records the played sounds and the loaded screen instead of playing or loading them.
/// </summary>
public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public static class MasterAudio
{
	public static float MasterVolumeLevel, PlaylistMasterVolume;
	public static readonly List<string> SoundsPlayed = new();
	public static void PlaySound(string sound) => SoundsPlayed.Add(sound);
}

public class SMGameEnvironment
{
	public static readonly SMGameEnvironment Instance = new();
	public SMGameEnvironment SceneManager => this;
	public string LoadedScreen;
	public void LoadScreen(string screen) => LoadedScreen = screen;
}
