/*
 * Returns the point moved onto the water: its y becomes this object's height plus a sine wave
 * along x that moves with time.
 */
using UnityEngine;

// The water: a wave along x.
public class WaveManager : MonoBehaviour
{
    [SerializeField] private float amplitude = 0.5f;
    [SerializeField] private float wavelength = 10f;
    [SerializeField] private float speed = 1f;

    public Vector3 WaveDisplacement(Vector3 position)
    {
        position.y = transform.position.y + amplitude * Mathf.Sin(2 * Mathf.PI / wavelength * (position.x - speed * Time.time));
        return position;
    }
}
