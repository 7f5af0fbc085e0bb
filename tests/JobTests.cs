/*
 * Drives the player through its own command lines and checks what it prints, one xUnit fact per
 * job of the game. xUnit builds a new instance for each fact, so the constructor runs each time:
 * it points HttpClient.DefaultProxy at a port where nothing listens and restarts the player at
 * level 0 with a fresh writer. Sees then clears that writer, runs a batch of commands ending with
 * look, and asserts on the text. Engine state is static (Host, the targets in view, the kaiguang
 * switches). The last facts clear Host.objects, build scenes of their own and run frames on them
 * directly.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using UnityEngine;
using Vuforia;
using Xunit;

/// <summary>
/// One test a job of the game, through the player's own scenes and commands. Downloads go
/// through a proxy on this machine: a closed port, or a server of the test's own.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Player.Start points Host.Out here, so all that the scene prints during a fact lands in this
	/// writer.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public JobTests()
	{
		// Nothing listens on port 1 of the loopback, so a download that the WWW stub starts
		// through a new HttpClient fails and sets its error; one fact swaps in a proxy of its own.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:1");
		Player.Start(output);
	}

	/// <summary>
	/// Runs the commands, split at ';', then look, and asserts that what they print holds each of expected.
	/// </summary>
	string Sees(string commands, params string[] expected)
	{
		// Clearing first keeps earlier output, such as the constructor's level 0 load line, out of
		// this call's asserts.
		output.GetStringBuilder().Clear();
		// Pieces keep their leading spaces, as in " wait 0.1", which Command drops by splitting on
		// spaces with empty entries removed; look runs last, so it prints the state after the
		// commands.
		foreach (string command in (commands + "; look").Split(';'))
		{
			Player.Command(command);
		}
		string seen = output.ToString();
		foreach (string text in expected)
		{
			Assert.Contains(text, seen);
		}
		return seen;
	}

	[Fact]
	public void StartRunsTypedCommandsAtLevelZeroUntilQuit()
	{
		StringWriter run = new StringWriter();
		// The command "fly away" falls to the default case; the first tap loads level 4 and the
		// second quits, so Main stops before reading the final look and the output ends with quit.
		Console.SetIn(new StringReader("look\nfly away\ntap 1000 100\ntap 1000 100\nlook\n"));
		Console.SetOut(run);
		Player.Main();
		Assert.StartsWith("level 0 loaded\nlevel 0, time 0\n", run.ToString());
		Assert.Contains("can't read: fly away", run.ToString());
		Assert.EndsWith("quit\n", run.ToString());
	}

	[Fact]
	public void StartPageShowsTheDownloadThenLoadsKaiShiOrPageOne()
	{
		TcpListener server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
		// A one-shot server: it reads one request, answers with a three-byte body and closes,
		// which is enough for one download.
		Task.Run(() =>
		{
			using (Socket client = server.AcceptSocket())
			{
				client.Receive(new byte[4096]);
				client.Send(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 3\r\nConnection: close\r\n\r\njpg"));
			}
		});
		// The drawn texture is named by its URL because the WWW stub names its Texture2D after it;
		// a swipe up on this page must not load a level.
		Assert.DoesNotContain("loaded", Sees("swipe 100", "drew texture http://images.example/02.jpg (0, 0, 1080, 1920)",
			"drew texture xbf (0, 1344, 1080, 576)"));
		Sees("tap 1000 100", "drew label label_loading (72, 160, 216, 640)", "level 4 loaded");
		server.Stop();
		Player.Start(output);
		Sees("swipe -100", "level 1 loaded");
	}

	[Fact]
	public void StartPageShowsXErrorWhenTheDownloadFails()
	{
		// 0.1 s is Math.Round(0.1 × 50) = 5 frames, within which the download through the closed
		// proxy has failed and x_error is drawn full screen.
		Sees("wait 0.1", "drew texture x_error (0, 0, 1080, 1920)");
	}

	[Fact]
	public void PageOneSwipesDownToPageTwoAndOtherwiseBack()
	{
		Sees("swipe -100; wait 0.1", "level 1 loaded", "drew texture gui_page01 (0, 0, 1080, 1920)");
		Sees("swipe 100", "level 0 loaded");
		// Each swipe is one frame and a level asked for loads at that frame's end, so the second
		// swipe already acts on page one.
		Sees("swipe -100; swipe -100", "level 2 loaded");
	}

	[Fact]
	public void PageTwoOpensLearnMoreAndSwipesOnToKaiShiOrBack()
	{
		Sees("swipe -100; swipe -100; tap 1050 100", "URL opened: http://www.learnmore.example", "drew texture gui_page02 (0, 0, 1080, 1920)");
		Sees("swipe 100", "level 1 loaded");
		Sees("swipe -100; swipe -100", "drew label label_loading (72, 160, 216, 640)", "level 4 loaded");
	}

	[Fact]
	public void ARCameraStartsVuforiaAndTracksTheFactorysImageTargets()
	{
		// Level 0 has no QCARAbstractBehaviour, so Vuforia counts as off until the tap loads level
		// 4 and its ARCamera.
		Assert.False(QCARRuntimeUtilities.IsQCAREnabled());
		Sees("tap 1000 100", "Vuforia started");
		Assert.True(QCARRuntimeUtilities.IsQCAREnabled());
		// Twelve is the number of rows in Player's targets table, each given one
		// ImageTargetBehaviour through the installed factory.
		Assert.Equal(12, Host.All<TrackableBehaviour>().FindAll(target => target is ImageTargetBehaviour).Count);
		// find only adds the name to TargetsInView; the camera's Update turns that into a TRACKED
		// status on the next frame, and the change reaches the handlers.
		Sees("find wings; wait 0.1", "Trackable wings found");
		Sees("lose wings; wait 0.1", "Trackable wings lost");
	}

	[Fact]
	public void TrackingSwitchShowsTheModelsAndSetsKaiguangWhileFound()
	{
		Sees("tap 1000 100; find bear; wait 0.1", "bear/bear_animation clip 4LegsBiteAttack at (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0) shown",
			"tiger/tiger_animation clip none at (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0) hidden");
		// Each closed DefaultTrackableEventHandler type has its own static kaiguang, and
		// Player.Start does not reset it, so its value carries between facts until a tracking
		// change sets it.
		Assert.True(DefaultTrackableEventHandler_bear.kaiguang);
		Assert.False(DefaultTrackableEventHandler_tiger.kaiguang);
		Sees("lose bear; wait 0.1", "bear_animation clip 4LegsBiteAttack at (0.0, 0.0, 0.0) scale (1.0, 1.0, 1.0) hidden");
		Assert.False(DefaultTrackableEventHandler_bear.kaiguang);
	}

	[Fact]
	public void BearRoarsFromFourSecondsOfItsNineSecondLoop()
	{
		// The tap's frame and the waits put the clock near 1, 5 and 9.5 seconds after the find;
		// "paused" means the sound is not playing but its time is above zero.
		Sees("tap 1000 100; find bear; wait 1", "bear_animation clip 4LegsBiteAttack", "music_bear sound stopped");
		Sees("wait 4", "bear_animation clip 2LegsRoar", "music_bear sound playing");
		Sees("wait 4.5", "bear_animation clip 4LegsBiteAttack", "music_bear sound paused");
		Sees("lose bear; wait 0.1", "music_bear sound stopped");
	}

	[Fact]
	public void CaishenyePlaysTheIntroThenAnswersATouch()
	{
		Sees("tap 1000 100; find caishenye; wait 0.1; tap 540 960", "caishenye_animation clip Take 001",
			"music_newyear sound playing", "music_caishenye sound playing", "music_gongxi_1 sound stopped");
		Sees("wait 2", "caishenye_animation clip Take 003");
		// Played in the tap's frame, the sound has then run seven more frames (two swipes and the
		// wait's five): 7 × 0.02 = 0.14 s.
		Sees("tap 540 960; swipe 0; swipe 0; wait 0.1", "caishenye_animation clip Take 002", "music_gongxi_1 sound playing at 0.14");
		Sees("lose caishenye; wait 0.1", "music_newyear sound stopped", "music_caishenye sound stopped");
		Sees("find caishenye; wait 0.1", "caishenye_animation clip Take 001", "music_newyear sound playing");
	}

	[Fact]
	public void SeaSwimsForwardAndTurnsAboutAtTwelveSeconds()
	{
		Sees("tap 1000 100; find sea; wait 12", "colorfulfish clip none at (0.0, 0.0, 3582.0)", "sea/dolphin clip none at (0.0, 0.0, 4179.0)",
			"music_sea sound playing");
		// The stub's Translate steps along z by the cosine of the yaw, so after a half turn z
		// falls: by 300 for the fish and 350 for the dolphin in this second.
		Sees("wait 1", "colorfulfish clip none at (0.0, 0.0, 3282.0)", "sea/dolphin clip none at (0.0, 0.0, 3829.0)");
		Sees("lose sea; wait 0.1", "music_sea sound paused");
	}

	[Fact]
	public void DolphinJumpsWhileFoundAndItsSoundStopsWhenLost()
	{
		Sees("tap 1000 100; find dolphin; wait 0.5", "dolphin_jump clip Take 001", "dolphin_new clip Take 001", "music_dolphin sound playing");
		Sees("lose dolphin; wait 0.1", "music_dolphin sound stopped at 0.00");
	}

	[Fact]
	public void DragonFliesForwardAndTurnsAboutAtTwelveSeconds()
	{
		Sees("tap 1000 100; find dragon; wait 12", "dragon/dragon clip none at (0.0, 0.0, 3582.0)", "music_dragon sound playing");
		Sees("wait 1", "dragon/dragon clip none at (0.0, 0.0, 3282.0)");
		Sees("lose dragon; wait 0.1", "music_dragon sound paused");
	}

	[Fact]
	public void ElephantSoundsOnlyInItsAttackWindow()
	{
		Sees("tap 1000 100; find elephant; wait 4", "elephant clip idleLookAround", "music_elephant sound stopped");
		Sees("wait 3", "elephant clip TuskComboAttack", "music_elephant sound playing");
		Sees("wait 5", "elephant clip walk at (0.0, 0.0, 612.0)", "music_elephant sound paused");
		Sees("wait 18", "elephant clip walk at (0.0, 0.0, 1788.0)");
	}

	[Fact]
	public void EyuWalksSwimsAndBitesOnItsNineSecondLoop()
	{
		Sees("tap 1000 100; find eyu; wait 3", "eyu_animation clip swim", "music_eyu sound stopped");
		Sees("wait 2.5", "eyu_animation clip walk", "music_eyu sound playing at 0.5");
		Sees("wait 1.5", "eyu_animation clip biteHigh");
		Sees("lose eyu; wait 0.1", "music_eyu sound paused");
	}

	[Fact]
	public void CityBalloonsDriftAndGrowWithTheirSounds()
	{
		Sees("tap 1000 100; find city; wait 3", "fireballoon clip none at (0.0, 0.0, 149.0)", "fireball_two clip none at (0.0, 0.0, 51.0)",
			"music_wind sound playing", "music_qiqiu sound playing");
		// The balloon's scale has grown past the 1 that every stub Transform starts with.
		Assert.True(Host.objects.Find(model => model.name == "fireballoon").transform.localScale.x > 1);
		Sees("wait 3", "music_wind sound playing", "music_qiqiu sound paused");
		Sees("wait 36", "fireballoon clip none at (0.0, 0.0, 1.0)", "fireball_two clip none at (0.0, 0.0, 1.0)");
		Sees("lose city; wait 0.1", "music_wind sound paused");
	}

	[Fact]
	public void SheepPlayTheirClipsAndTheirSoundRestartsEachDetection()
	{
		Sees("tap 1000 100; find sheep; wait 0.5", "goat_1 clip angry2", "goat_2 clip idleEat", "goat_3 clip ramAttack", "music_sheep sound playing");
		Sees("lose sheep; wait 0.1", "music_sheep sound stopped");
	}

	[Fact]
	public void RhinocerosEatsAttacksAndWalksOnItsEighteenSecondLoop()
	{
		Sees("tap 1000 100; find rhinoceros; wait 4", "rhinoceros_animation clip idleEat", "music_nature sound playing", "music_rhinoceros sound playing");
		Sees("wait 3", "rhinoceros_animation clip 2HitAttack");
		Sees("wait 4", "rhinoceros_animation clip walk at (0.0, 0.0, 416.0)");
		Sees("lose rhinoceros; wait 0.1", "music_nature sound paused", "music_rhinoceros sound stopped");
	}

	[Fact]
	public void TigerHowlsFromEightSecondsOfItsFifteenSecondLoop()
	{
		Sees("tap 1000 100; find tiger; wait 4", "tiger_animation clip Idle_Lie Prone", "music_tiger sound stopped");
		Sees("wait 5", "tiger_animation clip Howl", "music_tiger sound playing");
		Sees("lose tiger; wait 0.1", "music_tiger sound stopped");
	}

	[Fact]
	public void WingsSoundPlaysWhileFoundAndPausesWhenLost()
	{
		Sees("tap 1000 100; find wings; wait 0.5", "sound_wings sound playing");
		Sees("lose wings; wait 0.1", "sound_wings sound paused");
	}

	[Fact]
	public void PhotoButtonHidesTheButtonsAndSavesAScreenshot()
	{
		Sees("tap 1000 100; tap 500 1800", "music_takephotos sound playing");
		// During the wait both buttons are drawn just outside the 1080 × 1920 screen, the photo
		// one at y 1920 and quit at x 1080.
		string saved = Sees("wait 0.5", "drew button takephoto_button (462, 1920, 154, 154)", "drew button quit (1080, 30, 924, 147)");
		string photo = Regex.Match(saved, "photo saved: (.*)").Groups[1].Value;
		Assert.Equal(Path.Combine("photos", "Camera"), Path.GetDirectoryName(photo));
		// A P4 bitmap packs eight pixels to a byte and pads each row to whole bytes: (1080 + 7) /
		// 8 = 135 bytes a row, times 1920 rows, after the text header.
		Assert.Equal("P4\n1080 1920\n".Length + 135 * 1920, new FileInfo(photo).Length);
		Sees("wait 1", "drew button takephoto_button (462, 1740, 166.15384, 166.15384)", "drew button quit (936, 30, 120, 137)");
		// The tap at 1000, 100 lies in the restored quit rect, x 936 to 1056 and y 30 to 167.
		Sees("tap 1000 100", "quit");
	}

	/// <summary>
	/// Builds an object whose renderer has the given number of empty material slots, adds the mask
	/// script and runs one frame, so the script has had its Start as well as its Awake.
	/// </summary>
	static MaskOutBehaviour Masked(int materials)
	{
		GameObject mesh = new GameObject("mesh");
		mesh.AddComponent<MeshRenderer>().sharedMaterials = new Material[materials];
		MaskOutBehaviour mask = mesh.AddComponent<MaskOutBehaviour>();
		mask.maskMaterial = new Material();
		Host.Frame();
		return mask;
	}

	[Fact]
	public void MaskOutPutsTheMaskOnEverySlotOnlyWhenVuforiaRuns()
	{
		Host.objects.Clear();
		MaskOutBehaviour plain = Masked(3);
		// From here a QCARAbstractBehaviour exists, so IsQCAREnabled is true for the next two
		// masks but was false for plain.
		new GameObject("ARCamera").AddComponent<QCARBehaviour>();
		MaskOutBehaviour one = Masked(1), three = Masked(3);
		Assert.Equal(new Material[3], plain.renderer.sharedMaterials);
		Assert.Equal(new[] { one.maskMaterial }, one.renderer.sharedMaterials);
		Assert.Equal(new[] { three.maskMaterial, three.maskMaterial, three.maskMaterial }, three.renderer.sharedMaterials);
	}

	[Fact]
	public void TurnOffRemovesTheMeshAndTurnOffWordItsTextWhenVuforiaRuns()
	{
		Host.objects.Clear();
		GameObject kept = new GameObject("kept");
		kept.AddComponent<MeshRenderer>();
		kept.AddComponent<TurnOffBehaviour>();
		// No frame runs in this fact, so each removal it checks must happen in Awake, which the
		// stub's AddComponent calls at once.
		Assert.NotNull(kept.GetComponent<MeshRenderer>());
		new GameObject("ARCamera").AddComponent<QCARBehaviour>();
		GameObject mesh = new GameObject("mesh");
		mesh.AddComponent<MeshRenderer>();
		mesh.AddComponent<MeshFilter>();
		mesh.AddComponent<TurnOffBehaviour>();
		Assert.Null(mesh.GetComponent<MeshRenderer>());
		Assert.Null(mesh.GetComponent<MeshFilter>());
		GameObject word = new GameObject("word"), bare = new GameObject("bare");
		word.AddComponent<MeshRenderer>();
		GameObject text = new GameObject("Text");
		text.transform.parent = word.transform;
		// The Text child is parented before the script is added; the stub's Destroy takes it out
		// of the parent's children and out of Host.objects at once.
		word.AddComponent<TurnOffWordBehaviour>();
		bare.AddComponent<MeshRenderer>();
		bare.AddComponent<TurnOffWordBehaviour>();
		Assert.Null(word.GetComponent<MeshRenderer>());
		Assert.Null(word.transform.FindChild("Text"));
		Assert.DoesNotContain(text, Host.objects);
		Assert.Null(bare.GetComponent<MeshRenderer>());
	}

	[Fact]
	public void WireframeHandlerSwitchesItsChildrenAndTheirWireframes()
	{
		Host.objects.Clear();
		new GameObject("ARCamera").AddComponent<QCARBehaviour>();
		GameObject card = new GameObject("card"), model = new GameObject("model");
		card.AddComponent<ImageTargetBehaviour>();
		card.AddComponent<WireframeTrackableEventHandler>();
		model.transform.parent = card.transform;
		Renderer renderer = model.AddComponent<MeshRenderer>();
		Collider collider = model.AddComponent<Collider>();
		model.AddComponent<MeshFilter>().mesh = new Mesh { vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0) }, triangles = new[] { 0, 1, 2 } };
		WireframeBehaviour wireframe = model.AddComponent<WireframeBehaviour>();
		// The camera's first Update moves the card from UNKNOWN to NOT_FOUND, a change the handler
		// reports as a loss, so the model starts hidden and draws no lines.
		Assert.DoesNotContain("drew line", Sees("wait 0.1", "Trackable card lost"));
		Assert.False(renderer.enabled || collider.enabled || wireframe.enabled);
		// The wireframe loop pairs each corner with the next, (corner + 1) % 3, so the one
		// triangle gives three lines: 0 to 1, 1 to 2 and 2 to 0.
		Sees("find card; wait 0.1", "drew line (0.0, 0.0, 0.0) (1.0, 0.0, 0.0)", "drew line (1.0, 0.0, 0.0) (0.0, 1.0, 0.0)", "drew line (0.0, 1.0, 0.0) (0.0, 0.0, 0.0)");
		Assert.True(renderer.enabled && collider.enabled && wireframe.enabled);
		Assert.DoesNotContain("drew line", Sees("lose card; wait 0.1"));
		Assert.False(renderer.enabled || collider.enabled || wireframe.enabled);
	}
}
