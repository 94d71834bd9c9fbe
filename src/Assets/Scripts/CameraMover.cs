using UnityEngine;

/// <summary>
/// Follows the car on x and y only; the camera keeps its own z.
/// </summary>
public class CameraMover : MonoBehaviour {
    public Transform car;

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Follow the object
        transform.position = new Vector3(car.position.x, car.position.y, transform.position.z);
    }
}
