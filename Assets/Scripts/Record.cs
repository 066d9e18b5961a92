/*
 * Unity component holding public UI Text and Image references plus an int, assigned in the
 * Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class Record : MonoBehaviour
{
	public void Start()
	{
	}

	public Text pos;

	public Text days;

	public Text killed;

	public Text died;

	public Text score;

	public Text playername;

	public int headid;

	public Image pic;
}
