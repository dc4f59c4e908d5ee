// Stand-in for the car-physics asset's vehicle controller (RCC_CarControllerV3): driving physics
// are not rebuilt here; the game only turns its engine sound down.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float maxEngineSoundVolume = 1;
}
