using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each thing the game does, each starting the game afresh through player/'s scenes,
/// with no stored progress, and playing it by taps, drags and keys as the typed commands do. Points
/// are GUI pixels on the 1024x768 screen, origin top-left.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Debug.Log writes to the console, so redirecting it here lets facts assert on the game's
	/// [device] and [game center] lines. xUnit builds a new instance for each fact, so each one
	/// starts with an empty log.
	/// </summary>
	readonly StringWriter mOutput = new StringWriter();

	/// <summary>
	/// Output is redirected before Engine.Start, so nothing logged at start is lost. DeleteAll
	/// clears the in-memory values and writes an empty PlayerPrefs.txt.
	/// </summary>
	public GameTests()
	{
		Console.SetOut(mOutput);
		Scenes.Register();
		PlayerPrefs.DeleteAll();
		Engine.Start();
	}

	/// <summary>
	/// Each access looks up GameManager again, so these follow whatever object a restart or next
	/// level leaves. They throw a null reference where no GameManager exists, as on the menu.
	/// </summary>
	static ObjectCount Count { get { return GameObject.Find("GameManager").GetComponent<ObjectCount>(); } }
	static XMLHandlerScript Level { get { return GameObject.Find("GameManager").GetComponent<XMLHandlerScript>(); } }

	/// <summary>
	/// This is a plain substring match, so "button 100,450" matches a button at that spot of any
	/// size or image. The quotes in parts like "\"2\"" keep them from also matching "\"20\"".
	/// </summary>
	static bool Drew(string part)
	{
		return Engine.Drawn.Exists(line => line.Contains(part));
	}

	/// <summary>
	/// This counts star images anywhere in the frame, whether on the picker or on the completion
	/// popup.
	/// </summary>
	static int Stars()
	{
		return Engine.Drawn.FindAll(line => line.EndsWith("[star]")).Count;
	}

	/// <summary>
	/// Resources.Load names each asset by its load path, so this gives paths such as
	/// Arts/mainMenuBg.
	/// </summary>
	static string Backdrop(string name)
	{
		return GameObject.Find(name).renderer.material.mainTexture.name;
	}

	static void Menu()
	{
		// The first fact shows the launch screen leaves between 2.9 and 3.1 seconds, so 3.5 always
		// lands on the menu.
		Engine.Wait(3.5f);
	}

	static void Picker()
	{
		Menu();
		// This is the centre of the 122x50 level button drawn at 100,450: 100+61 and 450+25.
		Engine.Tap(161, 475);
		Engine.Wait(0.5f);
	}

	/// <summary>Opens level 1 to 20 from the picker's first page.</summary>
	static void Play(int level)
	{
		Picker();
		// There are five levels to a row, with columns a ninth of the width apart and rows a
		// seventh of the height. For level 7, (7-1)%5=1 and (7-1)/5=1 in integer division, which
		// gives about 372.8,385.7.
		Engine.Tap(259 + 1024 / 9f * ((level - 1) % 5), 276 + 768 / 7f * ((level - 1) / 5));
		Engine.Wait(0.5f);
	}

	/// <summary>On level 1: through the man's rope, then the level-complete popup.</summary>
	static void SaveLevelOne()
	{
		// The drag starts on the bow; where it ends sets the arrow's flight. The 3-second wait
		// leaves time for the completion popup.
		Engine.Drag(650, 568, 758, 737);
		Engine.Wait(3);
	}

	/// <summary>On level 1: into the man.</summary>
	static void HitLevelOne()
	{
		Engine.Drag(650, 568, 770, 668);
		Engine.Wait(0.5f);
	}

	/// <summary>On level 1: down and away.</summary>
	static void Miss()
	{
		// No wait follows, so calls in a loop fire arrows back to back.
		Engine.Drag(650, 568, 650, 468);
	}

	[Fact]
	public void LaunchScreenInitialisesTheServicesAndOpensTheMainMenuAfterThreeSeconds()
	{
		// Checking at 2.9 seconds and again at 3.1 brackets the moment the launch screen gives
		// way.
		Engine.Wait(2.9f);
		Assert.NotNull(GameObject.Find("LaunchScreen"));
		Assert.DoesNotContain("[device] Initialize", mOutput.ToString());
		Engine.Wait(0.2f);
		Assert.Null(GameObject.Find("LaunchScreen"));
		Assert.Contains("[device] Initialize", mOutput.ToString());
		Assert.Equal("Arts/mainMenuBg", Backdrop("MainSceneBg(Clone)"));
		Assert.True(Drew("button 100,450 122x50"));
	}

	[Fact]
	public void InstructionsAndCreditsSwapTheBackgroundAndTheMenuButtonOrEscapeReturns()
	{
		Menu();
		Engine.Tap(298, 607);
		Engine.Frame();
		Assert.Equal("all_in_one_Instr", Backdrop("MainSceneBg(Clone)"));
		Assert.True(Drew("button 830,40 150x60"));
		Assert.False(Drew("button 100,450"));
		Engine.Tap(905, 70);
		Engine.Frame();
		Assert.Equal("Arts/mainMenuBg", Backdrop("MainSceneBg(Clone)"));
		Assert.False(Drew("button 830,40"));

		Engine.Tap(820, 474);
		Engine.Frame();
		Assert.Equal("Arts/credits", Backdrop("MainSceneBg(Clone)"));
		// Escape from credits goes back to the menu and does not quit, unlike Escape on the menu
		// itself.
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("Arts/mainMenuBg", Backdrop("MainSceneBg(Clone)"));
		Assert.True(Drew("button 100,450 122x50"));
		Assert.False(Engine.Quitted);
	}

	[Fact]
	public void HighScoreShowsTheScoreThatALevelCompletionSent()
	{
		Play(1);
		SaveLevelOne();
		// The retry fact shows 500,335 on the popup leads to the main menu; the next tap opens the
		// high score.
		Engine.Tap(500, 335);
		Engine.Wait(0.5f);
		Engine.Tap(676, 606);
		Assert.Contains("[game center] best score 100", mOutput.ToString());
	}

	[Fact]
	public void TheFirstStartIsMutedAndSoundTogglesOnTheMenuAndInTheGame()
	{
		Menu();
		// The stub starts volume at 1, so the game itself mutes on a start with no stored values.
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Drew("[Arts/MainMenuImages/MainMenuSoundOff]"));
		Engine.Tap(920, 600);
		Engine.Frame();
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Drew("[Arts/MainMenuImages/MainMenuSoundOn]"));

		Engine.Tap(161, 475);
		Engine.Wait(0.5f);
		Engine.Tap(259, 276);
		Engine.Wait(0.5f);
		Assert.True(Drew("button 955,35 45x45 [Arts/sound_on]"));
		Engine.Tap(977, 57);
		Engine.Frame();
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Drew("button 955,35 45x45 [Arts/sound_off]"));
	}

	[Fact]
	public void EscapeOnTheMainMenuQuits()
	{
		Menu();
		Assert.False(Engine.Quitted);
		Engine.Key(KeyCode.Escape);
		Assert.True(Engine.Quitted);
	}

	[Fact]
	public void LevelPickerShowsProgressPagesAndReturnsToTheMenu()
	{
		// This is stored before the picker opens; level 1 gets two stars, which Stars counts.
		DataHandler.SetLevelStar(1, 2);
		Picker();
		Assert.True(Drew("\"1\" [Unlock]"));
		Assert.True(Drew("\"2\" [lock]"));
		Assert.Equal(2, Stars());
		// Tapping locked level 2 opens nothing, and the picker stays drawn.
		Engine.Tap(372, 276);
		Engine.Frame();
		Assert.Null(GameObject.Find("GameManager"));
		Assert.True(Drew("\"2\" [lock]"));

		// 850,635 pages down through 1-20, 21-40 and 41-50; the last page draws the disabled down
		// arrow, and 850,280 pages back up.
		Engine.Tap(850, 635);
		Engine.Wait(0.5f);
		Assert.True(Drew("\"21\"") && Drew("\"40\""));
		Assert.False(Drew("\"20\"") || Drew("\"41\""));
		Engine.Tap(850, 635);
		Engine.Wait(0.5f);
		Assert.True(Drew("\"41\"") && Drew("\"50\"") && Drew("[Arts/downDisable]"));
		Assert.False(Drew("\"40\""));
		Engine.Tap(850, 280);
		Engine.Wait(0.5f);
		Assert.True(Drew("\"21\"") && Drew("\"40\""));
		Assert.False(Drew("\"41\""));

		// This is the picker's back button; Escape has the same effect further on.
		Engine.Tap(875, 80);
		Engine.Frame();
		Assert.Null(GameObject.Find("LevelManager"));
		Assert.True(Drew("button 100,450 122x50"));
		Engine.Tap(161, 475);
		Engine.Wait(0.5f);
		Assert.True(Drew("\"1\" [Unlock]"));
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Null(GameObject.Find("LevelManager"));
		Assert.True(Drew("button 100,450 122x50"));
		Assert.False(Engine.Quitted);
	}

	[Fact]
	public void AnOpenLevelStartsWithItsHudMenBackdropAndBow()
	{
		// The stored value counts from 0: the progress fact shows that completing level 1 stores 1
		// and unlocks level 2. Storing 2 lets Play(3) open level 3 later.
		DataHandler.SetUnLockLevel(2);
		Play(1);
		// The HUD shows the level number, the score and the arrows left, which start at 10.
		Assert.True(Drew("label 150,35 190x42 \"1\""));
		Assert.True(Drew("label 385,35 194x44 \"0\""));
		Assert.True(Drew("label 650,35 86x49 \"10\""));
		Assert.Single(Level._manArray);
		Assert.Equal("Arts/PlayArea/color_themes3", Backdrop("PlayArea(Clone)"));
		Assert.Contains("object Bow(Clone) 650,568 [Arts/bow]", Engine.Describe());

		// The game restarts without the constructor's DeleteAll, so the stored unlock stays.
		Engine.Start();
		Play(3);
		Assert.True(Drew("label 150,35 190x42 \"3\""));
		Assert.Equal(3, Level._manArray.Length);
		Assert.Equal(3, Count._manCount);
		Assert.Equal("Arts/PlayArea/color_themes4", Backdrop("PlayArea(Clone)"));
		Assert.Contains("object Bow(Clone) 500,418 [Arts/bow]", Engine.Describe());
	}

	[Fact]
	public void AnArrowIntoAManRaisesHisMeterAndOneThroughHisRopeSavesHim()
	{
		Play(1);
		Transform man = Level._manArray[0].transform;
		HitLevelOne();
		// A hit grows the Meter child past 0.2 and spends one arrow (10 to 9), but the man stays
		// unsaved.
		Assert.True(man.FindChild("Meter").localScale.y > 0.2f);
		Assert.Equal(9, Count._arrowCount);
		Assert.Equal(1, Count._manCount);

		Engine.Drag(650, 568, 758, 737);
		Engine.Wait(0.5f);
		Assert.Null(man.FindChild("Rope"));
		Assert.Equal(0, Count._manCount);
		// One rescue is worth 100 points.
		Assert.Equal(100, Count._ScoreCount);
	}

	[Fact]
	public void LevelCompleteStoresProgressSendsTheScoreAndNextCarriesIt()
	{
		Play(1);
		SaveLevelOne();
		Assert.True(Drew("[Arts/levelCompletedFont]"));
		Assert.Equal(3, Stars());
		Assert.True(Drew("label 300,590 375x59 \"100\""));
		Assert.Equal(3, DataHandler.GetLevelStar(1));
		Assert.Equal(1, DataHandler.GetUnLockLevel());
		Assert.Equal(100, DataHandler.GetHighScore());
		Assert.Contains("[device] Send_Score 100", mOutput.ToString());

		// 500,475 is Next: it carries the score of 100 into level 2, which has two men.
		Engine.Tap(500, 475);
		Engine.Frame();
		Assert.False(Drew("[Arts/levelCompletedFont]"));
		Assert.Equal(2, Level._gameLevel);
		Assert.Equal(2, Count._manCount);
		Assert.True(Drew("label 150,35 190x42 \"2\""));
		Assert.True(Drew("label 385,35 194x44 \"100\""));
		Assert.True(Drew("label 650,35 86x49 \"10\""));
		// Escape in play pauses by setting timeScale to 0, and the level stays loaded.
		Engine.Key(KeyCode.Escape);
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("GameManager"));
	}

	[Fact]
	public void RetryReplaysALevelWhoseStarsAreOnlyRaisedAndMainMenuLeaves()
	{
		Play(1);
		SaveLevelOne();
		// 500,405 is Retry, which resets the score to 0. A second Escape unpauses.
		Engine.Tap(500, 405);
		Engine.Frame();
		Assert.Equal(1, Count._manCount);
		Assert.True(Drew("label 385,35 194x44 \"0\""));
		Assert.True(Drew("label 650,35 86x49 \"10\""));
		Engine.Key(KeyCode.Escape);
		Assert.Equal(0, Time.timeScale);
		Engine.Key(KeyCode.Escape);
		Assert.Equal(1, Time.timeScale);

		Miss();
		SaveLevelOne();
		// After a missed arrow the rescue earns only two stars, while the stored three stay.
		Assert.Equal(2, Stars());
		Assert.False(Drew("label 300,590"));
		Assert.Equal(3, DataHandler.GetLevelStar(1));
		Assert.Equal(1, DataHandler.GetUnLockLevel());

		Engine.Tap(500, 335);
		Engine.Wait(0.5f);
		Assert.Null(GameObject.Find("GameManager"));
		Assert.True(Drew("button 100,450 122x50"));
	}

	[Fact]
	public void AManLeftAloneIsALifeLostAndRetryBringsTheLevelBack()
	{
		Play(1);
		// 38 seconds with no shot loses the man. The game-over popup follows within 4.5 more
		// seconds of the Life Lost text.
		Engine.Wait(38);
		Assert.Contains("guitext LifeLost \"Life Lost\"", Engine.Describe());
		Assert.False(Drew("[Arts/gameOverNew]"));
		Engine.Wait(4.5f);
		Assert.True(Drew("[Arts/gameOverNew]"));

		// On the game-over popup, 500,515 retries with all 10 arrows and the game running.
		Engine.Tap(500, 515);
		Engine.Frame();
		Assert.False(Drew("[Arts/gameOverNew]"));
		Assert.Equal(10, Count._arrowCount);
		Assert.Equal(1, Count._manCount);
		Assert.True(Count._gameStartCondition);
		Engine.Key(KeyCode.Escape);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void FiveHitsOrTenArrowsSpentFailTheLevelAndMainMenuLeaves()
	{
		Play(1);
		// Five hits on level 1's single man fail the level.
		for (int shot = 0; shot < 5; shot++)
			HitLevelOne();
		Engine.Wait(5);
		Assert.True(Drew("[Arts/gameOverNew]"));

		Engine.Tap(500, 515);
		Engine.Frame();
		// Ten misses spend every arrow, and the level fails with nothing left to shoot.
		for (int shot = 0; shot < 10; shot++)
			Miss();
		Assert.Equal(0, Count._arrowCount);
		Engine.Wait(4.5f);
		Assert.True(Drew("[Arts/gameOverNew]"));
		// On the game-over popup, 500,435 leads to the main menu.
		Engine.Tap(500, 435);
		Engine.Wait(0.5f);
		Assert.Null(GameObject.Find("GameManager"));
		Assert.True(Drew("button 100,450 122x50"));
	}

	[Fact]
	public void PauseHoldsTheGameAndFromItLevelsOpensThePickerAndMenuTheMainMenu()
	{
		Play(1);
		// 83,80 pauses the game. While paused, a drag from the bow fires nothing, so 10 arrows
		// remain.
		Engine.Tap(83, 80);
		Engine.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.True(Drew("[Arts/pauseBg]"));
		Engine.Drag(650, 568, 758, 737);
		Assert.Equal(10, Count._arrowCount);
		// 537,390 resumes the game.
		Engine.Tap(537, 390);
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.False(Drew("[Arts/pauseBg]"));
		Engine.Key(KeyCode.Escape);
		Assert.Equal(0, Time.timeScale);
		Engine.Key(KeyCode.Escape);
		Assert.Equal(1, Time.timeScale);

		Engine.Key(KeyCode.Escape);
		// In the pause menu, 820,595 opens the picker and 220,595 the main menu; both restore
		// timeScale 1.
		Engine.Tap(820, 595);
		Engine.Wait(0.5f);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("GameManager"));
		Assert.True(Drew("\"1\" [Unlock]"));

		Engine.Tap(259, 276);
		Engine.Wait(0.5f);
		Assert.Equal(1, Count._manCount);
		Engine.Tap(83, 80);
		Engine.Tap(220, 595);
		Engine.Wait(0.5f);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("GameManager"));
		Assert.True(Drew("button 100,450 122x50"));
	}

	[Fact]
	public void RestartDuringPlayBringsTheMenAndArrowsBack()
	{
		Play(1);
		// A drag that does not start on the bow fires nothing.
		Engine.Drag(300, 300, 400, 400);
		Assert.Equal(10, Count._arrowCount);
		Miss();
		Assert.Equal(9, Count._arrowCount);
		GameObject man = Level._manArray[0];

		// 862,57 restarts the level: the held man reads as false, and the array holds a new man
		// with his rope.
		Engine.Tap(862, 57);
		Engine.Frame();
		Assert.False(man);
		Assert.NotNull(Level._manArray[0].transform.FindChild("Rope"));
		Assert.Equal(1, Count._manCount);
		Assert.Equal(10, Count._arrowCount);
		Assert.Empty(GameObject.FindGameObjectsWithTag("arrow"));
	}

	[Fact]
	public void ProgressOutlivesARestartOfTheGame()
	{
		Play(1);
		SaveLevelOne();
		// The game is rebuilt without clearing the stored values, so level 2 shows unlocked with
		// level 1's three stars.
		Engine.Start();
		Picker();
		Assert.True(Drew("\"2\" [Unlock]"));
		Assert.True(Drew("\"3\" [lock]"));
		Assert.Equal(3, Stars());
		Assert.Equal(100, DataHandler.GetHighScore());
	}
}
