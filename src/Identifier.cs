/*
 * Pairs tagged objects in a matching puzzle. When checkCorrect is set, isCorrect is true while an
 * overlapping Identifier has the same id. It is cleared when any Identifier leaves.
 */
using UnityEngine;

public class Identifier : MonoBehaviour {

    public int id;
    public bool checkCorrect;
    public bool isCorrect;

    void OnTriggerStay2D(Collider2D _collider)
    {
        if (!checkCorrect) {
            return;
        }
        Identifier  tmpIdentifier = _collider.gameObject.GetComponent<Identifier>();
        if (tmpIdentifier == null)
        {
            return;
        }

        isCorrect = tmpIdentifier.id == this.id;
    }

    void OnTriggerExit2D(Collider2D _collider)
    {
        if (!checkCorrect)
        {
            return;
        }

        Identifier tmpIdentifier = _collider.gameObject.GetComponent<Identifier>();
        if (tmpIdentifier == null)
        {
            return;
        }

        isCorrect = false;
    }
    
}
