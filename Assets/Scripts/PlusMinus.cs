/*
 * Gets pointer down and up events through IPointerDownHandler and IPointerUpHandler; those
 * handlers and Update are empty, so presses do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PlusMinus : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerUpHandler
{
	public RaidMenu raidmenu;

	private bool status;

	private float oneclick;

	private void Update()
	{
	}

	public void OnPointerDown(PointerEventData eventData)
	{
	}

	public void OnPointerUp(PointerEventData eventData)
	{
	}
}
