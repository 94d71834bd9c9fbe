using UnityEngine;

public class PlayerMove1 : MonoBehaviour    //player movement up/down left/right
{
    public float hspeed = 6.0F;   //horizontal speed
    public float vspeed = 6.0F;   //vertical speed

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Horizontal and vertical input
        float horizontal = Input.GetAxis("Horizontal");
        // Translate defaults to local space, so a rotated player moves along its own rotated axes,
        // not world axes.
        float vertical = Input.GetAxis("Vertical");

        // Move with the horizontal and vertical speed values
        transform.Translate(new Vector3(horizontal * hspeed * Time.deltaTime, vertical * vspeed * Time.deltaTime, 0));
    }
}
