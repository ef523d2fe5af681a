/*
 * Shakes a camera for a timed burst and then signals an unlock. start2Shake turns the effect on
 * and starts the attached AudioSource. Update then jitters the local position until the shake
 * timer runs out. At that point it restores the position captured in OnEnable, stops the audio and
 * plays the unlock sound.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    public Transform camTransform;

    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;

    /// <summary>
    /// Remaining shake time. Each frame takes Time.deltaTime × decreaseFactor from it, so 1 with a
    /// factor of 1 lasts about a second. If it is 0 when the shake starts, the next frame ends the
    /// shake at once.
    /// </summary>
    public float shake;
    public bool enableShake;
    Vector3 originalPos;

    void Awake()
    {
        if (camTransform == null)
        {
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        originalPos = camTransform.localPosition;
    }

    void Update()
    {
        if (!enableShake)
        {
            return;
        }

        if (shake > 0)
        {
            // Offsets from originalPos, not from the current position, so the jitter never drifts.
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

            shake -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            shake = 0.0f;
            camTransform.localPosition = originalPos;
            enableShake = false;
            GetComponent<AudioSource>().Stop();
            SoundEffects.Instance.PlayUnlock1();

        }
    }

    public void start2Shake()
    {
        enableShake = true;
        SoundEffects.Instance.PlayMySound(GetComponent<AudioSource>());
    }
}
