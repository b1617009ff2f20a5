/*
 * Builders for the scenes the game loads by name, standing in for Unity's scene files: each makes
 * the objects the code looks up, wires the components' fields as the scene would, and gives plain
 * values where the code leaves them to the inspector. No art: sprites and labels only where the code
 * or the show command reads them. Prefabs are templates under an inactive holder.
 */
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		// Each scene name maps to a builder that runs when the scene loads. Program rejects any
		// --scene name that is not registered here.
		PlayerLoop.scenes["kaishi"] = Kaishi;
		PlayerLoop.scenes["xuandaoju"] = Xuandaoju;
		PlayerLoop.scenes["xuandaoju1"] = Xuandaoju1;
		PlayerLoop.scenes["xuanlevel"] = Xuanlevel;
		PlayerLoop.scenes["recharge"] = Recharge;
		PlayerLoop.scenes["gift"] = Gift;
		// Both gameplay scenes share one builder. The flag picks the second scene's extra manager,
		// hunter zombies and extra zones.
		PlayerLoop.scenes["gamescene"] = () => Game(false);
		PlayerLoop.scenes["gamescene1"] = () => Game(true);
		// The demo scene is a bare camera carrying JoyUnitySdkDemo.
		PlayerLoop.scenes["demo"] = () => Obj("Main Camera").AddComponent<Camera>().gameObject.AddComponent<JoyUnitySdkDemo>();
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		// The parent is set before the active flag. With active true, a child of an inactive
		// holder still stays out of activeInHierarchy checks.
		if (parent != null) g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	static GameObject At(string name, GameObject parent, Vector3 position, Quaternion rotation)
	{
		GameObject g = Obj(name, parent);
		// Unlike Part, which places by localPosition, At sets position and rotation after
		// parenting.
		g.transform.position = position;
		g.transform.rotation = rotation;
		return g;
	}

	static UILabel Label(string name, GameObject parent) { return Obj(name, parent).AddComponent<UILabel>(); }
	static UISprite Sprite(string name, GameObject parent, bool active = true) { return Obj(name, parent, active).AddComponent<UISprite>(); }
	/// <summary>
	/// The sources come back in the order of the names. Each one is a child named after its sound.
	/// </summary>
	static AudioSource[] Sounds(GameObject parent, params string[] names) { return names.Select(n => Obj(n, parent).AddComponent<AudioSource>()).ToArray(); }
	/// <summary>NGUI buttons named after the message they send, each with its click sound.</summary>
	static UIPlaySound[] Buttons(GameObject parent, params string[] names)
	{
		// Each button is an active sprite object named after its message, carrying UIPlaySound.
		// The array keeps the order of the names.
		return names.Select(n => Sprite(n, parent).gameObject.AddComponent<UIPlaySound>()).ToArray();
	}

	static void Kaishi()
	{
		// The charging template lives under an inactive holder, like the prefabs of the gameplay
		// scenes.
		GameObject prefabs = Obj("prefabs", null, false);
		GameObject root = Obj("kaishi");
		uikaishi ui = root.AddComponent<uikaishi>();
		root.AddComponent<data>();
		ui.charging = Obj("charging", prefabs);
		ui.charging.AddComponent<charging>();
		ui.ui_anniuObj = Obj("ui_anniu", root);
		ui.shengyinObj1 = Buttons(ui.ui_anniuObj, "beginGame", "libao", "exit", "share", "rate", "more");
		// giftTR is the libao button, index 1 of the six.
		ui.giftTR = ui.shengyinObj1[1].gameObject;
		ui.shengyin = new[] { Sprite("kaiyin", ui.ui_anniuObj).gameObject, Sprite("guanyin", ui.ui_anniuObj).gameObject };
		ui.ui_exitObj = Obj("ui_exit", root, false);
		// The exit panel starts inactive, and its two buttons are stored in no field.
		Buttons(ui.ui_exitObj, "quit", "back");
		ui.shengyinObj = Sounds(root, "music", "click");
	}

	static void Xuandaoju()
	{
		GameObject root = Obj("xuandaoju");
		uixuandaoju ui = root.AddComponent<uixuandaoju>();
		ui.AudioSourceObj = Sounds(root, "music");
		ui.shengyin = Buttons(root, "selectGun", "selectArmor", "selectSilencer", "selectlevel", "reCharge", "back");
		ui.goldObj = Label("gold", root);
	}

	static GameObject Models(string name, string item, GameObject parent)
	{
		// The holder starts inactive. Its three sprites are named item0, item1 and item2.
		GameObject g = Obj(name, parent, false);
		for (int i = 0; i < 3; i++) Sprite(item + i, g);
		return g;
	}

	static void Xuandaoju1()
	{
		GameObject root = Obj("xuandaoju1");
		uixuandaoju1 ui = root.AddComponent<uixuandaoju1>();
		// All three title sprites start hidden, as do the three property panels below.
		ui.ui_biaoti = new[] { Sprite("gunTitle", root, false), Sprite("armorTitle", root, false), Sprite("silencerTitle", root, false) };
		ui.qiangObj = Models("qiang", "gun", root);
		ui.fangObj = Models("fang", "armor", root);
		ui.xiaoObj = Models("xiao", "silencer", root);
		ui.gunPropertyObj = Obj("gunProperty", root, false);
		ui.UIgun0 = Sprite("damage", ui.gunPropertyObj);
		ui.UIgun1 = Sprite("firingrate", ui.gunPropertyObj);
		ui.UIgun2 = Sprite("clips", ui.gunPropertyObj);
		ui.UIgun3 = Sprite("reload", ui.gunPropertyObj);
		ui.armorPropertyObj = Obj("armorProperty", root, false);
		ui.UIarmor = Sprite("duration", ui.armorPropertyObj);
		ui.silencerPropertyObj = Obj("silencerProperty", root, false);
		ui.UIsilencer = Sprite("critical", ui.silencerPropertyObj);
		// The six fields share one array, so a change to an element through any of them shows in
		// all six.
		ui.damage = ui.firingrate = ui.clips = ui.reload = ui.duration = ui.critical = new[] { 0, 1, 2 };
		ui.buy = Sprite("buy", root).gameObject;
		ui.equip = Sprite("equip", root).gameObject;
		ui.gold = Label("price", root);
		ui.AudioSourceObj = Sounds(root, "music");
		ui.shengyin = Buttons(root, "zuo", "you", "back", "reCharge");
		ui.goldObj = Label("gold", root);
	}

	static void Xuanlevel()
	{
		GameObject root = Obj("xuanlevel");
		uixuanlevel ui = root.AddComponent<uixuanlevel>();
		ui.movePropHurdleObj = Obj("levels", root);
		ui.scaleProp = new GameObject[4];
		ui.suolevelObj = new UISprite[4];
		for (int i = 0; i < 4; i++) {
			ui.scaleProp[i] = Sprite("level" + i, ui.movePropHurdleObj).gameObject;
			// The four level sprites stand 300 units apart in x under one holder, at 0, 300, 600
			// and 900. Each gets its own suo sprite.
			ui.scaleProp[i].transform.localPosition = new Vector3(300 * i, 0, 0);
			ui.suolevelObj[i] = Sprite("suo", ui.scaleProp[i]);
		}
		// The difficulty sprites come in the order easy, normal, hard.
		ui.difficultyObj = new[] { Sprite("easy", root).gameObject, Sprite("normal", root).gameObject, Sprite("hard", root).gameObject };
		ui.AudioSourceObj = Sounds(root, "music", "slide");
		ui.shengyin = Buttons(root, "levelone", "leveltwo", "levelthree", "levelfour", "addDifficulty", "ceshizuo", "ceshiyou", "back", "reCharge");
		ui.goldObj = Label("gold", root);
	}

	static void Recharge()
	{
		GameObject root = Obj("recharge");
		uirecharge ui = root.AddComponent<uirecharge>();
		ui.goldObj = Label("gold", root);
		ui.AudioSourceObj = Sounds(root, "music");
		ui.shengyin = Buttons(root, "recharge1", "recharge2", "recharge3", "recharge4", "back");
	}

	static void Gift()
	{
		GameObject root = Obj("gift");
		uigift ui = root.AddComponent<uigift>();
		ui.goldObj = Label("gold", root);
		ui.AudioSourceObj = Sounds(root, "music");
		ui.shengyin = Buttons(root, "redeemCode", "redeemSpree", "recharge", "back");
	}
}
