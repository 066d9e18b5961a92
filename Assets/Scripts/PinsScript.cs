/*
 * Holds health, pin damage, delay, a type string and three pin sprites; Start, Update and
 * PinsType(string) are empty, so nothing changes at runtime.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PinsScript : MonoBehaviour
{
	public int curhealth;

	public int pinsdamage;

	public float pinsdelay;

	public string type;

	private int koeff;

	public SpriteRenderer pin1;

	public SpriteRenderer pin2;

	public SpriteRenderer pin3;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void PinsType(string type)
	{
	}
}
