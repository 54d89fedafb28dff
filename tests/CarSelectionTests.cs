/*
 * Checks the car selection and shadow scripts through Program's helpers. xUnit builds a new
 * instance per test, so each test gets a fresh start screen from the field below. Older objects
 * stay in the static scene, but Find returns the newest one with a given name.
 */
using UnityEngine;
using Xunit;

// One class, since the scripts share static state.
public class ScriptTests
{
	readonly GameObject camera = Program.StartScreen(0.3f, 0.7f);

	[Fact]
	public void StartAimsAtTheSavedCarWithSavedVolumes()
	{
		GameObject.Find("CarBttn1").SendMessage("Update");
		// After one Update at smooth 2 and deltaTime 0.02, z should move by 9.6 × 2 × 0.02 =
		// 0.384, from -30 to -29.616.
		Assert.Equal((new Vector3(1, 3, -30 + 9.6f * 2 * 0.02f), false, true, "car1", 0.3f, 0.7f), (camera.transform.position,
			Program.Enabled("CarBttn1"), Program.Enabled("CarBttn2"), PlayerPrefs.GetString("Carname"), MasterAudio.MasterVolumeLevel, MasterAudio.PlaylistMasterVolume));
		PlayerPrefs.SetInt("PlayerCar", 3);
		Program.StartScreen(0, 0);
		PlayerPrefs.SetInt("PlayerCar", 1);
		// PlayerCar is changed back before the assert, so carNumber must hold the 3 it read at the
		// second start.
		Assert.Equal(3, CarSelection.carNumber);
	}

	[Fact]
	public void ArrowsStepThroughFourCars()
	{
		var cars = "";
		// Starting from car1, this expects car4 to repeat when clicking right at the end and car1
		// to repeat when clicking left at the start.
		foreach (var arrow in "222211112")
		{
			Program.Click("CarBttn" + arrow);
			cars += PlayerPrefs.GetString("Carname");
			Assert.Equal((cars.EndsWith("car1"), cars.EndsWith("car4"), "bttn_Click"), (!Program.Enabled("CarBttn1"), !Program.Enabled("CarBttn2"), MasterAudio.SoundsPlayed[0]));
		}
		Assert.Equal("car2car3car4car4car3car2car1car1car2", cars);
	}

	[Fact]
	public void LeavingLoadsScreensWithClicks()
	{
		foreach (var (button, screen) in new[] { ("Button_Back", "MainMenu"), ("Button_Drive", "LevelSelect") })
		{
			Program.Click(button);
			Assert.Equal((screen, "button"), (SMGameEnvironment.Instance.LoadedScreen, MasterAudio.SoundsPlayed[0]));
		}
	}

	[Fact]
	public void ShadowStaysFlatUnderThePlayer()
	{
		var shadow = Program.FollowPlayer(new(3, -4, 12), new(-6, 25, 2));
		// The expected shadow sits 1.13 below the player's y of -4 and keeps only the yaw of 25.
		Assert.Equal((new Vector3(3, -5.13f, 12), new Vector3(0, 25, 0)), (shadow.transform.position, shadow.transform.eulerAngles));
	}
}
