/*
 * The builder of the two gameplay scenes: gamescene (levels 0 and 1) and gamescene1 (levels 2 and
 * 3, with cameraPointManager). Each holds two areas, area 0 for levels 0 and 2 and area 1 for
 * levels 1 and 3, laid out ahead of the area's camera point: props at 28 units, hostage points at
 * 45, the zone on the zombies' way at 52, a cover to shoot at, and monster points at 100.
 */
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Area k's camera point stands at areaOrigin[k], and areaYaw[k] is the yaw in degrees by which
	/// P turns that area's local right and ahead axes. The two areas lie 400 units apart along x.
	/// </summary>
	static readonly Vector3[] areaOrigin = { new Vector3(0, 0, 0), new Vector3(400, 0, 0) };
	static readonly float[] areaYaw = { 200, 210 };

	/// <summary>A point of area k: right and ahead of its camera point, and up from the ground.</summary>
	static Vector3 P(int k, float right, float ahead, float up = 0)
	{
		// The local offset (right, up, ahead) is turned about y by the area's yaw and then moved
		// to the area's origin. So ahead follows the way cameraPoint k faces, since it uses
		// Euler(10, areaYaw[k], 0). Example: P(0, 0, 45) turns (0, 0, 45) by 200 degrees, giving
		// (45 sin 200, 0, 45 cos 200), about (-15.4, 0, -42.3).
		return areaOrigin[k] + Quaternion.Euler(0, areaYaw[k], 0) * new Vector3(right, up, ahead);
	}

	/// <summary>
	/// A trigger sphere is skipped by Physics.RaycastAll, so shots and Commands.Sight pass through
	/// it. Only solid spheres can be hit.
	/// </summary>
	static SphereCollider Sphere(GameObject g, float radius, bool trigger = false)
	{
		SphereCollider c = g.AddComponent<SphereCollider>();
		c.radius = radius;
		c.isTrigger = trigger;
		return c;
	}

	/// <summary>
	/// The position is local to the parent, so the part moves with the character that is spawned
	/// from the template.
	/// </summary>
	static GameObject Part(string name, GameObject parent, float x, float y, float z, float radius, bool trigger = false)
	{
		GameObject g = Obj(name, parent);
		g.transform.localPosition = new Vector3(x, y, z);
		Sphere(g, radius, trigger);
		return g;
	}

	static void Clips(GameObject parent, params string[] names)
	{
		// Every character keeps its Animation on a child named man1. The die1 and dunsiwang clips
		// last 1.5 s and all others last 1 s. With no names, as Shooter calls it, the Animation
		// holds no clip at all.
		Animation a = Obj("man1", parent).AddComponent<Animation>();
		foreach (string n in names) a.AddClip(new AnimationClip { name = n, length = n == "die1" || n == "dunsiwang" ? 1.5f : 1 }, n);
	}

	/// <summary>The health bar over a character: a sprite for the health and a label for the last hit.</summary>
	static void Bar(GameObject root, float height)
	{
		// The bar is a child placed height units above the root, so it follows the character.
		GameObject bar = Obj("bar", root);
		bar.transform.localPosition = new Vector3(0, height, 0);
		bar.AddComponent<xuetiao>();
		// AIblood goes on the root because it reads AIproperty from its own object. Its Update
		// divides aiBlood by the full health that initialAIblood records from the value set here.
		AIblood blood = root.AddComponent<AIblood>();
		blood.xuetiaoSprite = Sprite("xue", bar);
		blood.shanghaiLabel = Label("shanghai", bar);
	}

	static GameObject Hostage(GameObject prefabs)
	{
		GameObject h = Obj("hostage", prefabs);
		h.tag = "hostage";
		h.AddComponent<AImove>();
		h.AddComponent<AIproperty>().aiBlood = 100;
		h.AddComponent<AttackByZombies>();
		// The radius-6 sphere on the root is a trigger, so neither a ray nor Commands.Sight can
		// hit it. Both go to the solid renzhi child instead.
		Sphere(h, 6, true);
		Part("renzhi", h, 0, 0.8f, 0, 0.5f);
		Clips(h, "dun", "dunsiwang");
		Bar(h, 2);
		return h;
	}

	static GameObject Zombie(GameObject prefabs, string name, bool hunter)
	{
		GameObject z = Obj(name, prefabs);
		z.AddComponent<AImove>();
		AIproperty p = z.AddComponent<AIproperty>();
		// A zombie has 50 health and speed 1. These are the values AIblood takes as full health.
		p.aiBlood = 50;
		p.aiSpeed = 1;
		PathFind find = z.AddComponent<PathFind>();
		// Body (shen) and head (tou) are the solid spheres that a ray can hit on a zombie.
		Part("shen", z, 0, 1, 0, 0.5f);
		Part("tou", z, 0, 1.7f, 0, 0.3f);
		// The three sensors are trigger spheres, so shots pass through them. PathFind keeps them
		// as front, left and right.
		find.front = Part("Front", z, 0, 1, 1.5f, 0.6f, true);
		find.left = Part("Left", z, -1.2f, 1, 1.2f, 0.5f, true);
		find.right = Part("Right", z, 1.2f, 1, 1.2f, 0.5f, true);
		GameObject[] sensors = { find.front, find.left, find.right };
		// DirectI follows the order of the sensors array: 0 is front, 1 is left and 2 is right.
		for (int i = 0; i < 3; i++) sensors[i].AddComponent<PathFindCheck>().DirectI = i;
		task t = Part("task", z, 0, 0.3f, 0, 0.3f).AddComponent<task>();
		t.dropOfBloodSpeel = 5;
		t.dropOfBlood = 6;
		// Only the second scene passes hunter as true. That adds findthehostage and the dunsiwang
		// clip to all five zombies.
		if (hunter) {
			z.AddComponent<findthehostage>();
			Clips(z, "run", "attack1", "die1", "dunsiwang");
		} else {
			Clips(z, "run", "attack1", "die1");
		}
		Bar(z, 2.3f);
		return z;
	}

	static GameObject Shooter(GameObject prefabs, string name)
	{
		GameObject s = Obj(name, prefabs);
		s.AddComponent<AImove>();
		s.AddComponent<AIproperty>().aiBlood = 100;
		// A shooter has 100 health and an attackIntervalTime of 3. Its Clips call gives man1 an
		// empty Animation.
		s.AddComponent<AIshoot>().attackIntervalTime = 3;
		Part("shen", s, 0, 1, 0, 0.5f);
		Part("tou", s, 0, 1.7f, 0, 0.3f);
		Clips(s);
		Bar(s, 2.3f);
		return s;
	}

	static GameObject BulletHole(GameObject prefabs)
	{
		GameObject hole = Obj("danheng", prefabs);
		// The bullet hole's holder gets an effectsDeleteTime of 5. Its impact particles last 1 s,
		// which is how long the stub's IsAlive reports them alive.
		hole.AddComponent<effectsdelete>().effectsDeleteTime = 5;
		GameObject impact = Obj("impact", hole);
		impact.AddComponent<ParticleSystem>().duration = 1;
		impact.AddComponent<WFX_AutoDestructShuriken>();
		GameObject flash = Obj("flash", hole);
		flash.AddComponent<Light>();
		flash.AddComponent<WFX_LightFlicker>();
		flash.AddComponent<WFX_Demo_DeleteAfterDelay>().delay = 1;
		return hole;
	}

	static GameObject Prop(GameObject prefabs, string kind)
	{
		GameObject g = Obj(kind, prefabs);
		// The tag equals the kind, so each prop type can be told apart by tag, for example
		// addblood and addtime.
		g.tag = kind;
		g.AddComponent<propProperty>();
		Sphere(g, 0.6f);
		return g;
	}

	static void Game(bool second)
	{
		// Templates go under an inactive holder. This keeps them out of Physics.RaycastAll, which
		// only counts objects that are activeInHierarchy.
		GameObject prefabs = Obj("prefabs", null, false);
		// The five zombie templates are named zombie0 to zombie4.
		GameObject[] zombies = Enumerable.Range(0, 5).Select(i => Zombie(prefabs, "zombie" + i, second)).ToArray();
		GameObject headshot = Sprite("headshot", prefabs).gameObject;
		headshot.AddComponent<uiheadshot>();

		GameObject[] cameraPoints = new GameObject[2], levelPoints = new GameObject[2], propPoints = new GameObject[2];
		GameObject monsterPoints = Obj("monsterPoint"), quyu = Obj("quyu");
		for (int k = 0; k < 2; k++) {
			GameObject area = Obj("area" + k);
			// Points made with back face the area's camera point, turned 180 degrees from the
			// area's yaw.
			Quaternion back = Quaternion.Euler(0, areaYaw[k] + 180, 0);
			// The camera point sits 8 units up at the area's origin, pitched 10 degrees about x.
			cameraPoints[k] = At("cameraPoint" + k, area, P(k, 0, 0, 8), Quaternion.Euler(10, areaYaw[k], 0));
			levelPoints[k] = Obj("levelPoint" + k, area);
			GameObject monsters = Obj("monster" + k, monsterPoints);
			propPoints[k] = Obj("propPoint" + k, area);
			for (int i = 0; i < 5; i++) {
				// Example for i = 0 to 4: hostage points lp sit at right -12, -6, 0, 6 and 12, 45
				// ahead. Monster points mp sit at -16, -8, 0, 8 and 16, 100 ahead.
				At("lp" + i, levelPoints[k], P(k, -12 + 6 * i, 45), back);
				At("mp" + i, monsters, P(k, -16 + 8 * i, 100), back);
			}
			// The three prop points sit at right -10, 0 and 10, 28 ahead and 1 up.
			for (int i = 0; i < 3; i++) At("p" + i, propPoints[k], P(k, -10 + 10 * i, 28, 1), back);
			// The cover is a solid radius-3 sphere at right -26, 60 ahead and 1.5 up, so rays can
			// hit it.
			Sphere(At("cover" + k, area, P(k, -26, 60, 1.5f), back), 3);
		}
		// The three quyu points exist in area 0 only, at right -20, 0 and 20, 40 ahead. Their
		// holder is the one region handed to blindage below.
		for (int i = 0; i < 3; i++) At("quyu" + i, quyu, P(0, -20 + 20 * i, 40), Quaternion.identity);
		string[] zones = second ? new[] { "leveltask2" } : new[] { "leveltask0", "leveltask1" };
		// In the first scene leveltask0 goes in area 0 and leveltask1 in area 1. In the second
		// scene zones has one entry, so leveltask2 lands in area 0.
		for (int k = 0; k < zones.Length; k++) Sphere(At(zones[k], null, P(k, 0, 52), Quaternion.identity), 2, true);
		// In the second scene only, leveltask3 to leveltask7 are radius-5.5 triggers. They sit on
		// the same points as area 1's hostage points lp0 to lp4.
		for (int i = 0; second && i < 5; i++) Sphere(At("leveltask" + (3 + i), null, P(1, -12 + 6 * i, 45), Quaternion.identity), 5.5f, true);
		GameObject sun = Obj("Directional Light");
		sun.AddComponent<Light>();
		sun.AddComponent<lightRoatate>();

		// Managers, in the order that has each static handle set before gameManager.Start reads it.
		GameObject cameraRoot = Obj("cameraManager");
		cameraManager cm = cameraRoot.AddComponent<cameraManager>();
		// The scope camera starts inactive with fieldOfView 20, where Camera defaults to 60.
		GameObject main = Obj("Main Camera", cameraRoot), scope = Obj("jujiCamera", cameraRoot, false);
		cm.mianCamera = main.AddComponent<Camera>();
		main.AddComponent<SC_shakeCamera>();
		cm.secondaryCamera = scope.AddComponent<Camera>();
		cm.secondaryCamera.fieldOfView = 20;
		cm.cameraPointObj = cameraPoints;
		cm.jiazaijiaoju = 8;
		cm.cameraMoveSpeed = 10;
		// Only the second scene gets cameraPointManager. It holds the same two camera points as
		// cameraManager.
		if (second) Obj("cameraPointManager").AddComponent<cameraPointManager>().cameraPointObj = cameraPoints;
		Obj("movementManager").AddComponent<movementManager>();
		Obj("effectsManager").AddComponent<effectsManager>().danheng = BulletHole(prefabs);
		GameObject music = Obj("musicManager");
		musicManager mm = music.AddComponent<musicManager>();
		// The order of these eight names fixes each sound's index in shengyin.
		mm.shengyin = Sounds(music, "qiangsheng", "zhuangdan", "beijing", "baotou", "aisheji", "kaijing", "zanting", "daziji").Select(a => a.gameObject).ToArray();
		mm.AudioClipObj = new[] { new AudioClip { name = "qiangsheng" } };

		GameObject uiRoot = Obj("uigameManager");
		uigameManager ug = uiRoot.AddComponent<uigameManager>();
		// zhujiemian is the active in-game HUD. The other panels below start inactive.
		ug.zhujiemianObj = Obj("zhujiemian", uiRoot);
		ug.uitimeObj = Sprite("time", ug.zhujiemianObj);
		ug.ui_timeObj = Label("seconds", ug.zhujiemianObj);
		ug.uibloodObj = Sprite("blood", ug.zhujiemianObj);
		ug.showblood = Label("bloodValue", ug.zhujiemianObj);
		ug.uiarmorObj = Sprite("armor", ug.zhujiemianObj);
		ug.showarmor = Label("armorValue", ug.zhujiemianObj);
		ug.uibulletObj = Sprite("bullet", ug.zhujiemianObj);
		ug.uibulletcooling = Sprite("cooling", ug.zhujiemianObj, false).gameObject;
		// One inactive juji object serves as both ug.jujiObj and cm.checkModeMap. The jiaoju
		// sprite goes under it.
		ug.jujiObj = cm.checkModeMap = Obj("juji", uiRoot, false);
		cm.jiaojutu = Sprite("jiaoju", ug.jujiObj).gameObject;
		ug.HeadshotObj = headshot;
		ug.pauseObj = Obj("pause", uiRoot, false);
		ug.typehintziti = Label("goal", ug.pauseObj);
		ug.currentenemyNumber = Label("killed", ug.pauseObj);
		ug.enemyNumber = Label("target", ug.pauseObj);
		ug.enemyBossNumber = Label("boss", ug.pauseObj);
		ug.enemymaxBossNumber = Label("bossTarget", ug.pauseObj);
		ug.currenthostageNumber = Label("hostagesLost", ug.pauseObj);
		ug.enemyHostageNumber = Label("hostageLimit", ug.pauseObj);
		ug.timeRemaining = Label("timeRemaining", ug.pauseObj);
		ug.u_gametishi = Enumerable.Range(0, 4).Select(i => Label("tishi" + i, ug.pauseObj)).ToArray();
		// The four pause buttons sit under the inactive pause panel, and musicManager keeps their
		// click sounds.
		mm.uips = Buttons(ug.pauseObj, "continuegame", "returnxuandaoju", "returnzhujianmian", "returnlevel");
		ug.winnerObj = Obj("winner", uiRoot, false);
		Sprite("shengli", ug.winnerObj);
		ug.showgold = Label("gold", ug.winnerObj);
		ug.showheadshotnumber = Label("headshots", ug.winnerObj);
		ug.loserObj = Obj("loser", uiRoot, false);
		Sprite("shibai", ug.loserObj);
		ug.typeObj = Label("type", Obj("intro", uiRoot));

		GameObject move = Obj("moveManager");
		moveManager mv = move.AddComponent<moveManager>();
		// levelobj holds levelPoint0 and levelPoint1 in area order, each with its five lp
		// children.
		mv.levelobj = levelPoints.Select(g => g.transform).ToArray();
		mv.monsterPointObj = monsterPoints;
		GameObject cover = Obj("blindage");
		cover.AddComponent<blindage>().lvevlBlindage = new[] { quyu };
		// aiFatherSet is one empty holder, and the same object is given to enemyManager and to
		// playerManager.
		GameObject aiFather = Obj("aiFatherSet");
		Obj("renzhiManager").AddComponent<renzhiManager>();
		GameObject enemies = Obj("enemyManager");
		enemyManager em = enemies.AddComponent<enemyManager>();
		em.aiFatherSet = aiFather;
		// In bing, index 0 is the boss template and index 1 the soldier.
		em.bing = new[] { Shooter(prefabs, "boss"), Shooter(prefabs, "soldier") };
		em.movemanagerObj = move;
		em.hostage = new[] { Hostage(prefabs) };
		em.zombiess = zombies;
		GameObject player = Obj("playerManager");
		playerManager pm = player.AddComponent<playerManager>();
		pm.secondaryC = scope;
		pm.uigameManagerObj = uiRoot;
		pm.aiFatherSetObj = aiFather;
		daojuManager props = Obj("daojuManager").AddComponent<daojuManager>();
		props.propPoint = propPoints;
		// Prop templates come in the order addblood, then addtime.
		props.propObj = new[] { Prop(prefabs, "addblood"), Prop(prefabs, "addtime") };
		props.MaxTime = 10;
		gameManager gm = Obj("gameManager").AddComponent<gameManager>();
		gm.yantiObj = cover;
		gm.enemyManagerObj = enemies;
		gm.moveManagerObj = move;
		gm.playerManagerObj = player;
		gm.musicManagerObj = music;
		gm.aiattackrandom = 10;
	}
}
