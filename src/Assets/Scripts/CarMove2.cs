using UnityEngine;

public class CarMove2 : MonoBehaviour {
    /// <summary>
    /// Units per second at full vertical input. Time.deltaTime keeps speed independent of frame
    /// rate.
    /// </summary>
    public float hspeed = 6.0F;
    /// <summary>
    /// Degrees per second. The negation makes positive horizontal input turn clockwise; at 60 fps a
    /// full press turns about 1 degree per frame.
    /// </summary>
    public float rotspeed = 60.0F;

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // GetAxis gives a smoothed value from -1 to 1, so turning and speed ease in.
        float horizontal = Input.GetAxis("Horizontal");
        float vertical = Input.GetAxis("Vertical");

        // Adjust left/right rotation of trasform
        transform.Rotate(0, 0, -horizontal * rotspeed * Time.deltaTime);

        // Vertical speed transform is a combination of the cos and sin,
        // these work out to basically be one up/down and the other left/right.
        // They are multiplied by the scale to scale how quickly we move through the vertical speed.
        // Finally, the time.deltatime is how we scale the change in speed so that it becomes smooth
        float rotY = transform.rotation.y;

        float chngY = Mathf.Cos(rotY) * vertical * hspeed * Time.deltaTime;
        float chngX = Mathf.Sin(rotY) * vertical * hspeed * Time.deltaTime;

        // Move with the horizontal and vertical speed values
        transform.Translate(chngX, chngY, 0);
    }
}
