/*
 * Registers three scene builders with Engine by name, so that Engine.Load can clear the current
 * objects and call one to rebuild that scene from new GameObjects whose scripts get their public
 * fields filled in. Once a scene is built, Click and Swim drive it. Click finds public instance
 * methods by name on the scripts of active objects and invokes them through reflection. Swim hands
 * the Water object a collision with the object tagged Player. Register must run before any
 * Engine.Load, because Load looks the name up in Engine.scenes and calls what it finds.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's three scenes from its scripts, with their fields set as the scenes' inspectors set them,
/// and sends the player's clicks and the lion's swim to them.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Assigning by key rather than adding makes repeated calls harmless, which matters because the
	/// tests call Register before every load.
	/// </summary>
	public static void Register() {
		Engine.scenes["MainMenu"] = MainMenu;
		Engine.scenes["SelectionScene"] = SelectionScene;
		Engine.scenes["GamePlayScene"] = GamePlayScene;
	}

	/// <summary>
	/// Calls the public method on each script of the active objects that has it, as a button's click does;
	/// says whether any had it.
	/// </summary>
	public static bool Click(string method, params object[] args) {
		// Only methods declared on the script's own type count, so inherited ones such as
		// MonoBehaviour's Invoke never match. The parameter count must equal args.Length. A script
		// that declares two public overloads of that name makes GetMethod throw
		// AmbiguousMatchException.
		var calls = Engine.objects.Where(obj => obj.activeInHierarchy)
			.SelectMany(obj => obj.GetComponents<MonoBehaviour>())
			.Select(script => new { script, method = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly) })
			.Where(call => call.method != null && call.method.GetParameters().Length == args.Length).ToList();
		// The matches are listed in full before any call. A handler that shows or hides objects
		// therefore cannot change which scripts this click reaches, and objects a handler creates,
		// which GameObject's constructor adds to Engine.objects, cannot disturb the enumeration.
		foreach (var call in calls) {
			call.method.Invoke(call.script, args);
		}
		// False is what Program reports as an unknown command and what the tests' Click asserts
		// against.
		return calls.Count > 0;
	}

	/// <summary>
	/// The lion touches the water; says whether there is water in the scene.
	/// </summary>
	public static bool Swim() {
		// Find skips inactive objects, so a hidden Water counts as no water.
		GameObject water = GameObject.Find("Water");
		if (water) {
			// Every component on Water receives OnCollisionEnter with this Collision. If no active
			// object is tagged Player, the collision carries null.
			water.SendMessage("OnCollisionEnter", new Collision(GameObject.FindWithTag("Player")));
		}
		// Object's implicit bool conversion turns a found object into true and null into false.
		return water;
	}

	/// <summary>
	/// A clip carries only its name, which AudioSource.Play prints as "sound: " plus the name; the
	/// tests match on that text.
	/// </summary>
	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}

	static void MainMenu() {
		MainMenuUI menu = new GameObject("MainMenuUI").AddComponent<MainMenuUI>();
		menu.ButtonAudioClip = Clip("button");
		// The ads object starts inactive; the StartGame test expects it to be active after the
		// first StartGame click.
		menu.ads = new GameObject("ads");
		menu.ads.SetActive(false);
	}

	static void SelectionScene() {
		SelectionUI selection = new GameObject("SelectionUI").AddComponent<SelectionUI>();
		selection.ButtonAudioClip = Clip("button");
		selection.loading = new GameObject("loading");
		selection.wrong = new GameObject("wrong");
		selection.gohuntbutton = new GameObject("GoHuntButton");
		selection.rightButton = new GameObject("RightButton");
		selection.Leftbutton = new GameObject("LeftButton");
		selection.LevelArr = new GameObject[5];
		// Each Lock is a child of its Level. A Lock's activeSelf keeps its own flag, but its
		// activeInHierarchy follows its Level, so hiding a level hides its lock too.
		for (int i = 0; i < 5; i++) {
			selection.LevelArr[i] = new GameObject("Level" + i);
			new GameObject("Lock" + i).transform.parent = selection.LevelArr[i].transform;
		}
	}

	static void GamePlayScene() {
		GameObject lion = new GameObject("Lion");
		// Program.Print and Swim find the lion only through this tag.
		lion.tag = "Player";
		ThirdPersonController player = lion.AddComponent<ThirdPersonController>();
		LionController lionController = lion.AddComponent<LionController>();
		lion.AddComponent<Animator>();
		// This is below LionController's default of 200; the Eating test expects eating to bring
		// it back to 200.
		lionController.LionCurrentHealth = 180;
		lionController.healthBar = new GameObject("HealthBar");
		lionController.healthBar.AddComponent<Animator>();
		lionController.EatingBar = new GameObject("EatingBar");
		lionController.HelpingDialogue = new GameObject("HelpingDialogue");

		UIHandler hud = new GameObject("UIHandler").AddComponent<UIHandler>();
		hud.player = player;
		hud.lionController = lionController;
		hud.EatButton = new GameObject("EatButton");
		hud.ShiftButton = new GameObject("ShiftButton");
		// This blue is the value the WalkRunToggle test expects after one ShiftButtonClick, while
		// after Load's first frame it reads gray.
		hud.ShiftButton.AddComponent<Image>().color = new Color(0.2f, 0.6f, 1f, 1f);
		// This Image is assigned to no field here; the Damage test finds it by the name Damage.
		new GameObject("Damage").AddComponent<Image>();
		hud.mainCamera = new GameObject("MainCamera").AddComponent<Camera>();
		hud.frontCamera = new GameObject("FrontCamera").AddComponent<Camera>();
		hud.ButtonAudioClip = Clip("button");
		hud.lionDeathAudioClip = Clip("lion death");
		hud.lionJumpAudioClip = Clip("lion jump");
		hud.lionHitAudioClip = Clip("lion hit");
		hud.PausedController = new GameObject("PausePanel");
		hud.GameoverController = new GameObject("GameOverPanel");
		hud.GamecompleteController = new GameObject("CompletePanel");

		// Water is given the same controller, LionController and ShiftButton the HUD uses, so a
		// swim shows up in the state the HUD reads.
		WaterCollisionHandler water = new GameObject("Water").AddComponent<WaterCollisionHandler>();
		water.player = player;
		water.controller = lionController;
		water.shiftButton = hud.ShiftButton;
		new GameObject("AdInitializer").AddComponent<AdInitializer>();

		PreyInfo prey = new GameObject("PreyInfo").AddComponent<PreyInfo>();
		// With SelectedLevel 3, the PreyTarget test expects MinPreysToCatch to be 4, which is
		// entry 3 of this array.
		prey.MinPreysToCatchLevels = new int[] { 1, 2, 3, 4, 5 };
		prey.GPHandler = hud;

		ScriptingEnablingDisabling children = new GameObject("Children").AddComponent<ScriptingEnablingDisabling>();
		GameObject child = new GameObject("Child");
		child.transform.parent = children.transform;
		child.transform.position = new Vector3(4, 0, 0);
		child.AddComponent<Animation>();
		children.childanim = child.AddComponent<childrenAnim>();
		children.childanim.IdleAnimationNames = new string[] { "Sit", "Lie", "Yawn" };
		children.childanim.playerpositionn = lion;
		// This starts disabled; ChildrenPerLevel expects it enabled at levels 3 and 4, with
		// PlayerChildHandler disabled only at level 3, so the loaded level sets both.
		children.childanim.enabled = false;
		child.AddComponent<NavMeshAgent>().speed = 2;
		children.childmov = child.AddComponent<PlayerChildHandler>();
		children.childmov.destination = lion.transform;
		child.AddComponent<Animals>();

		ObjectFollower follower = new GameObject("Follower").AddComponent<ObjectFollower>();
		follower.gameObject.AddComponent<Animator>();
		// The follower starts 8 units from the lion at the origin, inside detRange 10.
		follower.transform.position = new Vector3(0, 0, 8);
		follower.detRange = 10;
		follower.speed = 2;

		GameObject animal = new GameObject("Animal");
		animal.transform.position = new Vector3(-10, 0, 0);
		animal.AddComponent<NavMeshAgent>();
		playerHandler wandering = animal.AddComponent<playerHandler>();
		// The three points lie in a row at z 5 and x -10, -12 and -14. The WanderingAnimal test
		// expects the animal to stay within those bounds and to reach -14.
		wandering.randomPoint = new Transform[3];
		for (int i = 0; i < 3; i++) {
			wandering.randomPoint[i] = new GameObject("Point" + i).transform;
			wandering.randomPoint[i].position = new Vector3(-10 - 2 * i, 0, 5);
		}
	}
}
