using UnityEngine;

public class ControlScript : MonoBehaviour {
    // The item to be collected
    public Transform collect;

    // The item to be avioded
    public Transform avoid;

    // The current number of tokens
    public float collectables = 0F;

    // The maximum number of objects created
    private float maxItems = 50F;


    // Start is called before the first frame update
    void Start() {
        // Loop until the number of items created matches the max
        for (int a = 0; a < maxItems; a++) {
            // The integer overload of Random.Range excludes the max, so coordinates run from -50
            // to 49.
            Vector2 startPos = new Vector2(Random.Range(-50, 50), Random.Range(-50, 50));


            // Create the items with a probability distribution
            float r = Random.value;

            //collects makes up 30% of the items
            if (r < 0.3F) {
                // At 30% of 50 spawns, about 15 pages are expected, but the number varies per run.
                Instantiate(collect, startPos, Quaternion.identity);
                // Counted only when a page is spawned, so the starting total matches what exists.
                collectables += 1;
            } else //avoids makes up 70% of the items
              {
                Instantiate(avoid, startPos, Quaternion.identity);

            }

        }
    }

    // Update is called once per frame
    void Update() {

    }
}
