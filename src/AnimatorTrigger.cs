/*
 * Fires a named Animator trigger whenever the object is enabled, picking a star-specific win
 * trigger.
 */
using UnityEngine;

public class AnimatorTrigger : MonoBehaviour {
	private Animator anim;
	public string triggerName;

	private void Awake () {
		anim = GetComponent<Animator>();
	}

	private void OnEnable () {
		// For example, 3 stars turns winUI into winUI3; other counts keep winUI.
		if (triggerName == "winUI")
		{
			if (GameController.s.stars == 2)
			{
				triggerName = "winUI2";
			}
			if (GameController.s.stars == 3)
			{
				triggerName = "winUI3";
			}
		}
		
		anim.SetTrigger(triggerName);
	}
}
