/*
 * Checks the start of a level and the scope on level 0. In the intro it checks the targets,
 * camera, prop and typed goal. It then checks opening, zooming, turning and closing the scope by
 * touch, or on WindowsPlayer by the right mouse button.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
	[Fact]
	public void LevelStartSetsTheTargetsCameraAndPropThenTypesTheGoalForSevenSeconds()
	{
		// Waiting only 1 s keeps the game in gameReady during the intro. The typing sound stops by
		// 2.5 s, and the intro is gone by 7.2 s.
		Play.Level(0, 0, RuntimePlatform.Android, "wait 1");
		Assert.Equal(gameState.gameReady, Play.Game.gamestate);
		Assert.Equal((9, 120f, 4, 11), (Play.Game.levelNumber, Play.Game.levelTimeMax, Play.Game.hostageNumber, Play.Game.aiattack));
		Assert.Equal(Play.Find("cameraPoint0").transform.position, cameraManager.cameramanager.mianCamera.transform.position);
		Assert.Single(GameObject.FindObjectsOfType(typeof(propProperty)));
		Assert.StartsWith("Goal: Kill 9 zombies", Play.Text("type"));
		Assert.True(Play.Text("type").Length < 100);
		Assert.True(Play.Get<AudioSource>("daziji").isPlaying);
		Play.Do("wait 1.5");
		Assert.False(Play.Get<AudioSource>("daziji").isPlaying);
		Play.Do("wait 4.7");
		Assert.Null(Play.Find("intro"));
		Assert.Equal(gameState.sniperModeClose, Play.Game.gamestate);
	}

	[Fact]
	public void ATapOpensTheScopeOnThePointTheWheelZoomsADragTurnsAndATapCloses()
	{
		Play.Level(0);
		GameObject zombie = Play.Zombies[0];
		Play.Aim(zombie);
		Camera scope = cameraManager.cameramanager.secondaryCamera;
		Assert.Equal(gameState.sniperModeOpen, Play.Game.gamestate);
		// The scope's forward ray hits a part whose parent is the aimed zombie.
		Assert.True(Physics.Raycast(scope.transform.position, scope.transform.forward, out RaycastHit hit));
		Assert.Same(zombie, hit.transform.parent.gameObject);
		Play.Do("wait 1");
		Assert.Equal(10, scope.fieldOfView, 1);
		// Dragging on uimove zooms: moving up 200 pixels narrows the view from 10 to 2 degrees,
		// and moving down 50 widens it to 3.5.
		Play.Do("down 640 400", "click uimove", "move 640 200 4", "up");
		Assert.Equal(2, scope.fieldOfView, 1);
		Play.Do("down 640 200", "click uimove", "move 640 250 0.5", "up");
		Assert.Equal(3.5f, scope.fieldOfView, 1);
		float yaw = scope.transform.eulerAngles.y;
		// A drag of 260 pixels over 1 s turns the scope by 4 degrees, and the long drag ends at a
		// yaw of 223.
		Play.Do("down 640 400", "move 900 400 1", "up");
		Assert.Equal(yaw + 4, scope.transform.eulerAngles.y, 1);
		Play.Do("down 640 400", "move 1100 400 10", "up");
		Assert.Equal(223, scope.transform.eulerAngles.y, 1);
		Assert.Equal(gameState.sniperModeOpen, Play.Game.gamestate);
		// A tap at 640 600 closes the scope, the same tap Play.Aim uses.
		Play.Do("tap 640 600");
		Assert.Equal(gameState.sniperModeClose, Play.Game.gamestate);
		Assert.False(scope.gameObject.activeSelf);
	}

	[Fact]
	public void OnTheDesktopPlayerTheRightButtonOpensAndClosesTheScope()
	{
		Play.Level(0, 0, RuntimePlatform.WindowsPlayer);
		Vector3 s = cameraManager.cameramanager.mianCamera.WorldToScreenPoint(Play.Zombies[0].transform.FindChild("shen").position);
		Play.Do(System.FormattableString.Invariant($"rclick {s.x} {s.y}"));
		Assert.Equal(gameState.sniperModeOpen, Play.Game.gamestate);
		Assert.True(Play.Find("juji").activeSelf);
		Play.Do("rclick 10 10");
		Assert.Equal(gameState.sniperModeClose, Play.Game.gamestate);
	}
}
