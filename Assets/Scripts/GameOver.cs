using UnityEngine;

public class GameOver : MonoBehaviour
{
}
