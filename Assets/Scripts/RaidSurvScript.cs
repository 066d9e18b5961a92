/*
 * Unity component declaring a public int and string plus a private bool.
 */
using System.Collections;
using UnityEngine;

public class RaidSurvScript : MonoBehaviour
{
	private void Update()
	{
	}

	private IEnumerator Die()
	{
		return null;
	}

	public int shealth;

	public string survname;

	private bool dead;
}
