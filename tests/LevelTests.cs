/*
 * Checks the level controller and stats scripts across levels 2 to 10: stock labels and fading
 * popups, the arrow count picked from saved values, enemy targets per mode, the practice limit,
 * the wind hint, pause and dialog buttons, horseback changes, and what next, restart and menu save
 * and load. Level starts a session with optional key=value save entries, adds Game with
 * GameController and StatsControl, and waits 0.1 s; most tests build on that.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class LevelTests
{
	static Session Level(int level, params string[] save) { return Start(level, save).Run("add Game GameController StatsControl", "wait 0.1"); }

	[Fact]
	public void LevelStatsShowTheStockAndFadeThePopups()
	{
		Session s = Level(8, "noOfHealthKit=3", "totalCoins=700");
		Assert.Equal("24", Label("arrowsText"));
		Assert.Equal("0/20", Label("noOfEnemiesText"));
		Assert.Equal("2", Label("fireEffectText"));
		Assert.Equal("3", Label("healtKitText"));
		Assert.Equal("700", Label("coinsText"));
		StatsControl.isten = StatsControl.ismissed = true;
		// At 0.1667 s into the popup, ten is expected at alpha 0.75 and y 40; 0.6 s later it must
		// be disabled and back at y 240, while missed stays enabled.
		s.Run("wait 0.1667");
		Assert.Equal(0.75f, Get<Image>("ten").color.a, 3);
		Assert.Equal(40f, Obj("ten").transform.position.y, 3);
		s.Run("wait 0.6");
		Assert.False(Get<Image>("ten").enabled);
		Assert.Equal(240f, Obj("ten").transform.position.y);
		Assert.True(Get<Image>("missed").enabled);
		// Negative counts go back to zero at different paces: noOfArrows4 goes from -3 to 0 in one
		// 0.02 s step, while noOfArrows1 is still -1 after that step and reaches 0 only after a
		// second one.
		StatsControl.noOfArrows4 = -3;
		StatsControl.noOfArrows1 = -1;
		s.Run("wait 0.02");
		Assert.Equal(0, StatsControl.noOfArrows4);
		Assert.Equal(-1, StatsControl.noOfArrows1);
		s.Run("wait 0.02");
		Assert.Equal(0, StatsControl.noOfArrows1);

		// Rerun at level 8, fireEffectText still reads 2, both with GameController and, after
		// noOfFireArrow is set to 0, without it.
		Again(8).Run("add Game GameController StatsControl", "wait 0.1");
		Assert.Equal("2", Label("fireEffectText"));
		StatsControl.noOfFireArrow = 0;
		Again(8).Run("add Game StatsControl", "wait 0.1");
		Assert.Equal("2", Label("fireEffectText"));
	}

	[Theory]
	[InlineData(3, 0, "", 5)]
	[InlineData(7, 2, "noOfArrows2=0", 5)]
	[InlineData(4, 5, "noOfArrows5=3", 3)]
	[InlineData(8, 0, "", 24)]
	[InlineData(10, 1, "noOfArrows1=7", 7)]
	[InlineData(9, 1, "noOfArrows1=0", 24)]
	[InlineData(9, 3, "noOfArrows3=0", 24)]
	[InlineData(9, 4, "noOfArrows4=9", 9)]
	[InlineData(2, 2, "noOfArrows2=0", 0)]
	[InlineData(10, 6, "", 24)]
	public void TheStockFollowsTheArrowPick(int level, int pick, string stock, int arrows)
	{
		// Worked rows: level 3 with pick 0 gives 5, level 7 with pick 2 and a stock of 0 also
		// gives 5, level 9 with pick 1 or 3 and a stock of 0 gives 24, level 2 with pick 2 and a
		// stock of 0 gives 0, and a nonzero stock is used as it is. noOfArrows0 must be saved as 5
		// for levels 3 to 7, and elsewhere it must be 24 or left unsaved.
		Level(level, "ArrowPick=" + pick, stock);
		Assert.Equal(arrows, StatsControl.noOfArrows);
		Assert.Equal(level < 3 || level > 7 ? "24" : "5", Saved("noOfArrows0") ?? "24");
	}

	[Theory]
	[InlineData(8, 20)]
	[InlineData(9, 30)]
	[InlineData(10, 40)]
	public void EnemyTargetsAreSetPerMode(int level, int target)
	{
		// The count is set to 5 beforehand, so the 0 in the label shows that starting the level
		// resets it.
		StatsControl.noOfEnemies = 5;
		Level(level);
		Assert.Equal("0/" + target, Label("noOfEnemiesText"));
	}

	[Fact]
	public void PracticeStopsAtFifteenShots()
	{
		Session s = Level(2);
		// Setting 15 shots makes the next step show the dialog, stop time and raise the count to
		// 16.
		StatsControl.enfPrctce = 15;
		s.Run("wait 0.02");
		Assert.True(Shown("enufPrctsDialog"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(16, StatsControl.enfPrctce);
		s.Run("click Game.enfPrctsHide");
		Assert.False(Shown("enufPrctsDialog"));
		Assert.Equal(1f, Time.timeScale);
		s.Run("click Game.enfprctsNext");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void TheWindHintSkipsItselfAfterFourSeconds()
	{
		// With the 0.1 s from Level, the hint is still up at 3.9 s and gone by 4.2 s, leaving the
		// GUI on and time at normal speed.
		Session s = Level(6).Run("wait 3.8");
		Assert.True(Shown("windIndicator"));
		s.Run("wait 0.3");
		Assert.True(!Shown("windIndicator") && GameController.isGUI && Time.timeScale == 1);
	}

	[Fact]
	public void LevelFlowPausesResumesAndShowsDialogs()
	{
		Session s = Level(5, "BowPick=3");
		Assert.True(Shown("windIndicator") && Shown("bow1") && !Shown("bow4"));
		// Time runs at 0.01 while the wind hint is up.
		Assert.Equal(0.01f, Time.timeScale);
		s.Run("click Game.SkipWindInd");
		Assert.True(!Shown("windIndicator") && GameController.isWindIndicator && GameController.isGUI);
		// In the restarted level the wind hint is not shown again.
		s.Run("click Game.restart", "add Game GameController StatsControl", "wait 0.1");
		Assert.False(Shown("windIndicator"));
		s.Run("click Game.pauseButton");
		Assert.True(Shown("pauseDialog") && !Shown("fireButton") && !Shown("TopBar"));
		Assert.Equal(0.01f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("true", Saved("HZShow"));
		s.Run("click Game.resume");
		Assert.True(!Shown("pauseDialog") && Shown("fireButton") && Shown("weaponbtn") && Shown("TopBar"));
		Assert.Equal(1f, Time.timeScale);
		s.Run("click Game.Zoom");
		Assert.False(GameController.isSnipper);
		s.Run("click Game.StoreBtnFunc");
		Assert.True(Shown("storeGrafix") && Shown("storeCam") && !Shown("playerCam") && GameController.isGUI == false);
		s.Run("click Game.WeaponBtnFunc");
		Assert.True(Shown("weaponGrafix"));
		s.Run("click Game.rcmntWeponDlg");
		Assert.True(Shown("rcmndWeaponDialog"));
		s.Run("click Game.rcmndWeaponDialogHide");
		Assert.True(!Shown("rcmndWeaponDialog") && GameController.isGUI);
		s.Run("click Game.noArrowDialogFunc");
		Assert.True(Shown("noArrowDialog") && !GameController.isGUI);
		s.Run("click Game.noArrowTrue");
		Assert.True(!Shown("noArrowDialog") && Get<GameController>("Game").noArrows);
		s.Run("click Game.BundlePkgsActive");
		Assert.True(Shown("bundlePkgs"));
		s.Run("click Game.BundlePkgsBack");
		Assert.True(!Shown("bundlePkgs") && Time.timeScale == 1);
	}

	[Fact]
	public void OnHorsebackTheColliderRisesAndTheWeaponButtonHides()
	{
		Session s = Start(3);
		// enableHorse is set before Game is added, so the scripts see horseback from their first
		// frames; the weapon button stays hidden even through pause and resume.
		FireButton.enableHorse = true;
		s.Run("add Game GameController StatsControl", "on weaponbtn", "wait 0.6");
		Assert.Equal(1.59f, Obj("playerCapsule").GetComponent<CapsuleCollider>().center.y);
		Assert.False(Shown("weaponbtn"));
		s.Run("click Game.pauseButton", "click Game.resume");
		Assert.False(Shown("weaponbtn"));
	}

	[Theory]
	[InlineData(3, 4)]
	[InlineData(4, 5)]
	[InlineData(5, 6)]
	[InlineData(6, 7)]
	[InlineData(7, 8)]
	[InlineData(8, 9)]
	[InlineData(9, 10)]
	[InlineData(10, 0)]
	[InlineData(2, 0)]
	public void NextLoadsTheFollowingLevelWithItsReward(int level, int next)
	{
		// For levels 3 to 9, next adds 1000 coins to the saved 50 and loads the following level;
		// level 10 and level 2 keep 50 and stay where they are. Every case saves 24 arrows and
		// hideads as true.
		Session s = Level(level, "totalCoins=50", "adsBlock=no");
		s.Run("click Game.SkipWindInd", "click Game.next");
		Assert.Equal(next == 0 ? "50" : "1050", Saved("totalCoins"));
		Assert.Equal(next == 0 ? level : next, Application.loadedLevel);
		Assert.Equal("24", Saved("noOfArrowss"));
		Assert.Equal("true", Saved("hideads"));
	}

	[Fact]
	public void RestartAndMenuReloadTheirLevels()
	{
		// Restart reloads level 6 and takes the arrow count from the saved noOfArrowss of 30; menu
		// then loads level 1 with level select set, so the menu opens on the selection image with
		// time stopped.
		Session s = Level(6, "noOfArrowss=30");
		s.Run("click Game.restart");
		Assert.Contains("loaded level 6", Output.ToString());
		Assert.Equal(30, StatsControl.noOfArrows);
		s.Run("add Game GameController StatsControl", "wait 0.1", "click Game.menu");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(LiveMenu.isLevelSelect);
		s.Run("add Menu LiveMenu", "wait 0.1");
		Assert.True(Shown("selectionIMG") && !Shown("menuBtns"));
		Assert.Equal(0f, Time.timeScale);
	}
}
