/*
 * Enables a rope when the static OnActiveRope action fires, and sets startRope once one of this
 * rope's particles touches something. Awake must find the solver before Start subscribes to its
 * collision event. OnDestroy removes only the static subscription.
 */
using System;
using Obi;
using UnityEngine;

namespace FarmMerge;

public partial class CaptureCow : MonoBehaviour
{
	public static Action OnActiveRope;

	private ObiSolver solver;

	[SerializeField]
	private ObiRope rope;

	public bool startRope;

	public float distPlayerCow;

	private void Awake()
	{
		solver = rope.GetComponentInParent<ObiSolver>();
	}

	private void Start()
	{
		solver.OnCollision += SolverOnCollision;
		OnActiveRope += ActiveRope;
	}

	private void ActiveRope()
	{
		rope.rayTracing = true;
		rope.gameObject.SetActive(value: true);
	}

	/// <summary>
	/// A touching contact of this rope's particles starts the rope.
	/// </summary>
	private void SolverOnCollision(ObiSolver solver, ObiSolver.ObiCollisionEventArgs contacts)
	{
		foreach (Oni.Contact contact in contacts.contacts)
		{
			// bodyA is used as a solver particle index to look up the actor that owns that
			// particle.
			ObiSolver.ParticleInActor particle = solver.particleToActor[contact.bodyA];
			if (contact.distance <= 0f && particle != null && particle.actor == rope)
			{
				startRope = true;
				return;
			}
		}
	}

	private void OnDestroy()
	{
		OnActiveRope -= ActiveRope;
	}
}
