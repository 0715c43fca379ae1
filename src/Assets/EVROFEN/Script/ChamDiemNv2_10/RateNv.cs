using UnityEngine;

public class RateNv : MonoBehaviour
{
    public GameObject[] listRate;
    // Start is called before the first frame update
    void Start()
    {
        // The integer Random.Range excludes 3, so one of entries 0–2 is shown. listRate needs at
        // least three.
        listRate[Random.Range(0, 3)].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
