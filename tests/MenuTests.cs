/*
 * Checks the menu-side scenes by their scene numbers. Each test starts a scene, steps or runs
 * time, clicks drawn buttons or presses keys, then checks drawn items, PlayerPrefs values and
 * which scene Game.Loaded reports. Timed changes are bracketed by one run just short of the delay
 * and one just past it.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Job01_SplashThenMenuAfterThreeSeconds()
	{
		Game.Start(0);
		Game.Run(1);
		Assert.Contains(Engine.Drawn, d => d.kind == "texture" && d.rect.width == Screen.width);
		// The splash shows a full-screen texture and loads scene 1 between 3 and 3.1 seconds.
		Assert.False(Game.Loaded(1));
		Game.Run(2.1f);
		Assert.True(Game.Loaded(1));
	}

	[Theory]
	[InlineData(0, 5)]
	[InlineData(1, 3)]
	[InlineData(2, 4)]
	public void Job02_MenuStoresDefaultsAndItsButtonsLoadTheirPage(int button, int scene)
	{
		Game.Start(1);
		Game.Step();
		// On its first frame the menu writes its default PlayerPrefs keys, with rated set to "no".
		Assert.True(PlayerPrefs.HasKey("levelCompleted"));
		Assert.Equal("no", PlayerPrefs.GetString("rated"));
		Assert.True(PlayerPrefs.HasKey("startLevel"));
		Assert.Equal(3, Game.Drawn("button").Count);
		Game.Click(Game.Button(button));
		Assert.True(Game.Get<menu>().soundObject.audio.isPlaying);
		// The click sound starts at once, and the page loads between 0.7 and 1 second after the
		// click.
		Game.Run(0.7f);
		Assert.False(Game.Loaded(scene));
		Game.Run(0.3f);
		Assert.True(Game.Loaded(scene));
	}

	[Fact]
	public void Job02_EscapeQuits()
	{
		Game.Start(2);
		Game.Key("escape");
		Assert.Contains("quit", Engine.Events);
	}

	[Fact]
	public void Job03_AboutScrollsWithTheNarrationPausesReplaysAndLeaves()
	{
		Game.Start(3);
		Game.Run(1);
		intro page = Game.Get<intro>();
		float y = page.scrollPos.y;
		Game.Run(1);
		Assert.True(page.scrollPos.y > y && page.audio.isPlaying);
		// The first button pauses both the scroll and the narration. The second click resumes
		// them.
		Game.Click(Game.Button(0));
		y = page.scrollPos.y;
		Game.Run(1);
		Assert.Equal(y, page.scrollPos.y);
		Assert.False(page.audio.isPlaying);
		Game.Click(Game.Button(0));
		Assert.True(page.audio.isPlaying);
		// Once the clip has ended, scrolling stops and the button shows scrollTextures[6].
		Game.Run(page.audio.clip.length + 1);
		Assert.Equal(page.scrollTextures[6].name, Game.Button(0).text);
		Assert.False(page.running);
		Game.Key("escape");
		Assert.True(Game.Loaded(2));
	}

	[Fact]
	public void Job04_ControlsPageDrawsItsScrollViewAndEscapeGoesBack()
	{
		Game.Start(4);
		Game.Step();
		Assert.Equal(4, Game.Drawn("texture").Count);
		Game.Key("escape");
		Assert.True(Game.Loaded(2));
	}

	[Fact]
	public void Job05_HowToPlayScrollsFromFiveAndEscapeLoadsTheSplash()
	{
		Game.Start(20);
		Game.Step();
		var textures = Game.Drawn("texture");
		// The pane sits 288 reference pixels above the centre, scaled by Screen.height/920, and
		// the scroll starts 5 above it.
		float paneY = Screen.height / 2 - 288 * Screen.height / 920f;
		Assert.Equal(paneY - 5, textures[2].rect.y, 2);
		Input.Hold("escape", true);
		Game.Step();
		Assert.True(Game.Loaded(0));
	}

	[Fact]
	public void Job06_MissionSelectOpensUpToTheNextMission()
	{
		Game.Start(5);
		PlayerPrefs.SetInt("levelCompleted", 1);
		// The scene is reloaded so that it reads the newly saved levelCompleted.
		Engine.Load(5);
		Game.Step();
		Assert.Equal(12, Game.Drawn("button").Count);
		Assert.Equal("Mission  12", Game.Drawn("label")[11].text);
		// A locked mission button loads nothing and leaves startLevel at 0.
		Game.Click(Game.Button(2));
		Game.Run(1);
		Assert.False(Game.Loaded(6));
		Assert.Equal(0, PlayerPrefs.GetInt("startLevel"));
		// The open mission stores startLevel 9 and loads scene 6 between 0.7 and 0.9 seconds.
		Game.Click(Game.Button(1));
		Assert.Equal(9, PlayerPrefs.GetInt("startLevel"));
		Game.Run(0.7f);
		Assert.False(Game.Loaded(6));
		Game.Run(0.2f);
		Assert.True(Game.Loaded(6));
	}

	[Fact]
	public void Job06_MouseMovesPanTheStripWithSoundAndEscapeGoesBack()
	{
		Game.Start(5);
		level_select select = Game.Get<level_select>();
		// A moved touch of +10 in x pans the strip to a negative posX while its sound plays.
		// Clearing the touch stops the sound.
		Input.touches = new[] { new Touch { deltaPosition = new Vector2(10, 0), phase = TouchPhase.Moved } };
		Game.Run(0.5f);
		Assert.True(select.posX < 0 && select.audio.isPlaying);
		Input.touches = new Touch[0];
		Game.Step();
		Assert.False(select.audio.isPlaying);
		Game.Key("escape");
		Assert.True(Game.Loaded(2));
	}

	[Fact]
	public void Job07_MissionStartPictureThenLoadingAfterTenSecondsOrEscape()
	{
		Game.Start(6);
		// The picture alone shows until scene 7 loads, between 9.5 and 10.1 seconds, or at once on
		// escape.
		Game.Run(9.5f);
		Assert.Single(Game.Drawn("texture"));
		Assert.False(Game.Loaded(7));
		Game.Run(0.6f);
		Assert.True(Game.Loaded(7));
		Game.Start(6);
		Game.Key("escape");
		Assert.True(Game.Loaded(7));
	}

	[Fact]
	public void Job08_LoadingShowsAQuoteThenTheChosenMission()
	{
		Game.Start(7, 12);
		Game.Step();
		loadingScript screen = Game.Get<loadingScript>();
		// The loading screen uses fonts[1], shows the quote at randVal and the picture at index
		// picture, then loads the chosen mission at about 10 seconds.
		Assert.Same(screen.fonts[1], screen.style.font);
		Assert.Equal(screen.loadTexts[screen.randVal], Game.Drawn("label")[0].text);
		Assert.Equal(screen.textures[screen.picture].name, Game.Drawn("texture")[2].text);
		Game.Run(9.8f);
		Assert.False(Game.Loaded(12));
		Game.Run(0.3f);
		Assert.True(Game.Loaded(12));
	}

	[Fact]
	public void Job08_LoadingPageLoadsAboutAfterTwoSeconds()
	{
		Game.Start(21);
		Game.Run(1.9f);
		Assert.False(Game.Loaded(3));
		Game.Run(0.2f);
		Assert.True(Game.Loaded(3));
	}
}
