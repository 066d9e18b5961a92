using UnityEngine;

// The map chooser: a page for each map (0 Forest, 1 Epic, 2 Ska).
public class SwipeMenu : MonoBehaviour
{
    public GameObject panel;
    public int page;
    private static SwipeMenu menu;

    private void Awake()
    {
        menu = this;
    }

    public static void ForestOpen()
    {
        Open(0);
    }

    public static void EpicOpen()
    {
        Open(1);
    }

    public static void SkaOpen()
    {
        Open(2);
    }

    private static void Open(int map)
    {
        menu.page = map;
        menu.panel.SetActive(true);
    }
}
