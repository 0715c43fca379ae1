using UnityEngine;

public class Bar : MonoBehaviour
{
    public AudioClip audioClip;
    // Use this for initialization
    void Start()
    {
        AudioManager.audioManager.PlayMusic(audioClip);
        // Slides the bar to (0, -1.8) over one second, bouncing on arrival.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0f, -1.8f), "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
