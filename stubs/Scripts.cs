// Stand-ins for the game's AI and player scripts, which are not among these sources: the members the level calls.
using UnityEngine;

public class AI : MonoBehaviour {
	public float attackRange, listenRange, shootRange;
}

public class FPSPlayer : MonoBehaviour {
	// The soldiers still standing in the level.
	public static int SoldNums;
}
