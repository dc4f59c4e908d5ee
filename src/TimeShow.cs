using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class TimeShow : MonoBehaviour
{
    public Text TimeText;
    public int count;
    bool ready;
    bool stopped;
    // Start is called before the first frame update
    void Start()
    {
        ready = true;
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // ready lets only one coroutine run at a time; stopped is never set here.
        if (ready && !stopped)
        {
            StartCoroutine(TimeGame());
        }
    }

    IEnumerator TimeGame()
    {
        ready = false;
        // Incremented before the wait, so the text shows 1 after the first second.
        count = count + 1;
        yield return new WaitForSeconds(1);
        TimeText.text = string.Empty + count;
        ready = true;
    }
}
