/*
 * Keeps iconUI facing the main camera every frame. When the static OnSectAtiveUI or
 * OnSectDesableUI action fires, this object moves to local height 3.47 or 8.
 */
using System;
using UnityEngine;

namespace FarmMerge;

public class TargetLifePlayer : MonoBehaviour
{
	public static Action OnSectAtiveUI;

	public static Action OnSectDesableUI;

	private Camera cam;

	[SerializeField]
	private GameObject iconUI;

	private void Start()
	{
		cam = Camera.main;
		// The handlers are added in Start and removed in OnDestroy, because the static actions
		// outlive this object.
		OnSectAtiveUI += SectAtive;
		OnSectDesableUI += SectDesable;
	}

	private void Update()
	{
		TargetUi();
	}

	private void TargetUi()
	{
		iconUI.transform.LookAt(cam.transform.position);
	}

	private void SectAtive()
	{
		base.transform.localPosition = new Vector3(0f, 3.47f, 0f);
	}

	private void SectDesable()
	{
		base.transform.localPosition = new Vector3(0f, 8f, 0f);
	}

	private void OnDestroy()
	{
		OnSectAtiveUI -= SectAtive;
		OnSectDesableUI -= SectDesable;
	}
}
