using UnityEngine;

public class MissileTravel : MonoBehaviour {
    // The speed of the missile's movement and a timer
    public float hspeed = 15.0F;
    /// <summary>
    /// Lifetime in seconds. At hspeed 15, a missile travels about 30 units before it is removed.
    /// </summary>
    public float timer = 2F;

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        // Tick down the timer every frame
        timer -= Time.deltaTime;

        // The forward direction of the missile, updated by its rotation
        float rotY = transform.rotation.y;
        float chngY = Mathf.Cos(rotY) * hspeed * Time.deltaTime;
        float chngX = Mathf.Sin(rotY) * hspeed * Time.deltaTime;

        transform.Translate(chngX, chngY, 0);

        // Destroy the missile after the timer has finished
        if (timer <= 0) {
            Destroy(gameObject);
        }
    }

    // When the missile collides with an object it must be removed
    void OnTriggerEnter2D(Collider2D c) {
        // Any trigger contact removes the missile. A rock hit this way spawns a page.
        Destroy(gameObject);
    }
}
