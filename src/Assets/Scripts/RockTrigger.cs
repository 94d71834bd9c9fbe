using UnityEngine;

public class RockTrigger : MonoBehaviour {
    // The item to be collected
    public GameObject page;

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    // When a missile collides with the rock, the rock must be removed
    void OnTriggerEnter2D(Collider2D c) {
        // Make sure it's a missile
        if (c.gameObject.tag == "Missile") {
            // Create the items
            Instantiate(page, transform.position, transform.rotation);
            // Only objects tagged "Missile" trigger this. The page takes the rock's place,
            // position and rotation.
            Destroy(gameObject);
        }
    }
}
