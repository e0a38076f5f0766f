using System;
using Obi;
using UnityEngine;

namespace FarmMerge;

public partial class CaptureCow : MonoBehaviour
{
	/// <summary>
	/// Raised by RopeCollision when a capture succeeds.
	/// </summary>
	public static Action OnActiveRope;

	private ObiSolver solver;

	[SerializeField]
	private ObiRope rope;

	public bool startRope;

	public float distPlayerCow;

	private void Awake()
	{
		// The solver comes from the rope's parents, so Awake needs the rope to be assigned.
		solver = rope.GetComponentInParent<ObiSolver>();
	}

	private void Start()
	{
		solver.OnCollision += SolverOnCollision;
	}

	/// <summary>
	/// Turns on ray tracing before the rope object is activated.
	/// </summary>
	private void ActiveRope()
	{
		rope.rayTracing = true;
		rope.gameObject.SetActive(value: true);
	}

	private void OnDestroy()
	{
		OnActiveRope -= ActiveRope;
	}
}
