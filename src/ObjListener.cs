using UnityEngine;

public class ObjListener : MonoBehaviour, IFActioner {

    /// <summary>
    /// Marks of the rings in the order they were struck; Lever empties it at level start and
    /// compares it with "332".
    /// </summary>
    public static string sequence = string.Empty;
    public string mark;

    public void wigoAction()
    {
        sequence += mark;
        SoundEffects.Instance.PlayMySound(GetComponent<AudioSource>());
    }

}
