/*
 * Drives the player's work-area interactions. Each frame, at most one of the GameManager's
 * plantation, fisherman or cutter buttons is shown, based on its collision flags and whether a
 * model is held. Trigger enter and exit set or clear the area flags. Entering the pig area slows
 * planting to 0.07, plays a sound and raises SpawnnerPet.OnPetEat when a model is held, and stops
 * the tutorial arrow once. Leaving the pig area restores the saved speed and resets the
 * exclamation markers, the arrow and the pig. Instance points at the last component that ran
 * Awake.
 */
using UnityEngine;

namespace FarmMerge;

public class PlayerFoodPlanting : MonoBehaviour
{
	public static PlayerFoodPlanting Instance;

	public GameManager gm;

	[SerializeField]
	private GameObject menssegerUI;

	[SerializeField] private GameObject[] numberSlotsFree;

	[SerializeField]
	private float speedPlantation;

	/// <summary>
	/// Copy of the inspector speed, taken in Start. Leaving the pig area restores speedPlantation
	/// from it after the 0.07 override.
	/// </summary>
	private float saveSpeed;

	public int countablePlantation = 1;

	public int countableWater = 1;

	public int countablePlantationTwo = 1;

	public int countableWaterTwo = 1;

	[HideInInspector]
	public int saveSeeds;

	[HideInInspector]
	public bool stopLoopAreaPig;

	[HideInInspector]
	public bool isPlantation;

	[HideInInspector]
	public bool isPlantationAreaPig;

	[HideInInspector]
	public bool isAtivePlantation;

	[HideInInspector]
	public bool isAtiveWater;

	[HideInInspector]
	public bool isAtiveCuter;

	public bool stopLoop;

	private bool areapig;

	/// <summary>
	/// Counts tutorial arrow stops on entering the pig area. Only the first entry, while it is 0,
	/// hides marker 4 and retargets the arrow.
	/// </summary>
	private int stopTutorial;

	private bool checkSeeds;

	private void Awake()
	{
		Instance = this;
	}

	private void Start()
	{
		saveSpeed = speedPlantation;
	}

	private void Update()
	{
		CheckButtons();
	}

	private void CheckButtons()
	{
		// The checks run in the order food, fisherman, cutter, so when several flags are set, the
		// first one wins. With a model held but no flag set, the buttons keep their current state.
		if (gm.isCollisionFood && gm.model.Length != 0)
		{
			gm.goPlantation.SetActive(value: true);
			gm.goFisherman.SetActive(value: false);
			gm.goCuter.SetActive(value: false);
		}
		else if (gm.isCollisionFisherman && gm.model.Length != 0)
		{
			gm.goFisherman.SetActive(value: true);
			gm.goCuter.SetActive(value: false);
			gm.goPlantation.SetActive(value: false);
		}
		else if (gm.isColisionCuter && gm.model.Length != 0)
		{
			gm.goCuter.SetActive(value: true);
			gm.goFisherman.SetActive(value: false);
			gm.goPlantation.SetActive(value: false);
		}
		else if (gm.model.Length == 0)
		{
			gm.isCollisionFood = false;
			gm.goPlantation.SetActive(value: false);
			gm.isCollisionFisherman = false;
			gm.goFisherman.SetActive(value: false);
			gm.isColisionCuter = false;
			gm.goCuter.SetActive(value: false);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		// tagPlantation records the entered plantation slot, and OnTriggerExit compares slot
		// positions against it.
		if (other.gameObject.CompareTag("AreaPlantation") && saveSeeds >= 1)
		{
			isPlantation = true;
			gm.tagPlantation = other.transform;
		}
		if (other.gameObject.CompareTag("AreaWater") && saveSeeds >= 1)
		{
			isAtiveWater = true;
		}
		if (other.gameObject.CompareTag("AreaCuter") && saveSeeds >= 1)
		{
			isAtiveCuter = true;
		}
		// Everything below runs only for the pig area.
		if (!other.gameObject.CompareTag("Area_pig"))
		{
			return;
		}
		stopLoopAreaPig = false;
		isPlantationAreaPig = true;
		areapig = true;
		speedPlantation = 0.07f;
		gm.GetComponent<Animator>().SetBool("run2", value: true);
		// The length check comes first, so model[0] is never read on an empty array.
		if (gm.model.Length != 0 && gm.model[0] != null)
		{
			Camera.main.GetComponent<AudioSource>().Stop();
			// addFoodModel needs at least two clips, because the clip at index 1 is played.
			Camera.main.GetComponent<AudioSource>().PlayOneShot(gm.addFoodModel[1]);
			SpawnnerPet.OnPetEat?.Invoke(0);
		}
		if (stopTutorial == 0)
		{
			// Only index 4 is touched, so exclamacao needs at least five entries for this loop to
			// do anything.
			for (int i = 0; i < gm.exclamacao.Length; i++)
			{
				if (i == 4)
				{
					gm.exclamacao[i].SetActive(value: false);
				}
			}
			gm.arrows[0].GetComponent<TargetArrow>().index = 4;
			// Raises TargetStop on every subscribed TargetArrow, which parks its targets at the
			// origin and stops the arrow turning.
			TargetArrow.OnStopTarget();
			stopTutorial++;
		}
	}

	/// <summary>
	/// Clears every movement and action flag on the GameManager's Animator.
	/// </summary>
	private void DesativeBools()
	{
		gm.GetComponent<Animator>().SetBool("andar", value: false);
		gm.GetComponent<Animator>().SetBool("andarhorizontal", value: false);
		gm.GetComponent<Animator>().SetBool("run1", value: false);
		gm.GetComponent<Animator>().SetBool("run2", value: false);
		gm.GetComponent<Animator>().SetBool("Colhendo", value: false);
		gm.GetComponent<Animator>().SetBool("Coin", value: false);
		gm.GetComponent<Animator>().SetBool("running", value: false);
		gm.GetComponent<Animator>().SetBool("Aiming", value: false);
	}

	private void OnTriggerExit(Collider other)
	{
		// On leaving any work area, the slot whose position equals the recorded plantation
		// transform is marked not free, and all three area flags are cleared.
		if (other.gameObject.CompareTag("AreaPlantation") || other.gameObject.CompareTag("AreaCuter") || other.gameObject.CompareTag("AreaWater"))
		{
			for (int i = 0; i < numberSlotsFree.Length; i++)
			{
				// An empty slot entry, or no plantation since the pig area was left, marks nothing.
				if (numberSlotsFree[i] != null && gm.tagPlantation != null && numberSlotsFree[i].transform.position == gm.tagPlantation.position)
				{
					numberSlotsFree[i].GetComponent<SlotsGoals>().isFree = false;
				}
			}
			isPlantation = false;
			isAtiveWater = false;
			isAtiveCuter = false;
		}
		if (other.gameObject.CompareTag("Area_pig"))
		{
			gm.tagPlantation = null;
			areapig = false;
			speedPlantation = saveSpeed;
			// Every exclamation marker except 4 is shown again, and marker 4 is hidden.
			for (int j = 0; j < gm.exclamacao.Length; j++)
			{
				if (j != 4)
				{
					gm.exclamacao[j].SetActive(value: true);
				}
			}
			for (int k = 0; k < gm.exclamacao.Length; k++)
			{
				if (k == 4)
				{
					gm.exclamacao[k].SetActive(value: false);
				}
			}
			gm.arrows[0].GetComponent<TargetArrow>().index = 4;
			if (gm.arrows[0] != null)
			{
				TargetArrow.OnStopTarget();
			}
			// Stops the pig's animation and the particle system on its fourth child, so goPig
			// needs at least four children.
			gm.goPig.GetComponent<Animator>().enabled = false;
			gm.goPig.transform.GetChild(3).GetComponent<ParticleSystem>().Stop();
			isPlantationAreaPig = false;
		}
	}
}
