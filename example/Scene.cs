// The host's part of the start: lays out the scene as the Unity inspector would, with every
// field pointing where its name says, and turns typed commands into taps, keys and time.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// Must run before the first Command: it makes Build Host's scene loader, so
	/// Application.LoadLevel rebuilds this layout at the end of that frame; the first Frame then
	/// runs Start and Update for what home shows.
	/// </summary>
	public static void Start()
	{
		Host.SceneLoader = Build;
		Build(0);
		Host.Frame();
	}

	/// <summary>
	/// The parent is set before localPosition because setting a parent keeps the world position; x
	/// and y therefore end up relative to the parent.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
	{
		var o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, 0);
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// On an object already active in the hierarchy, AddComponent runs Awake and OnEnable before
	/// set assigns any field, which is why panels are filled while hidden.
	/// </summary>
	static T Add<T>(GameObject o, Action<T> set = null) where T : Component, new()
	{
		var c = o.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	static GameObject Label(string name, GameObject parent, float x, float y)
	{
		var o = Make(name, parent, x, y);
		Add<UILabel>(o);
		return o;
	}

	/// <summary>
	/// Depth 0 still overlaps, since every object here sits at z 0 and the overlap test compares
	/// with &lt;=.
	/// </summary>
	static void Box(GameObject o, float width, float height) => Add<BoxCollider>(o, c => c.size = new Vector3(width, height, 0));

	// Roots are built hidden, so that Awake and OnEnable find their fields set, as on a scene load.
	public static void Build(int level)
	{
		// Built only when no root already has a DialogAd, so an ads object that survived a level
		// load is not doubled when Build runs again.
		if (!Host.Roots.Any(t => t.GetComponent<DialogAd>() != null))
		{
			var ads = Make("ads", active: false);
			Add<DialogAd>(ads); Add<ApplovinAd>(ads); Add<FullScreenAd>(ads); Add<MyLocalNotification>(ads);
			ads.SetActive(true);
			// Renamed only after SetActive(true) has run the behaviours' Awake and OnEnable.
			// RevMob.ShowPopup finds its listener by this name with GameObject.Find.
			ads.name = DialogAd.instance.revmob.listenerObjectName;
		}
		// Every panel starts hidden and only home is shown, as Build's last step; prefabs stays
		// hidden, so candy, coin and point serve as templates that never run Start or Update
		// themselves.
		GameObject home = Make("homescreen", active: false), policy = Make("policywindow", active: false),
			store = Make("storepanel", active: false), game = Make("game", active: false),
			over = Make("gameover", active: false), prefabs = Make("prefabs", active: false);

		Add<BtnPlay>(Make("play", home), b => b.nextPanel = game);
		var toStore = Make("store", home);
		Add<inStore>(toStore);
		Add<opennextpanel>(toStore, o => { o.prevPanl = home; o.nxtPanl = store; });
		Add<PolicyScript>(Make("policy", home), p => { p.tag = 1; p.policyWin = policy; });
		Add<BtnFeedBack>(Make("feedback", home));
		Add<homeReturn>(Make("reload", home));
		// The witch starts at the tween's from point. The tween starts enabled, so from the first
		// frame it moves to (200, 100) over 2 s, which is 120 frames, and then disables itself.
		var witch = Make("witch", home, -200, 0);
		var tween = Add<TweenPosition>(witch, t => { t.from = new Vector3(-200, 0, 0); t.to = new Vector3(200, 100, 0); t.duration = 2; });
		Add<AudioSource>(witch);
		var drag = Add<UIDragObject>(witch);
		var witchSprite = Add<UISprite>(witch, s => s.spriteName = "witch");
		Add<WitchController>(witch, w => w.witchPosition = tween);
		var duck = Make("duck", home);
		var duckSprite = Add<UISprite>(duck, s => s.spriteName = "duck1");
		Add<randomAnimation>(duck, r => r.obj = duck);
		var shelf = Make("shelf", home);
		var shelfTexture = Add<UITexture>(shelf);
		Add<ChangeColor>(Make("color", home), c => { c.sprites = new[] { witchSprite, duckSprite }; c.textures = new[] { shelfTexture }; c.col = new Color(1, 0, 0, 1); });
		Add<DisableDrag>(Make("nodrag", home), d => d.objs = new[] { drag });
		var finals = Make("finalbuttons", home);
		var final = Enumerable.Range(1, 5).Select(i => Make("final" + i, finals, active: false)).ToArray();
		Add<BtnTakePhoto>(Make("photo", home), p => p.finalButtons = finals);
		Add<finalBtnScript>(Make("finish", home), f => { f.finlBtn = final; f.shelf = shelf; });
		Add<ActivateObjectsOnClick>(Make("showall", home), a => a.objects = final);

		Add<PolicyScript>(Make("closepolicy", policy), p => { p.tag = 2; p.policyWin = policy; });

		// Placed at x = i * 0.3 - 0.6 (-0.6, -0.3, 0, 0.3, 0.6), with tags 1 to 5 in
		// StoreListner's array order; boxes 0.2 wide never overlap, as 0.3 * 2 = 0.6 > 0.4.
		var buttons = new[] { "onelife", "twolife", "speed", "pointinc", "adfree" }.Select((name, i) =>
		{
			var b = Make(name, store, i * 0.3f - 0.6f, 0);
			Add<StoreEventsController>(b, s => s.tag = i + 1);
			Add<UISprite>(b, s => s.spriteName = name);
			Box(b, 0.2f, 0.2f);
			return b;
		}).ToArray();
		Add<StoreListner>(store, s => s.buttons = buttons);
		Add<BuyItems>(store);
		var closeStore = Make("closestore", store, 0, -0.5f);
		Add<inStore>(closeStore);
		Add<opennextpanel>(closeStore, o => { o.prevPanl = store; o.nxtPanl = home; });

		var candy = Make("candy", prefabs);
		Add<UISprite>(candy); Add<candyController>(candy); Box(candy, 0.1f, 0.1f); Add<AudioSource>(candy);
		Add<ParticleAnimator>(Make("particles", candy));
		var coin = Make("coin", prefabs);
		Add<UISprite>(coin, s => s.spriteName = "coin"); Add<coinmovement>(coin);
		var point = Make("point", prefabs);
		Add<UILabel>(point); Add<pointPrebController>(point);

		// Machines sit at x = i * 0.6 - 1.5: -0.9, -0.3, 0.3, 0.9. machines[1] is machine2, so the
		// basket starts under lane 2, matching GameManager.currpos.
		var machines = Enumerable.Range(1, 4).Select(i => Make("machine" + i, game, i * 0.6f - 1.5f, 0.4f).transform).ToArray();
		var candies = Make("candies", game);
		var basket = Make("basket", game, machines[1].position.x, -1.2f);
		var taps = Make("taps", game, active: false);
		GameObject lives = Label("lives", game, -1.2f, 0.9f), score = Label("score", game, 0, 0.9f),
			best = Label("best", game, 0.6f, 0.9f), totallives = Label("totallives", game, -1.2f, 0.8f);
		GameObject pausepanel = Make("pausepanel", game, active: false), howtoplay = Make("howtoplay", game),
			nextlevel = Make("nextlevel", game, active: false);

		Add<UISprite>(basket, s => s.spriteName = "basket"); Box(basket, 0.2f, 0.1f); Add<AudioSource>(basket);
		// Disabled so the pulse waits to be played; played forward, it scales the basket to 1.2 in
		// 0.2 s.
		var pulse = Add<TweenScale>(basket, t => { t.to = new Vector3(1.2f, 1.2f, 1); t.duration = 0.2f; t.enabled = false; });
		Add<basketController>(basket, b => { b.candiesall = candies; b.nextlevlPanel = nextlevel; b.taps = taps; b.coins = coin; b.pointpreb = point; b.basketScale = pulse; });
		Add<tapController>(Make("left", taps, -1.4f, -1.4f), t => { t.basket = basket; t.candyMachines = machines; t.tag = 0; });
		Add<tapController>(Make("right", taps, 1.4f, -1.4f), t => { t.basket = basket; t.candyMachines = machines; t.tag = 1; });

		var pause = Make("pause", game, 1.4f, 0.9f);
		Add<opennextpanel>(pause, o => o.nxtPanl = pausepanel);
		// Pause sets paustate true and opens pausepanel. Resume below leaves paustate at its
		// default and only closes pausepanel.
		Add<pausegamestate>(pause, p => { p.parentobj = candies; p.paustate = true; });
		Add<pausebtnstate>(pause);
		Box(pause, 0.1f, 0.1f);
		var resume = Make("resume", pausepanel);
		Add<opennextpanel>(resume, o => o.prevPanl = pausepanel);
		Add<pausegamestate>(resume, p => p.parentobj = candies);
		Add<returnHome>(Make("home", pausepanel));

		var start = Make("start", howtoplay);
		Add<tapActivator>(start, t => t.taps = taps);
		Add<hudlockopener>(start);
		Add<opennextpanel>(start, o => o.prevPanl = howtoplay);

		Add<goalController>(nextlevel, g => { g.day = Label("day", nextlevel, 0, 0.2f); g.eggs = Label("goal", nextlevel, 0, 0); });
		var next = Make("continue", nextlevel, 0, -0.3f);
		Add<tapActivator>(next, t => t.taps = taps);
		Add<hudlockopener>(next);
		Add<opennextpanel>(next, o => o.prevPanl = nextlevel);
		Add<goalhomeEvent>(Make("goalhome", nextlevel, 0, -0.5f));

		Add<eggCreater>(game, e => { e.parentobj = candies; e.prefab = candy; e.homescreen = home; e.howtoply = howtoplay; e.gameOverScreen = over; e.taps = taps; e.candyMachines = machines; });
		Add<playPanelController>(game, p => { p.panels = new[] { nextlevel, howtoplay, pausepanel }; p.candyMachines = machines.Select(t => t.gameObject).ToArray(); p.lifelabl = totallives; });
		Add<lifeController>(game, l => l.lifes = lives);
		Add<ScoreController>(game, s => { s.currScore = score; s.bestScore = best; });

		Add<gameoverhome>(Make("gameoverhome", over), g => { g.howtoplay = howtoplay; g.prevpanl = over; g.homepanl = home; g.goalPopUp = nextlevel; });

		// Shown last, so its behaviours and active children wake in the order added, with every
		// field already set.
		home.SetActive(true);
	}

	/// <summary>Runs one command and then one frame; false once the start should end.</summary>
	public static bool Command(string line)
	{
		// Runs of spaces collapse. A blank line returns before Frame, so it runs no frame.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0])
		{
			case "quit":
				return false;
			case "tap":
				Tap(rest);
				break;
			case "call":
				if (words.Length < 3) Console.WriteLine("Usage: call NAME METHOD");
				else Find(string.Join(" ", words[1..^1]))?.SendMessage(words[^1]);
				break;
			case "key":
				// TryParse also accepts numbers, so IsDefined rejects ones that name no key, such
				// as 5. The frame at the end of this command sees the key as down.
				if (Enum.TryParse(rest, out KeyCode key) && Enum.IsDefined(key)) Host.Press(key);
				else Console.WriteLine("Unknown key " + rest);
				break;
			case "wait":
				// Parsed in the invariant culture, so 0.5 means half a second. Run rounds to 1/60
				// s frames: wait 0.5 runs 30, plus the command's own frame.
				if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Host.Run(seconds);
				else Console.WriteLine("Usage: wait SECONDS");
				break;
			case "answer":
				EtceteraAndroidManager.alertButtonClicked(rest);
				break;
			case "show":
				foreach (var t in Host.Roots) Show(t, "");
				break;
			default:
				Console.WriteLine("Unknown command " + words[0]);
				break;
		}
		Host.Frame();
		// The frame just run may have called Application.Quit; that ends the loop here.
		return !Host.quit;
	}

	static GameObject Find(string name)
	{
		// Only objects active in the hierarchy are found, the first in root order and then depth
		// first, so the earlier of two equal names wins.
		var o = GameObject.Find(name);
		if (o == null) Console.WriteLine("No active object named " + name);
		return o;
	}

	// A touch, as NGUI sends it, on an object whose collider, if it has one, is enabled.
	static void Tap(string name)
	{
		var o = Find(name);
		if (o == null) return;
		// An object without a collider can always be tapped; only a disabled first collider stops
		// it.
		if (o.collider != null && !o.collider.enabled)
		{
			Console.WriteLine(name + " can't be tapped now");
			return;
		}
		o.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		o.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		o.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
	}

	static void Show(Transform t, string indent)
	{
		if (!t.gameObject.activeSelf) return;
		var label = t.GetComponent<UILabel>();
		var sprite = t.GetComponent<UISprite>();
		// A label's text wins over a sprite name. The position printed is the world one, to one
		// decimal.
		Console.WriteLine(indent + t.gameObject.name + (label != null ? " \"" + label.text + "\"" : sprite != null ? " [" + sprite.spriteName + "]" : "") + " " + t.position);
		foreach (Transform child in t) Show(child, indent + "  ");
	}
}
