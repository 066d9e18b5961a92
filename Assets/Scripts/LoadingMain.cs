/*
 * Starts the StartGame coroutine once, when Unity calls Start on this component.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class LoadingMain : MonoBehaviour
{
    public Text percents;

    private int progress;

    private void Start()
    {
        base.StartCoroutine(this.StartGame());
    }
}
