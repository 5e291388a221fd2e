/*
 * Holds a battle type enum and a static name shared by all code that uses Battle.
 */
using UnityEngine;

public class Battle {

    public enum Type {BATTLE_ONE,BATTLE_TWO,BATTLE_THREE,BATTLE_FOUR}

    private static string _Name;
    public static string Name
    {
        set { _Name = value; }
        get { return _Name; }
    }


}
