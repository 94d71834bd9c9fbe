/*
 * Logs a message each time this object's non-trigger 2D collider hits another.
 */
using UnityEngine;

public class TokenCollision : MonoBehaviour {

    void OnCollisionEnter2D(Collision2D coll) {
        Debug.Log("Boom");
    }

}
