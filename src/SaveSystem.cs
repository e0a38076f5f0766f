/*
 * Loads typed data from JSON files under Application.persistentDataPath, with one folder for
 * general saves and one for pig saves, each file named after its key plus .Save. Load and LoadPig
 * only build those paths and hand them to LoadFromJsonFile, which checks that the file exists,
 * reads and parses it with Unity's JsonUtility and reports success as a bool. Every failure
 * reaches the caller as default(T), so for a class type a missing save and a broken one both come
 * back as null.
 */
using System;
using System.IO;
using Il2CppDummyDll;
using UnityEngine;

namespace FarmMerge
{
	// Token: 0x020000FF RID: 255
	[Token(Token = "0x20000FF")]
	public static partial class SaveSystem
	{
		[Token(Token = "0x60005A1")]
		public static void Save<T>(T obj, string key)
		{
		}

		[Token(Token = "0x60005A2")]
		public static void SavePig<T>(T obj, string key)
		{
		}

		[Token(Token = "0x60005A3")]
		public static T Load<T>(string key)
		{
			T result = default(T);
			// For key "cow" this reads persistentDataPath/saves/cow.Save; the folder is written as
			// a literal equal to SAVES_PATH, so changing that constant alone does not move where
			// this reads.
			if (SaveSystem.LoadFromJsonFile<T>(Application.persistentDataPath + "/saves", key + ".Save", out result))
			{
				return result;
			}
			else
			{
				// LoadFromJsonFile leaves result at default(T) whenever it returns false, so this
				// matches; for a value type the caller gets zeroed fields rather than an error.
				return default(T);
			}
		}

		[Token(Token = "0x60005A4")]
		public static T LoadPig<T>(string key)
		{
			T result = default(T);
			// Differs from Load only in the folder: key "cow" reads
			// persistentDataPath/savesPig/cow.Save, so a pig save and a general save with the same
			// key never share a file.
			if (SaveSystem.LoadFromJsonFile<T>(Application.persistentDataPath + "/savesPig", key + ".Save", out result))
			{
				return result;
			}
			else
			{
				return default(T);
			}
		}

		/// <summary>
		/// Reads folder/file as JSON into result; false when the file is missing or unreadable.
		/// </summary>
		public static bool LoadFromJsonFile<T>(string folder, string file, out T result)
		{
			// An out parameter must be assigned on every path, including the early return for a
			// missing file below.
			result = default(T);
			// Path.Combine inserts the separator between folder and file, since neither folder
			// string ends in one.
			string path = Path.Combine(folder, file);
			if (!File.Exists(path))
			{
				return false;
			}
			try
			{
				// Reading and parsing share one try, so an I/O error and malformed JSON both land
				// in the catch; result is assigned only after FromJson returns, so it stays
				// default(T) when either throws.
				result = JsonUtility.FromJson<T>(File.ReadAllText(path));
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		[Token(Token = "0x60005A5")]
		[Address(RVA = "0xAC3330", Offset = "0xAC3330", VA = "0xAC3330")]
		public static bool SaveExists(string key)
		{
			return false;
		}

		[Token(Token = "0x60005A6")]
		[Address(RVA = "0xAC33A4", Offset = "0xAC33A4", VA = "0xAC33A4")]
		public static bool SaveExistsPig(string key)
		{
			return false;
		}

		/// <summary>
		/// Load and LoadPig spell out these same folder strings inline, so keep them equal to the
		/// two constants.
		/// </summary>
		[Token(Token = "0x40004AF")]
		private const string SAVES_PATH = "/saves";

		[Token(Token = "0x40004B0")]
		private const string SAVES_PATH_PIG = "/savesPig";
	}
}
