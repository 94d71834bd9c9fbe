using UnityEngine;

public class CollectThing : MonoBehaviour {

    //Reference to the game controller, will need to change the number of collectables
    public GameObject GameCont;

    // Called when the game starts
    void Start() {

    }

    // Called every frame
    void Update() {

    }

    // When the player object collides with the token item it must be removed
    void OnTriggerEnter2D(Collider2D c) {
        // Check to make sure it is the token
        if (c.gameObject.name == "collect(Clone)") {
            // Only clones of a prefab named "collect" match, because Instantiate appends
            // "(Clone)". Renaming the prefab stops counting.
            Debug.Log("got one");
            // CollectibleCounter displays this count.
            GameCont.GetComponent<ControlScript>().collectables = GameCont.GetComponent<ControlScript>().collectables - 1;

            // Remove the token
            Destroy(c.gameObject);
        }
    }
}
