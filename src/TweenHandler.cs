/*
 * Yields a float that ping-pongs between from and to, advancing by frame time times speed on each
 * Update call.
 */
using UnityEngine;

public class TweenHandler
{
    public float from;
    public float to;
    public float time;
    public float speed;
    public bool enabled;

    public TweenHandler(float speed=1)
    {
        this.speed = speed;
        from = 0;
        to = 1;
        time = 0;
    }

    public float Update()
    {
        time += Time.deltaTime * speed;
        float value = Mathf.Lerp(from, to, time);

        // Lerp clamps time at 1, so reaching to swaps the ends and restarts time at zero.
        if (Mathf.Abs(to - value) < 0.00001f)
        {
            float tmp = to;
            to = from;
            from = tmp;
            time = 0;
        }

        return value;
    }
}
