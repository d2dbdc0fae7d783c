/*
 * Each test reloads a level with Level.Load, advances simulated time with Time.Run and fires
 * trigger or collision messages by hand. It then checks which level objects are shown, hidden or
 * destroyed, and what state the scripts have set. Load resets the time scale, the soldier count
 * and every level object, but PlayerPrefs and the clock carry over from test to test.
 */
using UnityEngine;
using Xunit;

// One class: the tests share the engine's static state.
public class LevelTests {
	/// <summary>
	/// Sends OnTriggerEnter to every script on the trigger, passing the Collider of a fresh object
	/// that carries the given tag.
	/// </summary>
	static void Enter (GameObject trigger, string tag) => trigger.SendMessage ("OnTriggerEnter", new GameObject { tag = tag }.AddComponent<Collider> ());

	[Fact]
	public void IntroFliesHeliAt22AndStartsGameAt42 () {
		Level.Load (4);
		Time.Run (23);
		Assert.True (Level.Heli.activeSelf);
		Assert.Equal ("introCamHeli", Level.IntroCam.GetComponent<Animator> ().state);
		Time.Run (20);
		Assert.True (Level.UI.activeSelf);
		Assert.False (Level.Heli.activeSelf || Level.SkipBtn.activeSelf || Level.IntroCam.activeSelf);
		// The manager object must be destroyed once the game starts, and the implicit bool
		// conversion then reads false.
		Assert.False (Level.Manager);
	}

	[Fact]
	public void SkipStartsGameAndNoHeliFollows () {
		Level.Load (4);
		Time.Run (1);
		// Calling GameStart by hand stands in for pressing the skip button one second into the
		// intro.
		Level.Manager.GetComponent<gameManager> ().GameStart ();
		Time.Run (22);
		Assert.True (Level.UI.activeSelf);
		Assert.False (Level.Heli.activeSelf);
	}

	[Theory]
	[InlineData (3, "NPCs", true)]
	[InlineData (3, "Untagged", false)]
	[InlineData (4, "Player", false)]
	public void GateOpensOnLevel3ForFirstPlayerOrNPCs (int level, string tag, bool opens) {
		Level.Load (level);
		Time.Run (1);
		Enter (Level.GateTrig, tag);
		// If another object entered first, a Player entering second must not open the gate, and on
		// level 4 even a Player leaves it shut.
		Enter (Level.GateTrig, "Player");
		Assert.Equal (opens, Level.Gate.GetComponent<Animator> ().enabled);
	}

	[Fact]
	public void SoldierTriggerWidensAIRanges () {
		Level.Load (4);
		var ai = Level.Soldier.GetComponent<AI> ();
		Enter (Level.SoldierTrig, "Player");
		Assert.Equal ((75f, 75f, 75f), (ai.attackRange, ai.listenRange, ai.shootRange));
		Level.SoldierTrig.SendMessage ("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = "Player" } });
		Assert.Equal ((175f, 175f, 175f), (ai.attackRange, ai.listenRange, ai.shootRange));
		Assert.False (Level.SoldierTrig.GetComponent<BoxCollider> ().enabled);
	}

	[Fact]
	public void ExitScreenShows2sAfterLastSoldier () {
		Level.Load (4);
		Level.UI.SetActive (true);
		Time.Run (3);
		Assert.False (Level.ExitOver.activeSelf);
		FPSPlayer.SoldNums = 0;
		// SoldNums reaches 0 here, which starts the 2-second delay. 1.9 s is 95 frames, so the
		// screen stays hidden; 0.2 s adds 10 more frames and passes the delay.
		Time.Run (1.9f);
		Assert.False (Level.ExitOver.activeSelf);
		Time.Run (0.2f);
		Assert.True (Level.ExitOver.activeSelf);
		Assert.False (Level.UI.activeSelf);
	}

	[Fact]
	public void MissionClearWalksOutSavesAndFreezes () {
		Level.Load (4);
		Time.Run (1);
		Enter (Level.ClearTrig, "En11");
		Time.Run (1);
		Assert.True (Level.ExitCam.GetComponent<Animator> ().enabled && Level.ExitPlayer.GetComponent<Animator> ().enabled);
		Assert.Equal (2.5f, Level.ExitPlayer.transform.position.z, 3);
		Time.Run (4.1f);
		Assert.Equal (3, PlayerPrefs.GetInt ("level", 0));
		Assert.True (Level.Dialogue.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}
}
