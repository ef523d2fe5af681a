/*
 * Reports whether a box with BoxPhysics is currently inside this trigger. isVisited is set while
 * one stays and cleared when one leaves.
 */
using UnityEngine;

public class ChessChecker : MonoBehaviour {

    public bool isVisited;

    void OnTriggerStay2D(Collider2D _collider)
    {
        BoxPhysics box = _collider.gameObject.GetComponent<BoxPhysics>();
        if (box == null)
        {
            return;
        }

        isVisited = true;
    }

    void OnTriggerExit2D(Collider2D _collider)
    {
        BoxPhysics box = _collider.gameObject.GetComponent<BoxPhysics>();
        if (box == null)
        {
            return;
        }

        isVisited = false;
    }

}
