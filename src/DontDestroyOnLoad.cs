/*
 * Keeps the first object with this script alive across scene loads and destroys any later copy,
 * using a static flag shared by all instances.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
public class DontDestroyOnLoad : MonoBehaviour
{

    private static bool created = false;

    void Awake()
    {
        Debug.Log("Dont destroy : " + gameObject.name);
        if (!created)
        {
            DontDestroyOnLoad(this.gameObject);
            created = true;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
   
}
