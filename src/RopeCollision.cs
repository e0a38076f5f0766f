/*
 * Decides whether a thrown rope captured the animal. One second after Start, DetectCapture picks a
 * random active solver particle, eases cowObject toward the attachment, and half a second later
 * checks whether that particle's actor is under pin constraints. If it is, CaptureCow.OnActiveRope
 * is raised and a capture sphere is spawned; otherwise GameManager is told the capture failed.
 * Separately, the first touching solver contact spawns one sphere at the pig's pose under
 * cowObject's parent.
 */
using System.Collections;
using Obi;
using UnityEngine;

namespace FarmMerge;

public partial class RopeCollision : MonoBehaviour
{
	private ObiSolver solver;

	[SerializeField]
	private GameObject prefabSphereCapture;

	[SerializeField]
	private GameObject cowObject;

	[SerializeField]
	private GameObject pigObject;

	private bool blockSphereCreate;

	private bool startCapture;

	private void Awake()
	{
		solver = GetComponentInParent<ObiSolver>();
	}

	private void Start()
	{
		StartCoroutine(StartCapture());
	}

	private IEnumerator StartCapture()
	{
		yield return new WaitForSeconds(1f);
		startCapture = true;
		StartCoroutine("DetectCapture");
	}

	private void OnEnable()
	{
		// The handler is attached in OnEnable and detached in OnDisable, so a disabled object gets
		// no contact callbacks. This relies on Awake having already found the solver.
		solver.OnCollision += SolverOnCollision;
	}

	private void OnDisable()
	{
		solver.OnCollision -= SolverOnCollision;
	}

	private IEnumerator DetectCapture()
	{
		// Random.Range with ints excludes its upper end, so each active particle is equally likely.
		ObiSolver.ParticleInActor chosenParticle = solver.particleToActor[solver.activeParticles[Random.Range(0, solver.activeParticleCount)]];
		if (chosenParticle == null)
		{
			yield break;
		}
		// A single Lerp step covers only part of the gap. For example, at 60 fps the factor is
		// 20/60, so the cow moves about a third of the way toward the attachment.
		cowObject.transform.localPosition = Vector3.Lerp(cowObject.transform.localPosition, GetComponentInParent<ObiParticleAttachment>().transform.localPosition, Time.deltaTime * 20f);
		yield return new WaitForSeconds(0.5f);
		ObiActor actor = chosenParticle.actor;
		// A pinned actor counts as a capture. This Spwan ignores blockSphereCreate, so it adds a
		// sphere even if a contact has already spawned one.
		if (actor != null && actor.GetComponentInParent<ObiPinConstraints>() != null)
		{
			if (CaptureCow.OnActiveRope != null)
			{
				CaptureCow.OnActiveRope();
			}
			Spwan();
			yield return new WaitForSeconds(1.5f);
			startCapture = false;
			cowObject.transform.localPosition = Vector3.Lerp(cowObject.transform.localPosition, new Vector3(0f, 2.5f, 0f), Time.deltaTime * 20f);
			yield break;
		}
		yield return new WaitForSeconds(0.5f);
		cowObject.transform.localPosition = Vector3.Lerp(cowObject.transform.localPosition, new Vector3(0f, 2.5f, 0f), Time.deltaTime * 20f);
		// On a failed capture, the cow is eased back toward height 2.5 and GameManager receives
		// false.
		GameManager.Instance.CheckCapture(false);
		yield return null;
	}

	/// <summary>
	/// The first touching contact spawns the capture sphere; blockSphereCreate keeps it to one.
	/// </summary>
	private void SolverOnCollision(ObiSolver solver, ObiSolver.ObiCollisionEventArgs contacts)
	{
		if (blockSphereCreate)
		{
			return;
		}
		foreach (Oni.Contact contact in contacts.contacts)
		{
			if (contact.distance <= 0f)
			{
				blockSphereCreate = true;
				Spwan();
				return;
			}
		}
	}

	private void Spwan()
	{
		Object.Instantiate(prefabSphereCapture, pigObject.transform.position, pigObject.transform.rotation).transform.SetParent(cowObject.transform.parent);
	}
}
