using UnityEngine;

/// <summary>
/// Holds two speed settings that can be edited in the Inspector.
/// </summary>
public class PlayerMove2 : MonoBehaviour {
    public float vertSpeed = 5.0F;
    public float horSpeed = 5.0F;
    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
    }
}
