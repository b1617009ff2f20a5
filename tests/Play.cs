/*
 * Test helpers: start a scene on a fresh save held in memory and play it through the host's own
 * commands, as a player types them.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public static void Start(string scene, RuntimePlatform platform = RuntimePlatform.Android)
	{
		PlayerLoop.Reset();
		PlayerPrefs.UseFile(null);
		Application.platform = platform;
		UnityEngine.Random.InitState(7);
		PaymentJoy.paid = false;
		Scenes.Register();
		PlayerLoop.Load(scene);
		Commands.Frame();
	}

	/// <summary>Runs the commands and returns what the game printed meanwhile.</summary>
	public static string Do(params string[] lines)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try { foreach (string line in lines) Commands.Do(line); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static T Get<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }
	public static string Text(string name) { return Get<UILabel>(name).text; }

	/// <summary>From the main menu on a fresh save, to the first frame of play of a level.</summary>
	public static void Level(int level, int difficulty = 0, RuntimePlatform platform = RuntimePlatform.Android, string wait = "wait 7.2")
	{
		Start("kaishi", platform);
		PlayerPrefs.SetInt("levelid", level);
		PlayerPrefs.SetInt("level" + level, 1);
		Do("click beginGame", "click selectlevel");
		for (int i = 0; i < difficulty; i++) Do("click addDifficulty");
		Do("click " + new[] { "levelone", "leveltwo", "levelthree", "levelfour" }[level], wait);
	}

	public static gameManager Game { get { return gameManager.gamemanager; } }
	public static playerManager Player { get { return playerManager.playermanager; } }

	public static GameObject[] Zombies {
		get {
			return ((AImove[])GameObject.FindObjectsOfType(typeof(AImove)))
				.Where(m => m.aimoveState == aiMoveState.ai1 && !m.GetComponent<AIblood>().isDead).Select(m => m.gameObject).ToArray();
		}
	}

	/// <summary>Closes an open scope, then taps the part (tou, shen, renzhi; null: the target itself) to open it there.</summary>
	public static void Aim(GameObject target, string part = "shen")
	{
		if (Game.gamestate == gameState.sniperModeOpen) Do("tap 640 600");
		Vector3 s = cameraManager.cameramanager.mianCamera.WorldToScreenPoint((part == null ? target.transform : target.transform.FindChild(part)).position);
		Do(FormattableString.Invariant($"tap {s.x} {s.y}"));
	}

	/// <summary>Waits for the gun to be ready, aims at the target and taps the fire zone.</summary>
	public static void Shoot(GameObject target, string part = "shen")
	{
		for (int i = 0; i < 300 && Player.shejikaiguan != 2; i++) Do("wait 0.1");
		Aim(target, part);
		Do("tap 1200 80");
	}
}
