/*
 * Unity component with empty Start and Update callbacks, holding a private ParticleSystem field
 * that Unity does not serialize.
 */
using UnityEngine;

public class DestroyParticle : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private ParticleSystem thisParticleSystem;
}
