using UnityEngine;

public class ChangeGun : MonoBehaviour
{
}
