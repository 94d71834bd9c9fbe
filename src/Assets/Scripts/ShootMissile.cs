using UnityEngine;

/// <summary>
/// GetKeyDown fires once per press, so holding Left Control launches a single missile.
/// </summary>
public class ShootMissile : MonoBehaviour {
    // The missile object
    public GameObject missile;

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // When the left control key is pressed, a missile will be fired
        if (Input.GetKeyDown(KeyCode.LeftControl)) {
            // Create the missile at the same transform as the car
            Instantiate(missile, transform.position, transform.rotation);
        }
    }
}
