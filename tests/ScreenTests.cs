/*
 * Checks the title, level menu and settings screens through clicks and keys: button colours show
 * the saved choices, each choice prints the saved line, and escape steps back from settings (scene
 * 9) to the level menu (scene 8) and then the title (scene 0).
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
	/// <summary>
	/// CARDBOARD saves Jo=2, JOYSTICK Jo=1, and the effects buttons Stars=1 and 0; Restart reloads
	/// the saved file, so the choices stay green.
	/// </summary>
	[Fact]
	public void TitleSavesControlAndEffectsAndPlays ()
	{
		Play.Start ();
		Assert.Contains ("DEVELOPER CYDAVIA BRAROTO", Play.Type ("show"));
		Assert.Contains ("saved Jo=2", Play.Type ("click CARDBOARD"));
		Assert.Equal ("green", Play.Colour ("CARDBOARD"));
		Assert.Equal ("red", Play.Colour ("JOYSTICK"));
		Assert.Contains ("saved Stars=1", Play.Type ("click EFFECTS ON"));
		Play.Restart ();
		Assert.Equal ("green", Play.Colour ("CARDBOARD"));
		Assert.Equal ("green", Play.Colour ("EFFECTS ON"));
		Assert.Equal ("red", Play.Colour ("EFFECTS OFF"));
		Play.Type ("click JOYSTICK", "click EFFECTS OFF");
		Assert.Equal (1, Play.Saved ("Jo"));
		Assert.Equal (0, Play.Saved ("Stars"));
		Assert.Equal ("green", Play.Colour ("JOYSTICK"));
		Assert.Contains ("scene 8", Play.Type ("click PLAY"));
	}

	/// <summary>
	/// Both keys quit from the title; menu matches because Input.GetKey compares the lowercased
	/// KeyCode name with the pressed key.
	/// </summary>
	[Theory]
	[InlineData ("escape")]
	[InlineData ("menu")]
	public void TitleKeyQuits (string key)
	{
		Play.Start ();
		Assert.EndsWith ("quit\n", Play.Type ("key " + key));
		Assert.True (Engine.quit);
	}

	/// <summary>
	/// Only levels up to the saved Level + 1 are green; clicking a red one prints nothing and stays
	/// in scene 8. With Level=2 level 3 opens, with Level=6 level 7.
	/// </summary>
	[Fact]
	public void LevelMenuOpensUnlockedLevelsOnly ()
	{
		Play.Start ();
		Play.Type ("click PLAY");
		Assert.Equal ("green", Play.Colour ("1 Lv"));
		Assert.Equal ("red", Play.Colour ("2 Lv"));
		Assert.Equal ("", Play.Type ("click 2 Lv"));
		Assert.Equal (8, Application.loadedLevel);
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.OneInSpaceFree", Play.Type ("click RATE"));
		Assert.Contains ("scene 9", Play.Type ("click SETTINGS"));
		Assert.Contains ("scene 8", Play.Type ("key escape"));
		Assert.Contains ("scene 0", Play.Type ("key escape"));
		Assert.Contains ("scene 1", Play.Type ("click PLAY", "click 1 Lv"));
		Play.Start ("Level=2");
		Play.Type ("click PLAY");
		Assert.Equal ("green", Play.Colour ("3 Lv"));
		Assert.Equal ("red", Play.Colour ("4 Lv"));
		Assert.Contains ("scene 3", Play.Type ("click 3 Lv"));
		Play.Start ("Level=6");
		Play.Type ("click PLAY");
		Assert.Equal ("green", Play.Colour ("7 Lv"));
		Assert.Contains ("scene 7", Play.Type ("click 7 Lv"));
		Play.Start ();
		Assert.EndsWith ("quit\n", Play.Type ("click PLAY", "click EXIT"));
	}

	/// <summary>
	/// Sensitivity starts at 15 and volume at 1. Each difficulty saves its loss (EASY 7, MEDIUM 8,
	/// HARD 9) and turns red once picked. The two clicks at screen points print nothing; only
	/// leaving by MENU saves sensitivity 22.5 and volume 0.75, which the screen shows again on
	/// return.
	/// </summary>
	[Fact]
	public void SettingsSaveDifficultySensitivityAndSound ()
	{
		Play.Start ();
		Play.Type ("click PLAY", "click SETTINGS");
		Assert.Contains ("Slider \"15\"", Play.Type ("show"));
		Assert.Equal (1, AudioListener.volume);
		Assert.Contains ("saved Loss=8", Play.Type ("click MEDIUM"));
		Assert.Equal (1, Play.Saved ("LossBKL"));
		Assert.Equal ("red", Play.Colour ("MEDIUM"));
		Assert.Equal ("green", Play.Colour ("HARD"));
		Assert.Contains ("saved Loss=9", Play.Type ("click HARD"));
		Assert.Equal ("red", Play.Colour ("HARD"));
		Assert.Equal ("", Play.Type ("click 350 400", "click 450 530"));
		string left = Play.Type ("click MENU");
		Assert.Contains ("saved sensitivity=22.5", left);
		Assert.Contains ("saved AudioListener=0.75", left);
		Assert.Contains ("scene 8", left);
		Play.Type ("click SETTINGS");
		Assert.Contains ("Slider \"22.5\"", Play.Type ("show"));
		Assert.Equal (0.75f, AudioListener.volume);
		Play.Type ("click EASY");
		Assert.Equal (7, Play.Saved ("Loss"));
		Assert.Contains ("scene 8", Play.Type ("key escape"));
		Play.Type ("click SETTINGS");
		Assert.Contains ("scene 1", Play.Type ("click 1 LEVEL"));
	}
}
