using UnityEngine;

public class TypeCasting : MonoBehaviour
{
    public static TypeCasting myScript;
    private void Awake()
    {
        myScript = this;
    }


    public static int CharToInt(char c)
    {
        // 48 is the character code of '0', so '7' gives 7.
        return (c - 48);
    }

    public static char IntToChar(int _int, int _index)
    {
        string _string = _int.ToString();
        // For example, IntToChar(305, 1) gives '0'.
        return _string[_index];
    }
}
