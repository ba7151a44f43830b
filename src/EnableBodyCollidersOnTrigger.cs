/*
 * When any 2D trigger enters, this object's own circle collider is switched off and each direct
 * child gets one of its colliders switched on, tried in order: polygon, edge, then circle.
 */
using UnityEngine;

public class EnableBodyCollidersOnTrigger : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other) {

		this.transform.GetComponent<CircleCollider2D>().enabled = false;
		for(int i = 0; i < this.transform.childCount; i++) {

			// Only the first collider type a child has is enabled, and a child with none of the
			// three is left as it is.
			if(this.transform.GetChild(i).GetComponent<PolygonCollider2D>() != null) { this.transform.GetChild(i).GetComponent<PolygonCollider2D>().enabled = true; }
			else if(this.transform.GetChild(i).GetComponent<EdgeCollider2D>() != null) { this.transform.GetChild(i).GetComponent<EdgeCollider2D>().enabled = true; }
			else if(this.transform.GetChild(i).GetComponent<CircleCollider2D>() != null) { this.transform.GetChild(i).GetComponent<CircleCollider2D>().enabled = true; }
		}
	}
}
