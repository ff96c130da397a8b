/*
 * Drives game sessions through text commands such as add, move, wait, click and on, then checks
 * the transforms, visibility, statics, saved prefs and printed output that the effect, ending and
 * menu scripts leave behind. Each test starts a session with Start and then advances it by running
 * commands on it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

public class EffectTests
{
	[Fact]
	public void TheEndingFadesThroughItsImagesAndReturnsToTheMenu()
	{
		Session s = Start(10).Run("add Boss lastFight", "add End fadinManage", "wait 0.1");
		Assert.Equal(5, lastFight.SpiderHealth);
		Assert.True(Shown("spiderHealthFront") && Shown("spiderHealthBack"));
		s.Run("wait 1");
		Assert.True(GUI.color.a < 0.8f);
		lastFight.SpiderHealth = 0;
		// After the boss's health reaches zero, the waits step through the ending: 6.2 s to the
		// second-last image, 7 s each to the last image and to moreBattle, then 6.2 s more before
		// level 1 loads.
		s.Run("wait 6.2");
		Assert.True(Shown("SecondLastImg") && !Shown("LastImg") && !GameController.isGUI);
		s.Run("wait 7");
		Assert.True(Shown("LastImg") && !Shown("SecondLastImg"));
		s.Run("wait 7");
		Assert.True(Shown("moreBattle") && !Shown("LastImg"));
		s.Run("wait 6.2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("loaded level 1", Output.ToString());
	}

	[Fact]
	public void MovingEffectsDoWhatTheirCodeSays()
	{
		Session s = Start(3).Run("add Shaker shakerJS", "add Spinner rotateThis", "add Spark moveThisAdvanced", "add Shell aisyheDestroy", "add Box Rigidbody adforce", "move Box 0 5 0", "wait 0.5");
		Assert.True(Obj("Shaker").transform.localPosition.magnitude <= 0.7f);
		// A precision of zero decimal places means the spinner's local x angle must round to
		// exactly 45 after half a second.
		Assert.Equal(45f, Obj("Spinner").transform.localEulerAngles.x, 0);
		// The expected x velocity is written as 3000 times 0.02, which is 60, and it is matched to
		// three decimal places.
		Assert.Equal(3000 * 0.02f, Get<Rigidbody>("Box").velocity.x, 3);
		s.Run("wait 0.6");
		Assert.Equal(Vector3.zero, Obj("Shaker").transform.localPosition);
		Assert.True(Obj("Spark").transform.position.y < 0);
		s.Run("wait 1");
		Assert.Null(Obj("Shell"));
	}

	[Fact]
	public void SceneEffectsFollowTheArcherAndTheScene()
	{
		Session s = Start(3).Run("add Blood instaBlood", "add Pointer lookAtEnemyArrow", "move Pointer 5 0 0", "add Rider horsePlayerAnimSet", "add Limit Rigidbody rotationlimit", "add Display canvasCamSet", "wait 0.1");
		Assert.True(Vector3.Dot(Obj("Pointer").transform.rotation * Vector3.forward, -Vector3.right) > 0.99f);
		Assert.True(Get<Rigidbody>("Limit").freezeRotation);
		rotationlimit.rotationX = 30;
		// After a single 0.02 s step, -370 is expected to come back by one full turn to -10, and
		// rotationX 30 is expected to show up as the local y angle.
		rotationlimit.rotationY = -370;
		s.Run("wait 0.02");
		Assert.Equal(30f, Obj("Limit").transform.localEulerAngles.y, 2);
		Assert.Equal(-10f, rotationlimit.rotationY);
		Obj("ArcherPlayer").animation.Play("hit1");
		s.Run("wait 0.05");
		Assert.NotNull(Obj("bloodPrefab(Clone)"));
		s.Run("wait 1.1");
		Assert.Null(Obj("bloodPrefab(Clone)"));
		Obj("horseSaddle").animation.Play("horseRun");
		s.Run("wait 0.02");
		Assert.True(Obj("ArcherPlayer").animation.IsPlaying("archerRunHorseBow_Take 001"));
		Obj("horseSaddle").animation.Play("horseGetOn");
		s.Run("wait 0.02");
		Assert.True(Obj("ArcherPlayer").animation.IsPlaying("IdleHorseBowShoot"));
		s.Run("on shopGrafix", "wait 0.02");
		Assert.Equal(Get<Camera>("storeCam"), Get<Canvas>("myCanvas").worldCamera);
		s.Run("on topBar", "wait 0.02");
		Assert.Equal(Get<Camera>("playerCam"), Get<Canvas>("myCanvas").worldCamera);
		s.Run("add Hint sayCenter", "wait 0.02");
		// The hint must still be gone after this wait with timeScale at zero.
		Time.timeScale = 0;
		s.Run("wait 0.02");
		Assert.Null(Obj("Hint"));
	}

	[Fact]
	public void TheExampleRunsATypedMenuSession()
	{
		Start(1);
		TextReader input = Console.In;
		// Console.In is swapped for a scripted reader so that Program.Main reads these commands,
		// and the finally block puts it back so a failing Main does not leave later tests reading
		// the script.
		Console.SetIn(new StringReader("add Menu LiveMenu\nwait 0.1\nclick Menu.sound\nshow\nclick Menu.yes\nshow\n"));
		try { Assert.Equal(0, Program.Main(new string[0])); }
		finally { Console.SetIn(input); }
		string shown = Output.ToString();
		Assert.Contains("level 1, timeScale 1", shown);
		Assert.Contains("SoundButtonoff", shown);
		Assert.Contains("pref MusicOn = False", shown);
		Assert.Contains("pref noOfArrowss = 24", shown);
		// EndsWith means the quit line, written after the yes click, must be the last output.
		Assert.EndsWith("Application.Quit: the game would close" + Environment.NewLine, shown);
	}
}
