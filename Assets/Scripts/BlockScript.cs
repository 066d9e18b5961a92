using UnityEngine;

public class BlockScript : MonoBehaviour
{
}
