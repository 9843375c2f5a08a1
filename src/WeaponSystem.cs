using UnityEngine;

/// <summary>
/// The player's weapons. weaponNo is the gun in hand in the store's order: 0 M9, 1 MP5, 2 AK47,
/// 3 M16, 4 MK11. It starts as the equipped primary weapon; Alpha1 takes the primary and Alpha2
/// the secondary.
/// </summary>
public class WeaponSystem : MonoBehaviour
{
	public int weaponNo;

	// Use this for initialization
	void Start ()
	{
		weaponNo = Equiped("Weapon1Equiped");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Alpha1))
		{
			weaponNo = Equiped("Weapon1Equiped");
		}
		if (Input.GetKeyDown(KeyCode.Alpha2))
		{
			weaponNo = Equiped("Weapon2Equiped");
		}
	}

	/// <summary>
	/// The slot whose key (prefix 1 to 5) holds 1, as the Equip window writes them; 0 when none does.
	/// </summary>
	int Equiped(string prefix)
	{
		for (int slot = 1; slot <= 5; slot++)
		{
			if (PlayerPrefs.GetInt(prefix + slot) == 1)
			{
				return slot - 1;
			}
		}
		return 0;
	}
}
