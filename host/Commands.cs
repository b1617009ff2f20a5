/*
 * The typed commands of the host (one a line); each input applies to the next frame:
 *   click METHOD        an NGUI button: SendMessage(METHOD) to the screen's ui* controller
 *   tap X Y | tap NAME  a touch that begins, then ends the next frame (NAME: the first active object
 *                       whose name starts with NAME, as the active camera sees it)
 *   down X Y, move X Y [SECONDS], up   a held touch
 *   key NAME            a key pressed for one frame (escape, home, m, i)
 *   hold KEY SECONDS    a key held (w a s d)
 *   rclick X Y          the right mouse button at a screen point
 *   gui LABEL           click an OnGUI button by its label
 *   wait SECONDS, show, quit
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Commands
{
	static Vector2? held;

	/// <summary>Runs one frame with the input given, then forgets the input of that frame.</summary>
	public static void Frame(TouchPhase phase = TouchPhase.Stationary, Vector2? at = null)
	{
		if (at != null) held = at;
		if (held != null) Input.touches = new[] { new Touch { phase = phase, position = held.Value } };
		if (phase == TouchPhase.Ended) held = null;
		string scene = PlayerLoop.sceneName;
		PlayerLoop.RunFrame();
		Input.Clear();
		GUILayout.clicked = null;
		if (PlayerLoop.sceneName != scene) PlayerLoop.RunFrame();
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	static int Frames(string seconds) { return Math.Max(1, (int)Math.Round(F(seconds) * 30)); }

	public static void Do(string line)
	{
		string[] a = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		string rest = line.Trim().Substring(a[0].Length).Trim();
		try {
			switch (a[0]) {
				case "click":
					GameObject ui = Controller();
					if (ui == null) { Console.WriteLine("no ui controller in this scene"); return; }
					if (held != null) Input.touches = new[] { new Touch { phase = TouchPhase.Stationary, position = held.Value } };
					ui.SendMessage(rest);
					Frame();
					break;
				case "tap":
					Vector2? p = a.Length == 3 ? new Vector2(F(a[1]), F(a[2])) : Sight(rest);
					if (p == null) return;
					Frame(TouchPhase.Began, p);
					Frame(TouchPhase.Ended, p);
					break;
				case "down": Frame(TouchPhase.Began, new Vector2(F(a[1]), F(a[2]))); break;
				case "move":
					if (held == null) { Console.WriteLine("no touch is held: down X Y first"); return; }
					Vector2 from = held.Value, to = new Vector2(F(a[1]), F(a[2]));
					int n = a.Length > 3 ? Frames(a[3]) : 1;
					for (int i = 1; i <= n; i++)
						Frame(TouchPhase.Moved, new Vector2(from.x + (to.x - from.x) * i / n, from.y + (to.y - from.y) * i / n));
					break;
				case "up":
					if (held == null) { Console.WriteLine("no touch is held"); return; }
					Frame(TouchPhase.Ended);
					break;
				case "key":
					Input.keysDown.Add(a[1].ToLower());
					Frame();
					break;
				case "hold":
					for (int i = Frames(a[2]); i > 0; i--) {
						Input.keysHeld.Add(a[1].ToLower());
						Frame();
					}
					break;
				case "rclick":
					Input.mousePosition = new Vector3(F(a[1]), F(a[2]), 0);
					Input.mouseButtonsDown.Add(1);
					Frame();
					break;
				case "gui":
					GUILayout.clicked = rest;
					Frame();
					break;
				case "wait":
					for (int i = Frames(a[1]); i > 0 && !PlayerLoop.quit; i--) Frame();
					break;
				case "show": Console.Write(Show()); break;
				default: Console.WriteLine("unknown command: " + a[0]); break;
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine("usage: see the command list in README.md");
		}
	}

	/// <summary>Where the active camera sees the first active object on screen whose name starts with name
	/// (its first solid collider, if it has one).</summary>
	static Vector2? Sight(string name)
	{
		Camera cam = ((Camera[])GameObject.FindObjectsOfType(typeof(Camera))).FirstOrDefault(c => c.enabled);
		if (cam == null) { Console.WriteLine("no active camera"); return null; }
		foreach (GameObject g in GameObject.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(g => g.name.StartsWith(name))) {
			SphereCollider body = g.GetComponentsInChildren<SphereCollider>().FirstOrDefault(c => !c.isTrigger);
			Vector3 s = cam.WorldToScreenPoint(body != null ? body.transform.position : g.transform.position);
			if (s.z > 0 && s.x >= 0 && s.x < Screen.width && s.y >= 0 && s.y < Screen.height) return new Vector2(s.x, s.y);
		}
		Console.WriteLine("nothing named " + name + " on screen");
		return null;
	}

	/// <summary>The screen's ui* controller, which NGUI's buttons send their messages to.</summary>
	static GameObject Controller()
	{
		var ui = GameObject.FindObjectsOfType(typeof(MonoBehaviour)).FirstOrDefault(b => b.GetType().Name.StartsWith("ui", StringComparison.Ordinal));
		return ui != null ? ((MonoBehaviour)ui).gameObject : null;
	}

	static string Path(Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }

	/// <summary>The scene, every active label and sprite, and what the last OnGUI drew.</summary>
	public static string Show()
	{
		var s = new System.Text.StringBuilder("scene " + PlayerLoop.sceneName + "\n");
		foreach (MonoBehaviour w in GameObject.FindObjectsOfType(typeof(MonoBehaviour)))
			if (w is UILabel l) s.Append(Path(l.transform) + " = " + l.text + "\n");
			else if (w is UISprite p) s.Append(Path(p.transform) + " = " + p.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) + "\n");
		foreach (string t in GUILayout.texts) s.Append("gui: " + t + "\n");
		return s.ToString();
	}
}
