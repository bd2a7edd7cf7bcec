/*
 * Each test rebuilds a scene through Scenes and Engine, drives it by clicking method names as
 * Program does, and steps frames of 0.02 scaled seconds. It then checks which objects are active,
 * PlayerPrefs, the time scale, or the lines the stubs print. Engine, PlayerPrefs and
 * Time.timeScale are static and shared between tests. Load therefore resets the two prefs that are
 * checked and the time scale, but other keys such as ACU carry over. Said captures console output
 * so that sounds, ads and opened URLs can be checked.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of ../shared/jobs.md, through the scenes that play/ builds, clicked as play/ clicks.
/// </summary>
public class GameTests {
	/// <summary>
	/// The extra frame runs Start and the first Update on every active script, so each test begins
	/// from the scene as it stands after one frame.
	/// </summary>
	static void Load(string scene, int selected = 0, int unlocked = 0) {
		Scenes.Register();
		PlayerPrefs.SetInt("SelectedLevel", selected);
		PlayerPrefs.SetInt("UnlockedLevels", unlocked);
		// A pause or game over in an earlier test leaves timeScale at 0, which would make every
		// frame advance no time.
		Time.timeScale = 1;
		Engine.Load(scene);
		Engine.Frame();
	}

	static void Frames(float seconds) {
		// The count rounds to whole frames, so 0.5 s is 25 frames and 1.9 s is 95. Time is scaled,
		// so at timeScale 0 the frames still run but no Invoke comes due.
		for (int i = 0; i < Math.Round(seconds / Engine.frame); i++) {
			Engine.Frame();
		}
	}

	/// <summary>
	/// Everything written to Console while action runs is returned as one string, including the
	/// stubs' sound, ad and open lines.
	/// </summary>
	static string Said(Action action) {
		TextWriter console = Console.Out;
		StringWriter said = new StringWriter();
		Console.SetOut(said);
		action();
		Console.SetOut(console);
		return said.ToString();
	}

	/// <summary>
	/// This fails the test when no active script declares the method with that many parameters.
	/// </summary>
	static void Click(string method, params object[] args) {
		Assert.True(Scenes.Click(method, args));
	}

	/// <summary>
	/// This searches all objects, active or not, unlike GameObject.Find; First throws when the name
	/// is absent.
	/// </summary>
	static GameObject Obj(string name) {
		return Engine.objects.First(obj => obj.name == name);
	}

	static bool Shown(string name) {
		return Obj(name).activeInHierarchy;
	}

	/// <summary>
	/// This returns the first component of type T, in the order objects were created.
	/// </summary>
	static T Get<T>() {
		return Engine.objects.Select(obj => obj.GetComponent<T>()).First(component => component != null);
	}

	[Fact]
	public void StartGame() {
		Load("MainMenu");
		Assert.Contains("sound: button", Said(() => Click("StartGame")));
		// LoadLevel only records the scene, so the frame after a click is where any load happens;
		// the scene name afterwards shows whether the click asked for one.
		Engine.Frame();
		Assert.Equal("MainMenu", Engine.scene);
		Assert.True(Shown("ads"));
		Assert.Equal(1, PlayerPrefs.GetInt("ACU"));
		Assert.Contains("ad: interstitial shown", Said(() => Click("StartGame")));
		Engine.Frame();
		Assert.Equal("SelectionScene", Engine.scene);
	}

	[Fact]
	public void MoreAppsAndLikeGame() {
		Load("MainMenu");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=", Said(() => Click("MoreApp")));
		Assert.Contains("open https://play.google.com/store/apps/details?id=", Said(() => Click("LikeGame")));
	}

	[Fact]
	public void BrowseLevels() {
		Load("SelectionScene", 3, 2);
		// SelectedLevel was loaded as 3, yet the selection scene starts from 0.
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.False(Shown("LeftButton"));
		// Five clicks from level 0 end at 4, so a click past the last level leaves it there.
		for (int level = 1; level <= 5; level++) {
			Click("RightButtonOnClick");
		}
		Assert.Equal(4, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal(new[] { "Level4" }, Engine.objects.Where(obj => obj.activeInHierarchy && obj.name.StartsWith("Level")).Select(obj => obj.name));
		Assert.False(Shown("RightButton"));
		Assert.True(Shown("LeftButton"));
		// With UnlockedLevels 2, levels 0 to 2 show no lock, and levels 3 and 4 keep theirs.
		Assert.Equal(new[] { false, false, false, true, true }, Enumerable.Range(0, 5).Select(i => Obj("Lock" + i).activeSelf));
		for (int level = 3; level >= -1; level--) {
			Click("LeftButtonOnClick");
		}
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.True(Shown("RightButton"));
		Assert.False(Shown("LeftButton"));
	}

	[Fact]
	public void LockedLevelWarning() {
		Load("SelectionScene");
		// With UnlockedLevels 0, level 1 is locked, so after a frame the warning shows and the
		// hunt button hides.
		Click("RightButtonOnClick");
		Engine.Frame();
		Assert.True(Shown("wrong"));
		Assert.False(Shown("GoHuntButton"));
		Click("LeftButtonOnClick");
		Engine.Frame();
		Assert.False(Shown("wrong"));
		Assert.True(Shown("GoHuntButton"));
	}

	[Fact]
	public void GoHunt() {
		Load("SelectionScene");
		Click("RightButtonOnClick");
		Click("GoHunt");
		Assert.True(Shown("wrong"));
		Assert.False(Shown("loading"));
		// A GoHunt on a locked level loads nothing.
		Engine.Frame();
		Assert.Equal("SelectionScene", Engine.scene);
		Click("LeftButtonOnClick");
		Click("GoHunt");
		Assert.True(Shown("loading"));
		Engine.Frame();
		Assert.Equal("GamePlayScene", Engine.scene);
	}

	[Fact]
	public void Back() {
		Load("SelectionScene");
		Assert.Contains("sound: button", Said(() => Click("Back")));
		Engine.Frame();
		Assert.Equal("MainMenu", Engine.scene);
	}

	[Fact]
	public void WalkRunToggle() {
		Load("GamePlayScene");
		Image button = Obj("ShiftButton").GetComponent<Image>();
		Assert.Equal(Color.gray, button.color);
		Click("ShiftButtonClick");
		Assert.True(Get<ThirdPersonController>().walking);
		Assert.Equal(new Color(0.2f, 0.6f, 1f, 1f), button.color);
		Click("ShiftButtonClick");
		Assert.False(Get<ThirdPersonController>().walking);
		Assert.Equal(Color.gray, button.color);
	}

	[Fact]
	public void Jump() {
		Load("GamePlayScene");
		ThirdPersonController lion = Get<ThirdPersonController>();
		// Land is due 0.5 s after the frame that starts the jump. Frames(0.5f) runs 25 frames of
		// 0.02 s, and Engine's 1e-6 tolerance lets the 25th frame reach it despite float sums. A
		// second click while airborne plays no sound.
		Assert.Contains("sound: lion jump", Said(() => Click("JumpButtonClick")));
		Engine.Frame();
		Assert.False(lion.Grounded);
		Assert.DoesNotContain("lion jump", Said(() => Click("JumpButtonClick")));
		Frames(0.5f);
		Assert.True(lion.Grounded);
		Assert.False(lion.isJumping);
	}

	[Fact]
	public void AttackAndEat() {
		Load("GamePlayScene");
		Animator animator = Obj("Lion").GetComponent<Animator>();
		Click("AttackButtonClick");
		Assert.True(animator.GetBool("Attack"));
		Assert.False(animator.GetBool("Eat"));
		Click("EatButtonClick");
		Assert.True(animator.GetBool("Eat"));
	}

	[Fact]
	public void Eating() {
		Load("GamePlayScene");
		LionController lion = Get<LionController>();
		Animator healthBar = lion.healthBar.GetComponent<Animator>();
		Click("EatButtonPress");
		Assert.True(Shown("EatButton"));
		// The bar starts empty and grows while eating goes on.
		Assert.Equal(0, lion.EatingBar.transform.localScale.x);
		Frames(1);
		Click("EatButtonPress");
		Assert.True(lion.EatingBar.transform.localScale.x > 0.4f);
		// Starting from 180, about 2.2 s of eating leaves 200, hides EatButton and raises the
		// alarm; the alarm clears within another 2 s.
		Frames(1.2f);
		Assert.Equal(200, lion.LionCurrentHealth);
		Assert.False(Shown("EatButton"));
		Assert.True(healthBar.GetBool("HelthBarAlarm"));
		Frames(2);
		Assert.False(healthBar.GetBool("HelthBarAlarm"));
		lion.LionCurrentHealth = 190;
		Click("EatButtonPress");
		Frames(2.2f);
		// At 190 the same eating changes nothing.
		Assert.Equal(190, lion.LionCurrentHealth);
		Assert.False(healthBar.GetBool("HelthBarAlarm"));
	}

	[Fact]
	public void Damage() {
		Load("GamePlayScene");
		Image damage = Obj("Damage").GetComponent<Image>();
		Animator healthBar = Get<LionController>().healthBar.GetComponent<Animator>();
		Assert.Contains("sound: lion hit", Said(() => Click("DoDamage")));
		Assert.Equal(1, damage.color.a);
		Assert.True(healthBar.GetBool("HelthBarAlarm"));
		Frames(0.2f);
		// The alpha falls from 1 to 0.8 over 10 frames.
		Assert.Equal(0.8f, damage.color.a, 3);
		Frames(1.9f);
		Assert.True(healthBar.GetBool("Idle"));
		Assert.False(healthBar.GetBool("HelthBarAlarm"));
	}

	[Fact]
	public void PauseAndResume() {
		Load("GamePlayScene");
		Assert.Contains("ad: interstitial shown", Said(() => Click("PauseButtonClick")));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("PausePanel"));
		Click("GameOver");
		// While paused, timeScale 0 means 3 s of frames advance no time, so the game-over panel
		// stays hidden until 2.1 s after Resume.
		Frames(3);
		Assert.False(Shown("GameOverPanel"));
		Click("ResumeButtonClick");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("PausePanel"));
		Frames(2.1f);
		Assert.True(Shown("GameOverPanel"));
	}

	[Fact]
	public void GameOver() {
		Load("GamePlayScene");
		Assert.Contains("sound: lion death", Said(() => Click("GameOver")));
		// The panel appears between 1.9 s and 2.1 s after GameOver, together with an ad and a
		// pause.
		Frames(1.9f);
		Assert.False(Shown("GameOverPanel"));
		Assert.Contains("ad: interstitial shown", Said(() => Frames(0.2f)));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("GameOverPanel"));
	}

	[Fact]
	public void GameComplete() {
		Load("GamePlayScene", 2, 1);
		Click("Gamecomplete");
		Frames(2.9f);
		Assert.False(Shown("CompletePanel"));
		Assert.Contains("ad: interstitial shown", Said(() => Frames(0.2f)));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("CompletePanel"));
		// Completing level 2 with UnlockedLevels 1 raises it to 3.
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevels"));
		Load("GamePlayScene", 0, 3);
		Click("Gamecomplete");
		Frames(3.1f);
		// Completing level 0 with UnlockedLevels 3 leaves it at 3, so the value is not lowered.
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevels"));
	}

	[Fact]
	public void NextLevel() {
		Load("GamePlayScene", 3);
		GameObject lion = Obj("Lion");
		Click("NextButtonClick");
		// Two frames: the first performs the pending load, giving a new Lion.
		Frames(0.04f);
		Assert.Equal(4, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.NotSame(lion, Obj("Lion"));
		// At the last level, 4, another click keeps SelectedLevel at 4 and the scene
		// GamePlayScene.
		Click("NextButtonClick");
		Engine.Frame();
		Assert.Equal(4, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal("GamePlayScene", Engine.scene);
	}

	[Fact]
	public void RetryAndHome() {
		Load("GamePlayScene");
		GameObject lion = Obj("Lion");
		Click("PauseButtonClick");
		Click("RetryButtonClick");
		Assert.Equal(1, Time.timeScale);
		Frames(0.04f);
		Assert.NotSame(lion, Obj("Lion"));
		Click("PauseButtonClick");
		// Home prints the AdInitializer's line and restores timeScale to 1 before leaving.
		Assert.Contains("ad: ads shown", Said(() => Click("HomeButtonClick")));
		Assert.Equal(1, Time.timeScale);
		Engine.Frame();
		Assert.Equal("SelectionScene", Engine.scene);
	}

	[Fact]
	public void SwitchCamera() {
		Load("GamePlayScene");
		Assert.False(Shown("FrontCamera"));
		Click("SwitchCamera");
		Assert.True(Shown("FrontCamera"));
		Click("SwitchCamera");
		Assert.False(Shown("FrontCamera"));
	}

	[Fact]
	public void HelpDialogOk() {
		Load("GamePlayScene");
		Assert.True(Shown("HelpingDialogue"));
		Click("HelpingTextOkButtonOnClick");
		Assert.False(Shown("HelpingDialogue"));
	}

	[Fact]
	public void Water() {
		Load("GamePlayScene");
		ThirdPersonController player = Get<ThirdPersonController>();
		Image button = Obj("ShiftButton").GetComponent<Image>();
		// A collision with an object other than the lion changes nothing.
		Obj("Water").SendMessage("OnCollisionEnter", new Collision(Obj("Follower")));
		Assert.False(player.walking);
		Assert.False(Get<LionController>().isLionInWater);
		Assert.Equal(Color.gray, button.color);
		Assert.True(Scenes.Swim());
		Assert.True(player.walking);
		Assert.True(Get<LionController>().isLionInWater);
		Assert.Equal(new Color(1f, 0.818f, 0f, 1), button.color);
	}

	[Fact]
	public void Follower() {
		Load("GamePlayScene");
		ObjectFollower follower = Get<ObjectFollower>();
		Frames(0.5f);
		// Load's frame plus 25 more makes 26 frames of 0.04 units at speed 2, and 8 minus 1.04 is
		// 6.96. The follower faces the lion along negative z.
		Assert.Equal(6.96f, follower.transform.position.z, 3);
		Assert.Equal(-1, follower.transform.forward.z, 3);
		Assert.Equal(2, follower.GetComponent<Animator>().GetFloat("Speed"));
		Frames(4);
		Assert.InRange(follower.MinReachDistance, 1, 4.99f);
		Assert.Equal(0, follower.GetComponent<Animator>().GetFloat("Speed"));
		// It stops at MinReachDistance, overshooting by less than one frame's 0.04-unit step.
		Assert.InRange(follower.transform.position.z, follower.MinReachDistance - 0.04f, follower.MinReachDistance);
		follower.transform.position = new Vector3(0, 0, 10);
		Frames(0.5f);
		// At distance 10, exactly detRange, the follower stays put.
		Assert.Equal(10, follower.transform.position.z);
	}

	[Fact]
	public void ChildFollowing() {
		Load("GamePlayScene");
		Transform lion = Obj("Lion").transform;
		Transform child = Obj("Child").transform;
		lion.position = new Vector3(4, 0, 10);
		Frames(1);
		// Starting about 10 apart, 50 frames at speed 2 close about 2 units, leaving about 8.
		Assert.InRange((lion.position - child.position).magnitude, 7.95f, 8.05f);
	}

	[Fact]
	public void WanderingAnimal() {
		Load("GamePlayScene");
		Transform animal = Obj("Animal").transform;
		Frames(1);
		Assert.Equal(-10, animal.position.x);
		// One second at the default speed of 3.5 moves the animal 3.5 along z toward Point0 at z
		// 5.
		Assert.Equal(3.5f, animal.position.z, 3);
		Frames(1);
		float least = 0;
		// 1500 frames are 30 s, during which the animal stays on z 5 between the points and
		// reaches x -14.
		for (int i = 0; i < 1500; i++) {
			Engine.Frame();
			Assert.Equal(5, animal.position.z);
			Assert.InRange(animal.position.x, -14, -10);
			least = Math.Min(least, animal.position.x);
		}
		Assert.Equal(-14, least);
		Load("GamePlayScene");
		animal = Obj("Animal").transform;
		animal.GetComponent<NavMeshAgent>().stoppingDistance = 0.5f;
		least = 0;
		for (int i = 0; i < 150; i++) {
			Engine.Frame();
			least = Math.Min(least, animal.position.x);
		}
		// Even with a stopping distance, the animal moves past x -11 within 150 frames.
		Assert.True(least < -11);
	}

	[Fact]
	public void PreyTarget() {
		Load("GamePlayScene", 3);
		Assert.Equal(4, Get<PreyInfo>().MinPreysToCatch);
	}

	/// <summary>
	/// Level 0 only moves the child, level 3 only idles it, and level 4 does both.
	/// </summary>
	[Theory]
	[InlineData(0, false, true)]
	[InlineData(3, true, false)]
	[InlineData(4, true, true)]
	public void ChildrenPerLevel(int level, bool idle, bool moving) {
		Load("GamePlayScene", level);
		Assert.Equal(idle, Get<childrenAnim>().enabled);
		Assert.Equal(moving, Get<PlayerChildHandler>().enabled);
	}

	[Fact]
	public void ChildrenIdleAnimations() {
		Load("GamePlayScene", 3);
		string said = Said(() => Frames(2.5f));
		// Over 2.5 s the child starts two idle animations, and the one playing afterwards is from
		// IdleAnimationNames.
		Assert.Equal(2, said.Split('\n').Count(line => line.StartsWith("Child animation: ")));
		Assert.Contains(Get<childrenAnim>().IdleAnimationNames, name => Obj("Child").GetComponent<Animation>().IsPlaying(name));
	}
}
