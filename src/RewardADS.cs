/*
 * Declares a Unity component with public parameterless methods, which is the form a UI Button's
 * OnClick event can target in the Inspector. It also has private parameterless methods that only
 * this class can call.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using FarmMerge;
using TMPro;

namespace FarmMerge
{
	public class RewardADS : MonoBehaviour
	{
		public void ButtonHelperPlayer()
		{
		}

		public void ButtonUpgradeHelper()
		{
		}

		public void ButtonHelperPlayerAreaPig()
		{
		}

		public void ButtonUpgradeHelperAreaPig()
		{
		}

		public void ButtonSeed()
		{
		}

		public void ButtonSeedWhater()
		{
		}

		public void ButtonBarnUpgrade()
		{
		}

		public void ButtonSpeedPlayer()
		{
		}

		public void ButtonRopeNumber()
		{
		}

		public void ButtonConfig()
		{
		}

		/// <summary>
		/// Being private, this method is not offered in an Inspector OnClick list, so only code
		/// inside this class can call it.
		/// </summary>
		private void HelperPlayerReward()
		{
		}

		private void UpgradeHelper()
		{
		}

		private void HelperPlayerRewardAreaPig()
		{
		}

		private void UpgradeHelperAreaPig()
		{
		}

		private void SeedReward()
		{
		}

		private void SeedWhater()
		{
		}

		private void BarnUpgrade()
		{
		}

		private void SpeedPlayer()
		{
		}

		private void RopeNumber()
		{
		}
	}
}
