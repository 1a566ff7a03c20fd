/*
 * Holds one static flag, reached through the class; no behaviour.
 */
using UnityEngine;

public class collision2 : MonoBehaviour {
	public static bool wel;
}
