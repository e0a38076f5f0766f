/*
 * Turns a tutorial arrow toward one of GameManager's arrowTarget transforms, chosen by index.
 * Start copies those targets. Each Update either starts a LookAt coroutine that eases the rotation
 * toward target[index], or stops it and resets the arrow. Leaving a Pig or CaptureCow trigger
 * advances index. The static OnStopTarget action, or entering the pig area, calls TargetStop,
 * which detaches every target, moves it to the origin and halts turning.
 */
using System;
using System.Collections;
using UnityEngine;

namespace FarmMerge;

public partial class TargetArrow : MonoBehaviour
{
	public static Action OnStopTarget;

	public static TargetArrow Instance;

	[SerializeField]
	private Transform[] target;

	private bool stopTarget;

	[SerializeField]
	private GameObject checkPoint;

	[HideInInspector]
	public bool finishTutorialCapture;

	[HideInInspector]
	public bool finishFood;

	[HideInInspector]
	public int index;

	private bool stop;

	private bool finishPlantation;

	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		// Only references are copied, so moving target[i] later also moves the GameManager's
		// transforms.
		target = new Transform[GameManager.Instance.arrowTarget.Length];
		for (int i = 0; i < GameManager.Instance.arrowTarget.Length; i++)
		{
			target[i] = GameManager.Instance.arrowTarget[i];
		}
	}

	private void Update()
	{
		LookArrow();
	}

	private void TargetStop()
	{
		StopAllCoroutines();
		for (int i = 0; i < target.Length; i++)
		{
			if (target[i] != null)
			{
				target[i].SetParent(null);
				target[i].position = Vector3.zero;
			}
		}
		index = 0;
		stopTarget = true;
	}

	private void LookArrow()
	{
		// Index 5 is never aimed at; it falls to the reset branch, as do a stopped arrow and an
		// empty slot.
		if (!stopTarget && target[index] != null && index != 5)
		{
			// A new coroutine starts every frame; each one waits a frame and applies one Lerp
			// step.
			StartCoroutine("LookAt");
			return;
		}
		StopCoroutine("LookAt");
		if (target[index] != null)
		{
			target[index].localPosition = Vector3.zero;
		}
		stop = false;
		base.transform.localEulerAngles = Vector3.zero;
		// The slot is nulled, so later frames at this index take this branch as well.
		target[index] = null;
	}

	private IEnumerator LookAt()
	{
		if (!stopTarget && target[index] != null)
		{
			if (index == 5)
			{
				target[index] = null;
			}
			yield return null;
			Vector3 direction = target[index].position - base.transform.position;
			if (direction != Vector3.zero)
			{
				Quaternion toRotation = Quaternion.LookRotation(direction);
				// The factor is 20 times deltaTime. At 60 fps, each step closes about a third of
				// the remaining angle.
				base.transform.rotation = Quaternion.Lerp(base.transform.rotation, toRotation, Time.deltaTime * 20f);
			}
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Area_pig"))
		{
			TargetStop();
		}
	}

	private void OnDisable()
	{
		OnStopTarget -= TargetStop;
	}

	private void OnEnable()
	{
		OnStopTarget += TargetStop;
	}

	private void OnTriggerExit(Collider other)
	{
		// Leaving the pig moves from target 3 to 4. Leaving the capture area with a cow and an
		// active rope goes to 3, or to 1 the first time only.
		if (other.gameObject.CompareTag("Pig") && index == 3)
		{
			stopTarget = false;
			index = 4;
		}
		if (other.gameObject.CompareTag("CaptureCow") && GameManager.Instance.hasCow && GameManager.Instance.isRopeActive)
		{
			stopTarget = false;
			index = 3;
			if (!finishTutorialCapture)
			{
				index = 1;
				finishTutorialCapture = true;
			}
			stop = false;
		}
	}

	private void OnDestroy()
	{
		OnStopTarget -= TargetStop;
	}
}
