/*
 * Enemy that starts its run animation and moves along x at speed units per second. When a
 * CarController enters its trigger, it plays the splat animation and stops moving.
 */
using UnityEngine;

public class LyricsMeatEnemy : MonoBehaviour
{
	public float speed;
	Animator animator;
	bool dying;

	void Start()
	{
		animator = GetComponent<Animator>();
		animator.SetTrigger(Animator.StringToHash("#run"));
	}

	void Update() {
		if(!dying){
			Vector3 pos = transform.position;
			pos.x += speed * Time.deltaTime;
			transform.position = pos;
		}

		if(dying) {
			if (animator.GetCurrentAnimatorStateInfo (0).normalizedTime > 1.0f && !animator.IsInTransition(0)) {}
		}
	}
	
	void OnTriggerEnter(Collider other) {
		CarController car = other.transform.GetComponent<CarController>();
		if(car != null) {
			animator.SetTrigger(Animator.StringToHash("#diesplat"));
			dying = true;
		}
	}
}
