using UnityEngine;

public class DropGameOver : MonoBehaviour
{
    GameManager gameManager;
    // Use this for initialization
    void Start()
    {
        gameManager = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Any collider entering this trigger ends the game.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject)
        {
            gameManager.GameOver();
        }
    }
}
