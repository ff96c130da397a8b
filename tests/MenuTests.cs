/*
 * Drives the main menu through scripted runs. Each test writes a save, starts level 1 with a
 * LiveMenu object, then clicks, presses keys and waits before checking prefs, shown objects and
 * audio. Pref reads the running prefs, while Saved reads the file that a later run would load.
 * Level loads are timed in seconds from the button press.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
	/// <summary>
	/// The 0.1 s wait lets the menu's start code run before any assert.
	/// </summary>
	static Session Menu(params string[] save) { return Start(1, save).Run("add Menu LiveMenu", "wait 0.1"); }

	[Fact]
	public void MenuStartNormalisesKeysAndSoundSwitchesTheMusic()
	{
		// The menu rewrites the saved arrow count of 10 to 24. The added Radio gives the music
		// switch a second source to turn off.
		Session s = Menu("noOfArrowss=10").Run("add GameMusic GameMusic", "add Radio gameMusicSet");
		// The volume is set below 1 before the wait, so the check after it shows the menu raising
		// it back to 1.
		Get<AudioSource>("GameMusic").volume = 0.5f;
		s.Run("wait 0.1");
		Assert.Equal("True", Pref("MusicOn"));
		Assert.Equal("True", Pref("SoundOn"));
		Assert.Equal("false", Pref("HuntingMode"));
		Assert.Equal("24", Saved("noOfArrowss"));
		Assert.True(Shown("Arcade2Lock"));
		Assert.False(Shown("Arcade2"));
		Assert.True(Get<AudioSource>("GameMusic").enabled);
		Assert.Equal(1f, Get<AudioSource>("GameMusic").volume);
		// The sound button writes MusicOn and the music button writes SoundOn. The music click
		// also disables GameMusic and Radio.
		s.Run("click Menu.sound");
		Assert.Equal("False", Saved("MusicOn"));
		Assert.True(Shown("SoundButtonoff"));
		Assert.False(Shown("SoundButton"));
		s.Run("click Menu.music", "wait 0.1");
		Assert.Equal("False", Saved("SoundOn"));
		Assert.True(Shown("MusicButtonoff"));
		Assert.False(Get<AudioSource>("GameMusic").enabled);
		Assert.False(Get<AudioSource>("Radio").enabled);
		s.Run("click Menu.music", "click Menu.sound");
		Assert.Equal("True", Saved("SoundOn"));
		Assert.Equal("True", Saved("MusicOn"));
		Assert.True(Shown("MusicButton"));
		Assert.True(Shown("SoundButton"));
		Assert.True(Get<AudioSource>("Radio").enabled);
		// A fresh level 3 run on an empty save plays the game music at 0.2, not at the 1 the menu
		// sets.
		Start(3).Run("add GameMusic GameMusic", "wait 0.1");
		Assert.Equal(0.2f, Get<AudioSource>("GameMusic").volume);
	}

	[Theory]
	[InlineData("yes", "false")]
	[InlineData("True", "false")]
	[InlineData("true", "true")]
	public void UnlockKeysHoldTrueOrFalse(string saved, string normalised)
	{
		// Only the exact text "true" is kept. "yes" and "True" both become "false", which hides
		// Arcade4 and shows DefenceLock.
		Menu("Arcade4=" + saved, "DefenceMode=" + saved);
		Assert.Equal(normalised, Pref("Arcade4"));
		Assert.Equal(normalised, Pref("DefenceMode"));
		Assert.Equal(normalised == "true", Shown("Arcade4"));
		Assert.Equal(normalised == "false", Shown("DefenceLock"));
	}

	[Fact]
	public void MenuNavigatesBetweenItsScreens()
	{
		// Opening the store switches to the store camera and pauses time at 0.
		Session s = Menu().Run("click Menu.PlayGame");
		Assert.False(Shown("menuBtns"));
		Assert.True(Shown("storeGrafix") && Shown("storeCam") && !Shown("playerCam"));
		Assert.Equal(0f, Time.timeScale);
		s.Run("click Menu.StoreToModeSelection");
		Assert.True(LiveMenu.isLevelSelect);
		Assert.True(Shown("selectionIMG") && Shown("playerCam") && !Shown("storeGrafix"));
		s.Run("click Menu.ArcadeLEVELfunc");
		Assert.True(Shown("ArcadeSelection") && !Shown("selectionIMG"));
		Assert.Equal("true", Pref("shownative"));
		s.Run("click Menu.ArcadeSelectionBack");
		Assert.True(Shown("selectionIMG") && !Shown("ArcadeSelection"));
		Assert.Equal("true", Pref("hidenative"));
		s.Run("click Menu.ModeSelectionToStore");
		Assert.False(LiveMenu.isLevelSelect);
		Assert.True(Shown("storeGrafix") && !Shown("selectionIMG") && !Shown("RcmndWpnDlg"));
		// Back from mode selection returns to the store, not to the menu buttons.
		s.Run("click Menu.StoreToModeSelection", "click Menu.back");
		Assert.True(Shown("storeGrafix") && !Shown("selectionIMG") && !Shown("menuBtns"));
		Assert.Contains("m in", Output.ToString());
		s.Run("click Menu.moregames");
		Assert.Contains("Application.OpenURL: would open https://", Output.ToString());
	}

	[Fact]
	public void EscapeStepsBackOneScreenAtATime()
	{
		// Escape steps back one level: from arcade selection to mode selection, and from the
		// weapon dialog it closes only the dialog.
		Session s = Menu().Run("click Menu.StoreToModeSelection", "click Menu.ArcadeLEVELfunc", "key Escape");
		Assert.True(Shown("selectionIMG") && !Shown("ArcadeSelection"));
		s.Run("click Menu.HuntingModeFunc", "key Escape");
		Assert.True(Shown("selectionIMG") && !Shown("RcmndWpnDlg"));
		s.Run("key Escape");
		Assert.True(Shown("storeGrafix") && !Shown("selectionIMG"));
		// From the store, Escape opens the quit dialog and writes quitad. A second Escape closes
		// it, as No does, and only Yes quits.
		s.Run("key Escape");
		Assert.True(Shown("quitDialog") && !Shown("MoreButton") && !Shown("SoundButton"));
		Assert.Equal("true", Pref("quitad"));
		s.Run("key Escape");
		Assert.True(!Shown("quitDialog") && Shown("MoreButton") && Shown("SoundButton"));
		s.Run("key Escape", "click Menu.no");
		Assert.True(!Shown("quitDialog") && Shown("ShareButton") && Shown("MusicButton"));
		s.Run("key Escape", "click Menu.yes");
		Assert.True(Host.quit);
		Assert.Contains("Application.Quit", Output.ToString());
	}

	[Fact]
	public void EscapeIsIgnoredWhileLoading()
	{
		Menu().Run("click Menu.Arcade1Func", "key Escape");
		Assert.False(Shown("quitDialog"));
	}

	[Theory]
	[InlineData("PracticeFunc", 2, "")]
	[InlineData("Arcade1Func", 3, "")]
	[InlineData("Arcade2Func", 4, "")]
	[InlineData("Arcade3Func", 5, "")]
	[InlineData("Arcade4Func", 6, "yes")]
	[InlineData("Arcade5Func", 7, "")]
	public void ALevelLoadsEightSecondsAfterItsButton(string button, int level, string adsBlock)
	{
		// For example, showinter is unset at 2.9 s and set by 3.1 s unless adsBlock is "yes". The
		// level is still 1 at 7.8 s (2.9 + 0.2 + 4.7) and is the button's level by 8.1 s.
		Session s = Menu("adsBlock=" + adsBlock).Run("click Menu.StoreToModeSelection", "click Menu." + button);
		Assert.True(Shown("loadingImg"));
		s.Run("wait 2.9");
		Assert.Null(Pref("showinter"));
		s.Run("wait 0.2");
		Assert.Equal(adsBlock == "yes" ? null : "true", Pref("showinter"));
		s.Run("wait 4.7");
		Assert.Equal(1, Application.loadedLevel);
		s.Run("wait 0.3");
		Assert.Equal(level, Application.loadedLevel);
		Assert.Contains("loaded level " + level, Output.ToString());
	}

	[Theory]
	[InlineData("ActionModeFunc", 2, 4, 8)]
	[InlineData("ActionModeFunc", 3, 4, 8)]
	[InlineData("DefenceModeFunc", 3, 4, 9)]
	[InlineData("HuntingModeFunc", 1, 5, 10)]
	[InlineData("ActionModeFunc", 1, 4, 0)]
	[InlineData("DefenceModeFunc", 2, 5, 0)]
	[InlineData("HuntingModeFunc", 1, 4, 0)]
	[InlineData("HuntingModeFunc", 2, 5, 0)]
	public void ModesNeedTheirBowAndArrow(string button, int bow, int arrow, int level)
	{
		// A level of 0 marks a refused bow and arrow pair: the dialog shows and level 1 stays
		// loaded. For example, Action with bow 2 and arrow 4 loads level 8, but with bow 1 it is
		// refused.
		Session s = Menu("BowPick=" + bow, "ArrowPick=" + arrow).Run("click Menu." + button, "wait 8.1");
		Assert.Equal(level == 0, Shown("RcmndWpnDlg"));
		Assert.Equal(level == 0 ? 1 : level, Application.loadedLevel);
		// Hunting names Striker and Killer Wave, while the other modes name Splinter and Air
		// Splitter. Runs that loaded a level have no dialog and stop here.
		if (level == 0)
			Assert.Contains(button == "HuntingModeFunc" ? "Striker and Killer Wave" : "Splinter and Air Splitter", Label("RcmndWpnText"));
		else
			return;
		s.Run("click Menu.rcmndWpnBack");
		Assert.False(Shown("RcmndWpnDlg"));
	}
}
