/*
 * Drives one enemy. Each frame it walks toward the object named Surv, and it loses health from
 * BulletShot calls and from hits by Pins objects. Touching Surv shoves Surv away and turns off
 * both colliders, and Update turns them back on when a timer runs out; Pins hits work the same way
 * with their own timer. At zero health the Die coroutine spawns blood, rolls a loot tier, adds the
 * loot to PlayerPrefs counters, updates the UI texts and destroys the enemy.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Move : MonoBehaviour {
	public Transform track;
	public float MoveSpeed;
	public int zhealth;
	public int damage;
	public GameObject BulletParticle;
	public GameObject FoodParticle;
	public GameObject WaterParticle;
	public GameObject MedParticle;
	public GameObject MetalParticle;
	public GameObject WoodParticle;
	public GameObject StoneParticle;
	public Text BulletsCount;
	public Text FoodCount;
	public Text WaterCount;
	public Text MedCount;
	public Text MetalCount;
	public Text WoodCount;
	public Text StoneCount;
	public GameObject BloodParticles;
	GameObject Surv;
	GameObject Block;
	GameObject Pins;
	int loot;
	int randdead;
	public bool dead;
	bool attack;
	bool pinattack;
	float timetoattack;
	float pinsdelay;
	float timetopin;

	// Use this for initialization
	void Start () {		
		BloodParticles = GameObject.Find("Blood");
		Surv = GameObject.Find ("Surv");
		Pins = GameObject.Find ("Pins");
		track = GameObject.Find("Surv").GetComponent<Transform>();
		MoveSpeed = 2f;
		// Enemies that appear later are tougher: one starting 30.7 seconds after level load gets
		// 30 extra health, since the cast truncates.
		zhealth += (int)Time.timeSinceLevelLoad;
		damage = 2;

		timetopin = 0.3f;
		pinsdelay = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (!dead) {
			// Only the x velocity is set, to plus or minus MoveSpeed depending on which side the
			// tracked transform is on; y is kept, so gravity still acts. After BulletShot sets
			// MoveSpeed to zero, the enemy stops walking.
			GetComponent<Rigidbody2D> ().velocity = new Vector2 (track.position.x < transform.position.x ? -MoveSpeed : MoveSpeed, GetComponent<Rigidbody2D> ().velocity.y);
		}

		if (attack == true) {
			timetoattack -= Time.deltaTime;
			if (timetoattack <= 0) {
				Surv.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, 0));
				Surv.GetComponent<Collider2D> ().enabled = true;
				GetComponent<Collider2D> ().enabled = true;
				timetoattack = 1f;
				attack = false;
			}
		}

		if (pinattack == true) {
			if(timetopin > 0f){
				timetopin -= Time.deltaTime;
			}
			if (timetopin <= 0) {
				Pins.GetComponent<Collider2D> ().enabled = true;
				timetopin = 0.03f;
				pinattack = false;
			}
		}

		if (zhealth <= 0 && !dead) {
			// Die sets dead before its first yield, and StartCoroutine runs it up to that point at
			// once, so the coroutine is started only once.
			StartCoroutine (Die ());
		}
	}

	public void BulletShot(int bdamage, Collider2D other){
		attack = true;
		MoveSpeed = 0.0f;
		zhealth -= bdamage;
	}

	void OnCollisionEnter2D (Collision2D other){
		if (other.gameObject.name == "Surv") {
			timetoattack = 1f;
			attack = true;
			// The shove scales with the enemy's own x velocity, so at -2 Surv gets a force of
			// -400. Both colliders stay off until Update's one-second timer turns them back on.
			other.gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (GetComponent<Rigidbody2D> ().velocity.x*200, 0));
			other.gameObject.GetComponent<Collider2D> ().enabled = false;
			GetComponent<Collider2D> ().enabled = false;
		}
		if (other.gameObject.name == "Pins" || other.gameObject.name == "Pins(Clone)") {
			Pins = other.gameObject;
			timetopin = 0.5f;
			pinattack = true;
			zhealth -= damage;
			// Knockback is the Pins object's x velocity times 450. That Pins collider stays off
			// until timetopin runs out in Update, so one contact deals damage only once.
			GetComponent<Rigidbody2D> ().AddForce (new Vector2 (Pins.GetComponent<Rigidbody2D> ().velocity.x*450, 0));
			other.gameObject.GetComponent<Collider2D> ().enabled = false;
		}
	}

	IEnumerator Die(){
		dead = true;
		GetComponent<Collider2D> ().enabled = false;
		// Random.Range with ints excludes the maximum, so randdead is 0 to 4, and lower rolls pass
		// more of the checks below. A roll of 1 gives all seven resources, 0 all but metal, 2
		// bullets, food, water, wood and stone, 3 bullets, wood and stone, and 4 only stone.
		randdead = Random.Range (0, 5);
		Instantiate (BloodParticles, gameObject.transform.position, Quaternion.identity);
		yield return new WaitForSeconds(0.1f);

		if (randdead <= 3) {
			loot = Random.Range (2, 7);
			Instantiate (BulletParticle, gameObject.transform.position, Quaternion.identity);
			PlayerPrefs.SetInt ("bullets", PlayerPrefs.GetInt ("bullets") + loot);
		}
		if (randdead <= 2) {
			loot = Random.Range (1, 3);
			Instantiate (FoodParticle, gameObject.transform.position, Quaternion.identity);
			PlayerPrefs.SetInt ("food", PlayerPrefs.GetInt ("food") + loot);
		}
		if (randdead <= 2) {
			loot = Random.Range (1, 3);
			Instantiate (WaterParticle, gameObject.transform.position, Quaternion.identity);
			PlayerPrefs.SetInt ("water", PlayerPrefs.GetInt ("water") + loot);
		}
		if (randdead <= 1) {
			loot = Random.Range (1, 3);
			Instantiate (MedParticle, gameObject.transform.position, Quaternion.identity);
			PlayerPrefs.SetInt ("med", PlayerPrefs.GetInt ("med") + loot);
		}
		if (randdead == 1) {
			loot = Random.Range (1, 3);
			Instantiate (MetalParticle, gameObject.transform.position, Quaternion.identity);
			PlayerPrefs.SetInt ("metal", PlayerPrefs.GetInt ("metal") + loot);
		}
		if (randdead <= 3) {
			loot = Random.Range (5, 26);
			Instantiate (WoodParticle, gameObject.transform.position, Quaternion.identity);
			PlayerPrefs.SetInt ("wood", PlayerPrefs.GetInt ("wood") + loot);
		}
		if (randdead <= 4) {
			loot = Random.Range (3, 10);
			Instantiate (StoneParticle, gameObject.transform.position, Quaternion.identity);
			PlayerPrefs.SetInt ("stone", PlayerPrefs.GetInt ("stone") + loot);
		}
		// The counters are read again from PlayerPrefs, so the texts show running totals rather
		// than this kill's loot alone.
		BulletsCount.text = PlayerPrefs.GetInt ("bullets").ToString ();
		FoodCount.text = PlayerPrefs.GetInt ("food").ToString ();
		WaterCount.text = PlayerPrefs.GetInt ("water").ToString ();
		MedCount.text = PlayerPrefs.GetInt ("med").ToString ();
		MetalCount.text = PlayerPrefs.GetInt ("metal").ToString ();
		WoodCount.text = PlayerPrefs.GetInt ("wood").ToString ();
		StoneCount.text = PlayerPrefs.GetInt ("stone").ToString ();
		Destroy (gameObject);
	}
}
