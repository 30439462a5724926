/*
 * Converts between single characters and digits, relying on the digits being contiguous in the
 * char encoding.
 */
using UnityEngine;

public class TypeCasting : MonoBehaviour
{
    public static TypeCasting Instance;
    private void Awake()
    {
        Instance = this;
    }


    public static int CharToInt(char c)
    {
        // Subtracting 48, the code of '0', turns '7' into 7.
        return (c - 48);
    }

    public static char IntToChar(int number, int index)
    {
        string digits = number.ToString();
        // For example, (305, 1) gives '0'.
        return digits[index];
    }
}
