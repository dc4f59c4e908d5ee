using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class TimeShow : MonoBehaviour
{
    public Text TimeText;
    public int count;
    bool chk1;
    bool chk2;
    // Start is called before the first frame update
    void Start()
    {
        chk1 = true;
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // chk1 lets only one coroutine run at a time; chk2 is never set here.
        if (chk1 && !chk2)
        {
            StartCoroutine(TimeGame());
        }
    }

    IEnumerator TimeGame()
    {
        chk1 = false;
        // Incremented before the wait, so the text shows 1 after the first second.
        count = count + 1;
        yield return new WaitForSeconds(1);
        TimeText.text = string.Empty + count;
        chk1 = true;
    }
}
