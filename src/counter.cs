/*
 * Holds only a static flag, reached through the class itself.
 */
using UnityEngine;

public class counter : MonoBehaviour {
	public static bool gameover;
}
