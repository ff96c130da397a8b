/*
 * Checks scene scripts around the archer: crouch and stand taps, a look point for each wave, bow
 * resets after a crouch or mount clip, and triggers that clear the death count, save gems and show
 * the map prompt. Again reruns a level on the save the last run left, so a saved gem must stay
 * hidden in the next run.
 */
using UnityEngine;
using Xunit;
using static Play;

public class WorldTests
{
	[Fact]
	public void CrouchAndStandButtonsSwapTheControls()
	{
		// After 1.5 s on level 8 the archer is drawing. The crouch tap disables the collider and
		// movement at once, and the fire button 2 s later.
		Session s = Start(8).Run("add fireBtn FireButton", "add Handler Handlerjs", "wait 1.5");
		Assert.True(Obj("ArcherPlayer").animation.IsPlaying("shoot"));
		s.Run("tap 150 200");
		Assert.True(Obj("ArcherPlayer").animation.IsPlaying("archerCrouchBow_Take 001"));
		Assert.False(Get<CapsuleCollider>("ArcherPlayer").enabled);
		Assert.False(Get<PlayerRelativeControl>("Player").enabled);
		Assert.True(Get<FireButton>("fireBtn").enabled);
		s.Run("wait 2");
		Assert.False(Get<FireButton>("fireBtn").enabled);
		Assert.True(Obj("ArcherPlayer").animation.IsPlaying("archerCrouchBow_Take 001"));
		Assert.False(Obj("ArcherPlayer").animation.IsPlaying("shoot"));
		// The stand tap restores the collider, movement and fire, and releases the held shot at
		// speed 1.
		s.Run("tap 200 200", "wait 0.3");
		Assert.True(Obj("ArcherPlayer").animation.IsPlaying("shoot"));
		Assert.False(Obj("ArcherPlayer").animation.IsPlaying("archerCrouchBow_Take 001"));
		Assert.True(Get<CapsuleCollider>("ArcherPlayer").enabled && Get<PlayerRelativeControl>("Player").enabled && Get<FireButton>("fireBtn").enabled);
		Assert.Equal(1f, Obj("ArcherPlayer").animation["shoot"].speed);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(3)]
	[InlineData(7)]
	public void EachWaveLooksAtItsPointAndLocksOnce(int wave)
	{
		// The saved wave sets exactly one look point, and only wave 0 leaves movement and firing
		// enabled.
		Session s = Start(9, "waveis=" + wave).Run("add fireBtn FireButton", "add Handler Handlerjs", "wait 0.2");
		bool[] points = { SmoothLookAttt.isPoint1, SmoothLookAttt.isPoint2, SmoothLookAttt.isPoint3, SmoothLookAttt.isPoint4, SmoothLookAttt.isPoint5, SmoothLookAttt.isPoint6, SmoothLookAttt.isPoint7, SmoothLookAttt.isPoint8 };
		for (int i = 0; i < 8; i++) Assert.Equal(i == wave, points[i]);
		Assert.Equal(wave == 0, Get<PlayerRelativeControl>("Player").enabled);
		Assert.Equal(wave == 0, Get<FireButton>("fireBtn").enabled);
		// Movement enabled by hand stays on after more frames, so the lock is applied only once.
		Get<PlayerRelativeControl>("Player").enabled = true;
		s.Run("wait 0.2");
		Assert.True(Get<PlayerRelativeControl>("Player").enabled);
	}

	[Theory]
	[InlineData("ArcherPlayer", "archerCrouch_Take 001", "shoot", 3)]
	[InlineData("horseSaddle", "horseGetOn", "IdleHorseBowShoot", 8)]
	public void CrouchingOrMountingResetsTheBow(string rider, string clip, string shot, int wave)
	{
		Session s = Start(9, "waveis=" + wave).Run("add fireBtn FireButton", "add Handler Handlerjs", "wait 0.2");
		// The clip at 0.6 triggers the reset within a 0.02 s step: general is cleared, idleset is
		// set and the shot speed returns to 1. Controls come back except on the horse wave, 8.
		FireButton.general = true;
		Get<FireButton>("fireBtn").enabled = Get<PlayerRelativeControl>("Player").enabled = false;
		Obj("ArcherPlayer").animation[shot].speed = 0;
		Obj(rider).animation[clip].normalizedTime = 0.6f;
		s.Run("wait 0.02");
		Assert.False(FireButton.general);
		Assert.True(PlayerRelativeControl.idleset);
		Assert.Equal(1f, Obj("ArcherPlayer").animation[shot].speed);
		Assert.Equal(wave != 8, Get<FireButton>("fireBtn").enabled);
		Assert.Equal(wave != 8, Get<PlayerRelativeControl>("Player").enabled);
	}

	[Fact]
	public void TheDeathCountClearsOnTheTrigger()
	{
		Session s = Start(9, "deadCounts=4").Run("add Zone TriggerToSetScripts");
		Handlerjs.deadCount = 4;
		// Only the Player entering clears the count, and the cleared count is saved.
		s.Run("enter Zone Horse");
		Assert.Equal(4, Handlerjs.deadCount);
		s.Run("enter Zone Player");
		Assert.Equal(0, Handlerjs.deadCount);
		Assert.Equal("0", Saved("deadCounts"));
	}

	[Theory]
	[InlineData("GemTrigger", "3", "pickupFunc", 3, false)]
	[InlineData("GemTrigger", "1", "pickupFunc", 1, true)]
	[InlineData("GemTrigger1", "1", "pickupFunc1", 1, true)]
	[InlineData("GemTrigger2", "2", "pickupFunc2", 2, true)]
	[InlineData("GemTrigger3", "", "pickupFunc3", 3, false)]
	[InlineData("GemTrigger4", "", "pickupFunc4", 4, false)]
	public void AGemIsSavedOnceAndStaysTakenInALaterRun(string trigger, string tag, string pickup, int gem, bool sceneChange)
	{
		Session s = Start(5).Run("add Trigger " + trigger, "tag Trigger " + tag, "on Gem" + gem, "wait 0.1");
		Assert.False(Shown("pickup"));
		s.Run("enter Trigger Player");
		Assert.True(Shown("pickup"));
		// The second click saves nothing more: the counter stays at 1 and the gem and prompt are
		// hidden.
		s.Run("click Trigger." + pickup, "click Trigger." + pickup);
		Assert.Equal("true", Saved("gem" + gem));
		Assert.Equal(1, GameController.gemCounter);
		Assert.False(Shown("Gem" + gem) || Shown("pickup"));
		// The next run keeps the gem hidden, and its scene change object shows only in rows marked
		// true.
		Again(5).Run("add Trigger " + trigger, "on Gem" + gem, "wait 0.1");
		Assert.False(Shown("Gem" + gem));
		Assert.Equal(sceneChange, Shown("triggerSceneChange" + gem));
	}

	[Fact]
	public void GemPromptsNeedThePlayerAndTheRightTag()
	{
		// Entry by ArcherPlayer shows no prompt. With no tag command, the Player's click saves
		// nothing and leaves Gem2 in place.
		Session s = Start(5).Run("add Trigger GemTrigger2", "on Gem2", "wait 0.1", "enter Trigger ArcherPlayer");
		Assert.False(Shown("pickup"));
		s.Run("enter Trigger Player", "click Trigger.pickupFunc2");
		Assert.Null(Saved("gem2"));
		Assert.True(Shown("Gem2") && !Shown("pickup"));
		Start(5, "gem3=true", "gem4=true").Run("add Trigger GemTrigger3", "wait 0.1");
		Assert.True(Shown("triggerSceneChange3"));
		// With all four gems saved, the Player entering clears missionComplete, hides Gem4 and the
		// prompt, and the scene changes for gems 2 and 3 show.
		Start(5, "gem1=true", "gem2=true", "gem3=true", "gem4=true").Run("add Trigger GemTrigger", "tag Trigger 4", "on Gem4", "wait 0.1");
		GameController.missionComplete = true;
		s.Run("wait 0.1", "enter Trigger Player");
		Assert.False(GameController.missionComplete);
		Assert.False(Shown("Gem4") || Shown("pickup"));
		Assert.True(Shown("triggerSceneChange2") && Shown("triggerSceneChange3"));
	}

	[Fact]
	public void TheMapPromptShowsOnceNearTheArcher()
	{
		// The prompt shows with the map at x 1.5 but not at x 3. Once hidden, it stays hidden
		// after the map moves away and comes back.
		Session s = Start(6).Run("add Map mapTrigger", "on maps", "move Map 3 0 0", "wait 0.1");
		Assert.False(Shown("pickup"));
		s.Run("move Map 1.5 0 0", "wait 0.1");
		Assert.True(Shown("pickup"));
		s.Run("off pickup", "move Map 9 0 0", "wait 0.1", "move Map 1 0 0", "wait 0.1");
		Assert.False(Shown("pickup"));
		// Picking up the map completes the mission and hides both the map and the prompt.
		s.Run("on pickup", "click Map.mapPickUp");
		Assert.True(GameController.missionComplete);
		Assert.False(Shown("maps") || Shown("pickup"));
	}
}
