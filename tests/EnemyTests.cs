/*
 * Checks enemy scripts in short sessions: temple triggers that show enemies or hide the boat when
 * a given object enters, the switch between patrol and attack over timed waits and its stop on a
 * dying clip, the logic that shows the boat and switches once no tagged enemy remains, the dog
 * sent by a dying archer, a closing arrow, and the stag that runs near the player and walks when
 * far.
 */
using UnityEngine;
using Xunit;
using static Play;

public class EnemyTests
{
	[Theory]
	[InlineData("triggerTemple1", "Archer1", "ArcherPlayer")]
	[InlineData("triggerTemple3", "Archer3", "Player")]
	[InlineData("triggerTemple4", "Archer4", "ArcherPlayer")]
	[InlineData("triggerTemple5", "Archer2", "Player")]
	[InlineData("triggerSwordMen", "SwordMan", "Player")]
	public void ThePlayerWakesTheEnemies(string trigger, string enemy, string who)
	{
		// The enemy itself entering the trigger must not show it; only the named entrant does.
		Session s = Start(9).Run("add Archer1 ArcherEnemyAI", "off Archer1", "add " + enemy + " ArcherEnemyAI", "off " + enemy, "add Temple " + trigger, "enter Temple " + enemy);
		Assert.False(Shown(enemy));
		// The AI is disabled first so that the last assertion can tell which triggers turn it back
		// on: only temples 4 and 5 do, while the others only show the enemy.
		Get<ArcherEnemyAI>(enemy).enabled = false;
		s.Run("enter Temple " + who);
		Assert.True(Shown(enemy));
		Assert.Equal(trigger == "triggerTemple4" || trigger == "triggerTemple5", Get<ArcherEnemyAI>(enemy).enabled);
	}

	[Fact]
	public void EnemyArchersSwitchToAttackInTheirZoneAndTheBoatHides()
	{
		Session s = Start(9).Run("add Archer1 PatrolBehaviornew ArcherEnemyAI", "add Archer2 PatrolBehaviornew ArcherEnemyAI", "add EnemyArcher3", "add Zone triggerTemple2", "enter Zone EnemyArcher3");
		Assert.False(Get<PatrolBehaviornew>("Archer1").enabled);
		Assert.True(Get<PatrolBehaviornew>("Archer2").enabled);
		// The Player entering the dock leaves the boat showing; only ArcherPlayer entering hides
		// it.
		s.Run("add Dock templeTriggerBoat", "on Boat", "enter Dock Player");
		Assert.True(Shown("Boat"));
		s.Run("enter Dock ArcherPlayer");
		Assert.False(Shown("Boat"));
	}

	[Fact]
	public void SwitchScriptTurnsPatrolAndAttackUntilDying()
	{
		Session s = Start(9).Run("add ArcherEnemy PatrolBehaviornew ArcherEnemyAI Animation", "add Switch SwitchScript Animation", "wait 1.1");
		Assert.True(Get<PatrolBehaviornew>("ArcherEnemy").enabled && !Get<ArcherEnemyAI>("ArcherEnemy").enabled);
		Assert.True(Obj("ArcherEnemy").animation.IsPlaying("ARCH_Run"));
		// Timeline: patrol runs at 1.1 s, attack replaces it by 5.1 s, and patrol is back by 13.1
		// s.
		s.Run("wait 4");
		Assert.True(!Get<PatrolBehaviornew>("ArcherEnemy").enabled && Get<ArcherEnemyAI>("ArcherEnemy").enabled);
		s.Run("wait 8");
		Assert.True(Get<PatrolBehaviornew>("ArcherEnemy").enabled);
		// After each click, playing ARCH_Dying for only 0.1 s is enough to hold the flags: nine
		// seconds after the clip stops, they still show what the click set.
		foreach (string turn in new[] { "ReverseScriptSwitch", "ScriptSwitch" })
		{
			s.Run("click Switch." + turn);
			bool patrol = Get<PatrolBehaviornew>("ArcherEnemy").enabled;
			Obj("Switch").animation.Play("ARCH_Dying");
			s.Run("wait 0.1");
			Obj("Switch").animation.Stop();
			s.Run("wait 9");
			Assert.Equal(patrol, Get<PatrolBehaviornew>("ArcherEnemy").enabled);
			Assert.NotEqual(patrol, Get<ArcherEnemyAI>("ArcherEnemy").enabled);
		}
	}

	[Fact]
	public void BoatsAndSwitchesAppearOnceNoEnemyArcherRemains()
	{
		// Tagging Enemy as EnemyArcher1 gives the logic a living enemy, and turning that object
		// off counts as none remaining.
		Session s = Start(9).Run("add Enemy", "tag Enemy EnemyArcher1", "add Logic SwitchLogic FortreasureBoat", "wait 0.1");
		Assert.False(Shown("boat") || Shown("arrow3"));
		s.Run("off Enemy", "wait 0.1");
		Assert.True(Shown("boat") && Shown("pedestal"));
		Assert.False(Shown("arrow3"));
		// Setting check brings out arrow3 and switchTrigger1, and whatever is turned off
		// afterwards must stay off.
		Get<SwitchLogic>("Logic").check = true;
		s.Run("wait 0.1");
		Assert.True(Shown("arrow3") && Shown("switchTrigger1"));
		s.Run("off boat", "off switchTrigger1", "wait 0.1");
		Assert.False(Shown("boat") || Shown("switchTrigger1"));
	}

	[Theory]
	[InlineData("ARCH_Dying")]
	[InlineData("deathWeapon")]
	public void ADyingArcherSendsTheDogOnce(string clip)
	{
		Session s = Start(10).Run("add Dog DogControl PatrolBehaviornew", "off Dog", "add Master sendDog Animation", "wait 0.1");
		// The dog starts hidden with DogControl disabled, so the assertions show that the dying
		// clip both shows it and enables both scripts; hidden again, it stays hidden, so it is
		// sent only once.
		Get<DogControl>("Dog").enabled = false;
		Obj("Master").animation.Play(clip);
		s.Run("wait 0.1");
		Assert.True(Shown("Dog") && Get<DogControl>("Dog").enabled && Get<PatrolBehaviornew>("Dog").enabled);
		s.Run("off Dog", "wait 0.1");
		Assert.False(Shown("Dog"));
	}

	[Fact]
	public void AnArrowClosingInCountsAsClose()
	{
		// An untagged object entering does nothing; only once Shaft is tagged arrow0 does the same
		// entry set isclosed.
		Session s = Start(3).Run("add Target justForClose", "add Shaft", "enter Target Shaft");
		Assert.False(StatsControl.isclosed);
		s.Run("tag Shaft arrow0", "enter Target Shaft");
		Assert.True(StatsControl.isclosed);
	}

	[Fact]
	public void TheStagFleesNearThePlayerAndWalksFarAway()
	{
		// At x 20 the stag walks on patrol; at x 3 it runs with patrol off and is expected at (3,
		// 0, 2.5) after 0.05 s; at x 6 it still runs and has moved; at x 9 it walks again; and
		// stagExcited makes it run even there.
		Session s = Start(10).Run("add Stag moveaway CharacterController PatrolBehaviornew Animation", "move Stag 20 0 0", "wait 0.1");
		Assert.True(Obj("Stag").animation.IsPlaying("walk") && Get<PatrolBehaviornew>("Stag").enabled);
		s.Run("move Stag 3 0 0", "wait 0.05");
		Assert.True(Obj("Stag").animation.IsPlaying("run") && !Get<PatrolBehaviornew>("Stag").enabled);
		Assert.Equal(new Vector3(3, 0, 2.5f), Obj("Stag").transform.position);
		s.Run("move Stag 6 0 0", "wait 0.1");
		Assert.True(Obj("Stag").animation.IsPlaying("run"));
		Assert.NotEqual(new Vector3(6, 0, 0), Obj("Stag").transform.position);
		s.Run("move Stag 9 0 0", "wait 0.1");
		Assert.True(Obj("Stag").animation.IsPlaying("walk") && Get<PatrolBehaviornew>("Stag").enabled);
		FireButton.stagExcited = true;
		s.Run("wait 0.1");
		Assert.True(Obj("Stag").animation.IsPlaying("run"));
	}
}
