using UnityEngine;

public class GrassBg : MonoBehaviour {

    public int moveFactor = 4;

    void Update () {
        Vector3 vec = transform.position;
        Vector3 wigoPos = WigoController.wigo.transform.position;
        // Divides the player position by moveFactor for parallax.
        vec.x = wigoPos.x / moveFactor;
        vec.y = WigoController.wigo.transform.position.y / moveFactor;
        transform.position = vec;
    }
}
