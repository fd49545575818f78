/*
 * Whenever nothing is playing, picks index 1, 2 or 3 of musikebi at random and plays it once.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
    public AudioClip[] musikebi;

    public void Update()
    {
        audio.loop = false;

        if (!audio.isPlaying)
        {
            audio.loop = false;
            int index = (int)Mathf.Round(Random.Range(0.6f, 3.4f));
            audio.clip = musikebi[index];

            audio.Play();
        }
    }
}
