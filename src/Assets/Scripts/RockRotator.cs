using UnityEngine;

public class RockRotator : MonoBehaviour {
    public float rotateSpeed = 30F;
    // Start is called before the first frame update
    void Start() {
    }

    // Update is called once per frame
    void Update() {
        // Degrees per second about z. Positive values spin counterclockwise.
        transform.Rotate(0, 0, rotateSpeed * Time.deltaTime);
    }
}
