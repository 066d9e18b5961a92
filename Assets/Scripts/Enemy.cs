using UnityEngine;

public class Enemy : MonoBehaviour
{
    public int health;
}
