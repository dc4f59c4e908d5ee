/*
 * Resets the shared Hammer.HammerCount to zero when this component starts.
 */
using UnityEngine;


    public class HamCount : MonoBehaviour
    {
        private void Start()
        {
            Hammer.HammerCount = 0;
        }

        void Update()
        {

        }
    }
