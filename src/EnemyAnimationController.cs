/*
 * Returns the DragonBones armature on the root object to its "Iddle" animation once a "Kick"
 * animation has finished.
 */
using UnityEngine;
using DragonBones;

public class EnemyAnimationController : MonoBehaviour {

	private UnityArmatureComponent dragonBones;

	void OnEnable() {

		dragonBones = this.transform.root.GetComponent<UnityArmatureComponent>();	
	}

	void Update() {

		if(dragonBones.animation.lastAnimationName == "Kick" && dragonBones.animation.isCompleted) {

			dragonBones.animation.Play("Iddle");
		}
	}
}
