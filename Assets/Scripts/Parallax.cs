/*
 * Scroll settings only; empty Start and Update leave the object unmoved.
 */
using UnityEngine;

public class Parallax : MonoBehaviour
{
	public float scrollSpeed;

	public float tileSizeZ;

	private Vector3 startPosition;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
