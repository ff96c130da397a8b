/*
 * Fires arrows through the archer's shoot animation. Each test starts a level with the controller,
 * stats and fire button, waits for the draw to settle, then presses T or Y or taps. It then checks
 * the animation and the arrow stock in memory, on screen and in the save.
 */
using UnityEngine;
using Xunit;
using static Play;

public class ShootingTests
{
	static Session Archer(int level, params string[] save)
	{
		// Two seconds lets the draw reach its hold, where the clip sits past 70% at speed 0.
		return Start(level, save).Run("add Game GameController StatsControl", "add fireBtn FireButton", "wait 2");
	}

	static AnimationState Shot { get { return Obj("ArcherPlayer").animation["shoot"]; } }

	[Fact]
	public void TheArcherDrawsHoldsAndLoosesOnT()
	{
		Session s = Archer(3);
		Assert.True(Obj("ArcherPlayer").animation.IsPlaying("shoot"));
		Assert.Equal(0f, Shot.speed);
		Assert.True(Shot.normalizedTime > 0.7f);
		Assert.Equal("Bip01_R_Hand", Obj("arrow0").transform.parent.name);
		Assert.Equal("5", Label("arrowsText"));
		// T sets the speed to 1. By 1.5 s the arrow is spent and saved, and the next draw is held
		// again.
		s.Run("key T", "wait 0.1");
		Assert.Equal(1f, Shot.speed);
		s.Run("wait 1.4");
		Assert.Equal("4", Label("arrowsText"));
		Assert.Equal("4", Saved("noOfArrows0"));
		Assert.Equal(0f, Shot.speed);
		s.Run("key T", "wait 1.5");
		Assert.Equal("3", Label("arrowsText"));
	}

	[Fact]
	public void ATapInTheFireAreaLoosesOnlyAtFullDraw()
	{
		// The first tap comes at 0.5 s, before full draw, and spends nothing. The tap at 100 50
		// lies outside the fire area.
		Session s = Start(3).Run("add Game GameController StatsControl", "add fireBtn FireButton", "wait 0.5", "tap 1100 50", "wait 1.5");
		Assert.Equal(5, StatsControl.noOfArrows);
		s.Run("tap 100 50", "wait 1");
		Assert.Equal(5, StatsControl.noOfArrows);
		s.Run("tap 1100 50", "wait 0.5");
		Assert.Equal(4, StatsControl.noOfArrows);
	}

	[Fact]
	public void YPlaysTheShotBack()
	{
		Session s = Archer(3);
		// With ShootAnim cleared, Y runs the shot backwards at speed -1 and spends no arrow.
		FireButton.ShootAnim = false;
		float held = Shot.time;
		s.Run("key Y");
		Assert.Equal(-1f, Shot.speed);
		Assert.True(Shot.time < held);
		Assert.Equal(-1, FireButton.SS4Cam);
		s.Run("wait 1");
		Assert.False(Obj("ArcherPlayer").animation.IsPlaying("shoot"));
		Assert.Equal(5, StatsControl.noOfArrows);
	}

	[Fact]
	public void PracticeSpendsNoArrow()
	{
		Archer(2, "noOfArrows0=9").Run("key T", "wait 1.5");
		Assert.Equal("9", Saved("noOfArrows0"));
		Assert.Equal(9, StatsControl.noOfArrows);
	}

	[Theory]
	[InlineData(0, 8, 24)]
	[InlineData(1, 9, 9)]
	[InlineData(2, 9, 9)]
	[InlineData(3, 9, 9)]
	[InlineData(4, 9, 9)]
	[InlineData(5, 9, 9)]
	public void EachShotSpendsOneOfThePickedStock(int pick, int level, int stock)
	{
		// With pick 0 on level 8 and 24 saved, one shot saves 23, yet the next run's label shows
		// 24. The other picks show the spent count, so 9 becomes 8.
		Archer(level, "ArrowPick=" + pick, "noOfArrows" + pick + "=" + stock).Run("key T", "wait 1.5");
		Assert.Equal((stock - 1).ToString(), Saved("noOfArrows" + pick));
		Assert.Equal(stock - 1, StatsControl.noOfArrows);
		Again(level).Run("add Game GameController StatsControl", "wait 0.1");
		Assert.Equal((pick == 0 ? stock : stock - 1).ToString(), Label("arrowsText"));
	}

	[Theory]
	[InlineData(true, 2, 1, true)]
	[InlineData(true, 0, 0, false)]
	[InlineData(false, 2, 2, false)]
	public void FireArrowsAreSpentWhileTheyLast(bool fire, int stock, int left, bool stillFire)
	{
		// Fire arrows drop by one while any remain, and at zero the flag turns off. The normal
		// stock drops to 23 in every row.
		Session s = Archer(8, "fireEffctTwo=yes", "noOfFireArrow=" + stock);
		PlayerFireArrow.isFireArrow = fire;
		s.Run("key T", "wait 1.5");
		Assert.Equal(left, StatsControl.noOfFireArrow);
		Assert.Equal(stillFire, PlayerFireArrow.isFireArrow);
		Assert.Equal(23, StatsControl.noOfArrows);
	}

	[Fact]
	public void NoArrowIsSpentFromAnEmptyStock()
	{
		// The second shot finds the stock at 0 and leaves it there.
		Session s = Archer(8, "ArrowPick=5", "noOfArrows5=1").Run("key T", "wait 1.5", "key T", "wait 1.5");
		Assert.Equal("0", Saved("noOfArrows5"));
		Assert.Equal(0, StatsControl.noOfArrows);
	}
}
