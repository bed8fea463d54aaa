using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class EventSystemChecker : MonoBehaviour
{
	private void Awake()
	{
		// An EventSystem is created only when the scene has none, so UI input works and an
		// existing one is kept.
		UnityEngine.Object @object = UnityEngine.Object.FindObjectOfType<EventSystem>();
		if (!@object)
		{
			GameObject gameObject = new GameObject("EventSystem");
			gameObject.AddComponent<EventSystem>();
			StandaloneInputModule standaloneInputModule = gameObject.AddComponent<StandaloneInputModule>();
			standaloneInputModule.forceModuleActive = true;
			gameObject.AddComponent<TouchInputModule>();
		}
	}
}
