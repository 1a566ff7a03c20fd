/*
 * Holds one static flag, reached through the class; no behaviour.
 */
using UnityEngine;

public class Acceleration : MonoBehaviour {
	public static bool on;
}
