/*
 * Unity component with a public int and a private SpriteRenderer array.
 */
using UnityEngine;

public class RandomPeople : MonoBehaviour
{
	private void Start()
	{
	}

	public int peopleID;

	private SpriteRenderer[] bodyparts;
}
