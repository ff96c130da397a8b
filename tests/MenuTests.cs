using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void MenuStartNormalisesKeysAndSoundTogglesItsButtons()
	{
		Session s = Start(1, "Arcade3=yes", "noOfArrowss=10").Run("add Menu LiveMenu", "wait 0.1");
		Assert.Equal("True", Pref("MusicOn"));
		Assert.Equal("True", Pref("SoundOn"));
		Assert.Equal("false", Pref("Arcade3"));
		Assert.Equal("24", Saved("noOfArrowss"));
		Assert.True(Shown("Arcade2Lock"));
		Assert.False(Shown("Arcade2"));
		s.Run("click Menu.sound");
		Assert.Equal("False", Saved("MusicOn"));
		Assert.True(Shown("SoundButtonoff"));
		Assert.False(Shown("SoundButton"));
	}
}
