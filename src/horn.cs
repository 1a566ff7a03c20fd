/*
 * Two static flags reached through the class, with no behaviour.
 */
using UnityEngine;

public class horn : MonoBehaviour {
	public static bool horne;
	public static bool timeo;
}
