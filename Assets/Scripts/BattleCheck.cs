/*
 * A Unity component holding an inspector toggle, a private timer, arrays of enemy and survivor
 * objects, and two UI Text references.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleCheck : MonoBehaviour
{
	public bool checkon;
	private float timetocheck;
	private GameObject[] enemies;
	private GameObject[] survs;

	public Text ebullets;
	public Text mybullets;

	private void Update()
	{
	}
}
