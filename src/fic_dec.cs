/*
 * Substitutes uppercase hex digits one at a time. InitEnc maps each key digit k to the digit list
 * rotated left by k. Ficod picks the rotation for the key digit at each position and adds k to the
 * data digit modulo 16; Ficde reverses this. InitEnc must run exactly once before either method:
 * until then lstVcode is empty, and a second call throws on duplicate keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public static class fic_dec
{
    public static Dictionary<string, List<string>> lstVcode = new Dictionary<string, List<string>>();
    public static List<string> alphabet = new List<string> { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };

    public static string c = "ADE1234FD3E2ADEF7011BD8C";

    public static void InitEnc()
    {
        for (int i = 0; i < alphabet.Count; i++)
        {
            lstVcode.Add(i.ToString("X"), alphabet.ShiftLeft(i));
        }
    }

    /// <summary>
    /// For example, ["0","1","2","3"] shifted by 1 gives ["3","0","1","2"]. When shiftBy is at
    /// least the count, the input list itself is returned unshifted.
    /// </summary>
    public static List<T> ShiftRight<T>(this List<T> list, int shiftBy)
    {
        if (list.Count <= shiftBy)
            return list;

        var rightPart = list.GetRange(list.Count - shiftBy, shiftBy);
        rightPart.AddRange(list.GetRange(0, list.Count - shiftBy));
        return rightPart;
    }
    /// <summary>
    /// For example, ["0","1","2","3"] shifted by 1 gives ["1","2","3","0"]. A shift of 0 returns a
    /// copy.
    /// </summary>
    public static List<T> ShiftLeft<T>(this List<T> list, int shiftBy)
    {
        if (list.Count <= shiftBy)
            return list;

        var leftPart = list.GetRange(shiftBy, list.Count - shiftBy);
        leftPart.AddRange(list.GetRange(0, shiftBy));
        return leftPart;
    }


    /// <summary>
    /// For key "3" and data "A": the rotation for "3" begins at "3", and its entry at "A"'s index
    /// 10 is "D". Unequal lengths return an empty string. Lowercase or non-hex characters throw.
    /// </summary>
    public static string Ficod(string key, string dato)
    {
        string risultato = "";
        if (key.Length == dato.Length)
        {
            int indicekey = 0;

            foreach (char singledato in dato)
            {
                string letterakey = key[indicekey].ToString();
                var lst = lstVcode[letterakey];
                risultato += lst[alphabet.IndexOf(singledato.ToString())];
                indicekey++;
            }
        }
        return risultato;
    }

    /// <summary>
    /// Reverses Ficod: with key "3", "D" sits at index 10 of that rotation, giving alphabet[10] =
    /// "A".
    /// </summary>
    public static string Ficde(string key, string dato)
    {
        string risultato = "";
        if (key.Length == dato.Length)
        {
            int indicedato = 0;
            foreach (char singlekey in key)
            {
                var lst = lstVcode[singlekey.ToString()];
                risultato += alphabet[lst.IndexOf(dato[indicedato].ToString())];
                indicedato++;
            }
        }
        return risultato;
    }

}
