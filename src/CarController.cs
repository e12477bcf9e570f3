/*
 * Keyboard debug control. Holding 9 or 0 slides the object left or right at carSpeed units per
 * second and flips its x scale to face that way. Each frame U is held spawns a grunt 10 to 29
 * units to the left, with a random speed.
 */
using UnityEngine;

public class CarController : MonoBehaviour {

	public float carSpeed;
	public LyricsMeatEnemy grunt;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKey(KeyCode.Alpha9)){
			Vector3 pos = transform.position;
			pos.x -= carSpeed * Time.deltaTime;
			transform.position = pos;
			transform.localScale = new Vector3(1f, 1f, 1f);
		}
		else if(Input.GetKey(KeyCode.Alpha0)){
			Vector3 pos = transform.position;
			pos.x += carSpeed * Time.deltaTime;
			transform.position = pos;	
			transform.localScale = new Vector3(-1f, 1f, 1f);
		}

		if(Input.GetKey(KeyCode.U)){
			Vector3 newPos = transform.position;
			newPos.x -= Random.Range(10, 30);
			LyricsMeatEnemy newGrunt = GameObject.Instantiate(grunt, newPos, Quaternion.identity) as LyricsMeatEnemy;
			newGrunt.speed = Random.Range(1f, 4f);
		}
	}
}
