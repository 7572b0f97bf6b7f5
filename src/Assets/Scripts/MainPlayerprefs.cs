/*
 * Reads the save template Resources/Xml/trainee once, in the static constructor, and fills arrays
 * indexed by each record's number field. There are per-character stats, age and default hair and
 * clothes, plus the cool, cute, pretty and sexy values of the special hair and clothes. Awake
 * writes every character's stage name in each language into PlayerPrefs. The XmlDocument is kept
 * in doc so Awake can reuse it.
 */
using UnityEngine;
using System;
using System.Xml;

// Base data of every character (by character number) and of the special hair/clothes (by item number),
// read from the save template Resources/Xml/trainee.
public class MainPlayerprefs : MonoBehaviour
{
    /// <summary>
    /// The index is the record's Number; numbers missing from the template leave 0 in these arrays
    /// and null in the string arrays.
    /// </summary>
    public static int[] BCD_sing, BCD_dance, BCD_variety, BCD_act, BCD_write, BCD_comp, BCD_fan, BCD_age;
    public static string[] BCD_Basic_Hair, BCD_Basic_Clo;
    public static int[] BSHD_cool, BSHD_cute, BSHD_pretty, BSHD_sexy;
    public static int[] BSAD_cool, BSAD_cute, BSAD_pretty, BSAD_sexy;
    /// <summary>
    /// These suffixes follow the same order as setting_controll's language numbers 1 to 9.
    /// </summary>
    static readonly string[] Lang = { "kr", "eng", "port", "jp", "ch", "ch_b", "tl", "ind", "esp" };
    static XmlDocument doc;

    static MainPlayerprefs()
    {
        doc = new XmlDocument();
        // If the resource is missing or its XML is malformed, the type initializer throws and
        // every later use of the class fails.
        doc.LoadXml(((TextAsset)Resources.Load("Xml/trainee")).text);

        XmlNodeList c = doc.SelectNodes("dataroot/CharacterInfo/trainee");
        BCD_sing = Ints(c, "Number", "SV_sing");
        BCD_dance = Ints(c, "Number", "SV_dance");
        BCD_variety = Ints(c, "Number", "SV_variety");
        BCD_act = Ints(c, "Number", "SV_act");
        BCD_write = Ints(c, "Number", "SV_write");
        BCD_comp = Ints(c, "Number", "SV_comp");
        BCD_fan = Ints(c, "Number", "SV_fan");
        BCD_age = Ints(c, "Number", "age");
        BCD_Basic_Hair = Column(c, "Number", "NewHair");
        BCD_Basic_Clo = Column(c, "Number", "NewClo");

        XmlNodeList h = doc.SelectNodes("dataroot/SpHairControll/SpecialHair");
        BSHD_cool = Ints(h, "Shnumber", "cool");
        BSHD_cute = Ints(h, "Shnumber", "cute");
        BSHD_pretty = Ints(h, "Shnumber", "pretty");
        BSHD_sexy = Ints(h, "Shnumber", "sexy");

        XmlNodeList a = doc.SelectNodes("dataroot/SpCloControll/SpecialClo");
        BSAD_cool = Ints(a, "Scnumber", "cool");
        BSAD_cute = Ints(a, "Scnumber", "cute");
        BSAD_pretty = Ints(a, "Scnumber", "pretty");
        BSAD_sexy = Ints(a, "Scnumber", "sexy");
    }

    // at the start: the base stage names, which the cards read as BCD_N_<number>_stagename_<language>
    void Awake()
    {
        foreach (XmlNode r in doc.SelectNodes("dataroot/CharacterInfo/trainee"))
        {
            foreach (string l in Lang)
            {
                // This runs once per character and per language; a record without one of the
                // stagename nodes throws a NullReferenceException.
                PlayerPrefs.SetString("BCD_N_" + r.SelectSingleNode("Number").InnerText + "_stagename_" + l, r.SelectSingleNode("stagename_" + l).InnerText);
            }
        }
    }

    // one field of each record, at the index its number field gives
    static string[] Column(XmlNodeList records, string number, string field)
    {
        int n = 0;
        // The first pass sizes the array to the highest number plus one; for example, numbers 0, 2
        // and 5 give length 6 and leave slots 1, 3 and 4 null. When two records share a number,
        // the later one wins.
        foreach (XmlNode r in records) n = Math.Max(n, int.Parse(r.SelectSingleNode(number).InnerText) + 1);
        string[] column = new string[n];
        foreach (XmlNode r in records) column[int.Parse(r.SelectSingleNode(number).InnerText)] = r.SelectSingleNode(field).InnerText;
        return column;
    }

    static int[] Ints(XmlNodeList records, string number, string field)
    {
        // Null slots become 0; a value that is not a number makes int.Parse throw.
        return Array.ConvertAll(Column(records, number, field), s => s == null ? 0 : int.Parse(s));
    }
}
