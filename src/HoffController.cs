/*
 * Keyboard test driver for two animators. Keys 1, 2 and 3 fire the idle and sing-pose triggers,
 * and L and O switch the lights; a trigger fires on every frame its key is held.
 */
using UnityEngine;

public class HoffController : MonoBehaviour {

	public Animator HoffAnimator;
	public Animator LightsAnimator;

	// Use this for initialization
	void Start () { }
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKey(KeyCode.Alpha1)){
			HoffAnimator.SetTrigger("Idle");
		}
		else if(Input.GetKey(KeyCode.Alpha2)){
			HoffAnimator.SetTrigger("SingPose01");
		}
		else if(Input.GetKey(KeyCode.Alpha3)){
			HoffAnimator.SetTrigger("SingPose02");
		}

		if(Input.GetKey(KeyCode.L)){
			LightsAnimator.SetTrigger("LightsOn");
		}
		else if(Input.GetKey(KeyCode.O)){
			LightsAnimator.SetTrigger("LightsOff");
		}
	}
}
