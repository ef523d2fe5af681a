/*
 * Shows or hides this object's sprite renderer, which Start looks up and stores.
 */
using UnityEngine;

public class Appear : MonoBehaviour {

    private SpriteRenderer srend;

    void Start() {
        srend = GetComponent<SpriteRenderer>();
    }

    public void show() {
        srend.enabled = true;
    }

    public void hide() {
        srend.enabled = false;
    }

}
