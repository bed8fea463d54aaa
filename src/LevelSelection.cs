using UnityEngine;

/// <summary>
/// Level buttons of the selection panel: each passes its level number. Level 1 is always open; a
/// later level opens once its "LockN" pref is 1. Only the matching Levels flag is set; Levels does
/// the rest.
/// </summary>
public class LevelSelection : MonoBehaviour
{
	public void SelectLevel (int N)
	{
		if (N > 1 && PlayerPrefs.GetInt ("Lock" + N) != 1)
			return;

		switch (N) {
		case 1: Levels.L1 = true; break;
		case 2: Levels.L2 = true; break;
		case 3: Levels.L3 = true; break;
		case 4: Levels.L4 = true; break;
		case 5: Levels.L5 = true; break;
		case 6: Levels.L6 = true; break;
		case 7: Levels.L7 = true; break;
		case 8: Levels.L8 = true; break;
		case 9: Levels.L9 = true; break;
		case 10: Levels.L10 = true; break;
		case 11: Levels.L11 = true; break;
		case 12: Levels.L12 = true; break;
		case 13: Levels.L13 = true; break;
		case 14: Levels.L14 = true; break;
		case 15: Levels.L15 = true; break;
		case 16: Levels.L16 = true; break;
		case 17: Levels.L17 = true; break;
		case 18: Levels.L18 = true; break;
		case 19: Levels.L19 = true; break;
		case 20: Levels.L20 = true; break;
		}
	}
}
