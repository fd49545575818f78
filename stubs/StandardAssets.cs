// Stand-ins, written from their callers in src/, for the engine's standard-asset scripts: MouseOrbit (orbits its
// camera around a target by the "Mouse X" and "Mouse Y" axes), Perlin (smooth noise) and SmoothRandom (a smooth
// noise vector that drifts with Time.time times the speed).
using UnityEngine;

public class MouseOrbit : MonoBehaviour
{
    public Transform target;
    public float distance = 10, xSpeed = 250, ySpeed = 120;
    float x, y;

    public void Update()
    {
        if (!target) return;
        x += Input.GetAxis("Mouse X") * xSpeed * Time.deltaTime;
        y -= Input.GetAxis("Mouse Y") * ySpeed * Time.deltaTime;
        transform.rotation = Quaternion.Euler(y, x, 0);
        transform.position = transform.rotation * new Vector3(0, 0, -distance) + target.position;
    }
}

public class Perlin
{
    /// <summary>Smooth noise in -1 to 1: random values at whole numbers, eased in between.</summary>
    public float Noise(float x)
    {
        int i = (int)Mathf.Floor(x);
        float f = x - i, s = f * f * (3 - 2 * f);
        return Value(i) + (Value(i + 1) - Value(i)) * s;
    }

    static float Value(int n)
    {
        n = (n << 13) ^ n;
        return 1 - ((n * (n * n * 15731 + 789221) + 1376312589) & 0x7fffffff) / 1073741824f;
    }
}

public static class SmoothRandom
{
    static readonly Perlin noise = new Perlin();

    public static Vector3 GetVector3(float speed)
    {
        float t = Time.time * speed;
        return new Vector3(noise.Noise(t), noise.Noise(t + 37.1f), noise.Noise(t + 91.7f));
    }
}
