using UnityEngine;

public class CameraShake : MonoBehaviour
{
    public static CameraShake _ins;
    // Seconds left to shake; others set it and it counts down by frame time.
    public float shake;
    public float shakeAmount = 0.2f;
    private Vector3 restPosition;

    void Awake()
    {
        _ins = this;
        restPosition = transform.localPosition;
    }

    void Update()
    {
        if (shake > 0)
        {
            transform.localPosition = restPosition + Random.insideUnitSphere * shakeAmount;
            shake -= Time.deltaTime;
        }
        else
        {
            shake = 0;
            transform.localPosition = restPosition;
        }
    }
}
