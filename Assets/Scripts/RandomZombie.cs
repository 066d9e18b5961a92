/*
 * Unity component with a private int, a SpriteRenderer array and a public int.
 */
using UnityEngine;

public class RandomZombie : MonoBehaviour
{
	private void Start()
	{
	}

	private int zombieID;

	private SpriteRenderer[] bodyparts;

	public int randwalk;
}
