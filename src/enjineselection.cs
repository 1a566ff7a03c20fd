/*
 * Static engine ids and visibility flags, reached through the class; no behaviour.
 */
using UnityEngine;

public class enjineselection : MonoBehaviour {
	public static int m_id;
	public static int t_id;
	public static bool visible;
	public static bool nonvisible;
}
