/*
 * Moves a projectile whose x velocity is set once, on its first frame. It is hidden and stopped
 * between the Left0 and Left1 markers, and destroyed once it is more than two units left of Left0
 * while any object tagged arrow exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveTrail : MonoBehaviour {
	public int moveSpeed;
	public int damage;
	public Transform hero;
	bool shot;
	Vector2 left0,left1;
	// Update is called once per frame
	void Update () {
		GameObject[] Arrows = GameObject.FindGameObjectsWithTag ("arrow");
		left0 = GameObject.Find ("Left0").GetComponent<Transform> ().position;
		left1 = GameObject.Find ("Left1").GetComponent<Transform> ().position;
		if (shot == false) {
			// With the hero at x 5 and moveSpeed 10, the velocity is 10 - 4.5 = 5.5.
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (-hero.position.x * 0.9f + moveSpeed, GetComponent<Rigidbody2D> ().velocity.y);
			shot = true;
		}
		

		bool hide = true;

		if (gameObject.transform.position.x > left0.x - 1f && gameObject.transform.position.x < left1.x + 1f && hide == true) {
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;		
			gameObject.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0, gameObject.GetComponent<Rigidbody2D> ().velocity.y);
			hide = false;
		} else {
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		}

			foreach (GameObject arrow in Arrows) {
				if (gameObject.transform.position.x < left0.x - 2f) {
					Destroy (gameObject);
				}
			}
	}
}
