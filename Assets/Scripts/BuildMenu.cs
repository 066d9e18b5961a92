using UnityEngine;

public class BuildMenu : MonoBehaviour
{
}
