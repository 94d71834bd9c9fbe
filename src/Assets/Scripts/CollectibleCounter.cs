using UnityEngine;

/// <summary>
/// Rebuilt every frame, so the label shows something like "12 Pages Remaining".
/// </summary>
public class CollectibleCounter : MonoBehaviour {

    // Text to indicate number of tokens
    public GUIText theText;

    // The game controller holding the number of tokens
    public GameObject GameController;

    // Called when the game starts
    void Start() {

    }

    // Called every frame
    void Update() {
        // Update the text to show the number of tokens
        theText.text = GameController.GetComponent<ControlScript>().collectables + " Pages Remaining";
    }
}
