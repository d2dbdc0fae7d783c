// The engine's part of loading the level: builds the objects its scene holds and wires the scripts' fields.
using System;
using UnityEngine;

public static class Level {
	public static GameObject UI, Heli, IntroCam, SkipBtn, Manager, Gate, GateTrig, Soldier, SoldierTrig, ExitOver, ClearTrig, ExitCam, ExitPlayer, Exit, Dialogue;

	public static void Load (int buildIndex) {
		Application.LoadLevel (buildIndex);
		// Mission clear sets the time scale to 0, and that value carries over from one load to the
		// next.
		Time.timeScale = 1;
		// With one soldier standing, the level-over script does not show the exit screen at the
		// start.
		FPSPlayer.SoldNums = 1;
		// This runs after LoadLevel has emptied the object list, so the frame loop updates these
		// new objects and not the ones from earlier loads.
		foreach (var f in typeof (Level).GetFields ()) f.SetValue (null, new GameObject ());
		foreach (var g in new[] { UI, Heli, ExitOver, Dialogue }) g.SetActive (false);
		// These animators start disabled; the gate and mission-clear scripts turn them on.
		foreach (var g in new[] { Gate, ExitCam, ExitPlayer }) g.AddComponent<Animator> ().enabled = false;
		IntroCam.AddComponent<Animator> ();
		var gm = Manager.AddComponent<gameManager> ();
		gm.UI = UI;
		gm.Heli = Heli;
		gm.IntroCam = IntroCam;
		gm.SkipBtn = SkipBtn;
		GateTrig.AddComponent<gateOperner> ().gate = Gate;
		Soldier.AddComponent<AI> ();
		Soldier.AddComponent<towerPatrol> ();
		SoldierTrig.AddComponent<BoxCollider> ();
		SoldierTrig.AddComponent<soldierTrig> ().soldTrig = Soldier;
		var lo = ClearTrig.AddComponent<level3Over> ();
		lo.ExitOver = ExitOver;
		lo.UI = UI;
		var mc = ClearTrig.AddComponent<missionClear> ();
		mc.exitCam = ExitCam;
		mc.exitPlayer = ExitPlayer;
		mc.ClearDialogue = Dialogue;
		var pe = ExitPlayer.AddComponent<playerFinalExit> ();
		pe.target = Exit;
		// The walk toward Exit starts only when another script enables this.
		pe.enabled = false;
		Exit.transform.position = new (0, 0, 10);
	}

	// dotnet run -- <build index> <seconds>
	public static void Main (string[] args) {
		Load (int.Parse (args[0]));
		Time.Run (float.Parse (args[1]));
		foreach (var f in typeof (Level).GetFields ()) {
			var g = (GameObject) f.GetValue (null);
			// The implicit bool is false for a destroyed object, so those objects are reported
			// before their active state is read.
			Console.WriteLine ($"{f.Name}: {(!g ? "destroyed" : g.activeSelf ? "shown" : "hidden")}");
		}
	}
}
