/*
 * Declares a component's fields only. Public track, MoveSpeed, zhealth, damage, BloodParticles and
 * dead are serialized, and the rest is private runtime state.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaidMove : MonoBehaviour
{
	public Transform track;

	public float MoveSpeed;

	public int zhealth;

	public int damage;

	public GameObject BloodParticles;

	private GameObject Surv;

	private int loot;

	private int randdead;

	public bool dead;

	private bool attack;

	private bool pinattack;

	private float timetoattack;
}
