/*
 * On Awake, if the scene has no EventSystem, builds one with standalone and touch input modules.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemChecker : MonoBehaviour
{
	private void Awake()
	{
		if (!FindObjectOfType<EventSystem>())
		{
			GameObject eventSystem = new GameObject("EventSystem");
			eventSystem.AddComponent<EventSystem>();
			eventSystem.AddComponent<StandaloneInputModule>().forceModuleActive = true;
			eventSystem.AddComponent<TouchInputModule>();
		}
	}
}
