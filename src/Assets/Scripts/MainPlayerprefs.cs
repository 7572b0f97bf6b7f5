using UnityEngine;
using System.Xml;

// Base data of every character (by character number) and of the special hair/clothes (by item number),
// read from the save template Resources/Xml/trainee.
public class MainPlayerprefs : MonoBehaviour
{
    public static int[] BCD_sing, BCD_dance, BCD_variety, BCD_act, BCD_write, BCD_comp, BCD_fan, BCD_age;
    public static string[] BCD_Basic_Hair, BCD_Basic_Clo;
    public static int[] BSHD_cool, BSHD_cute, BSHD_pretty, BSHD_sexy;
    public static int[] BSAD_cool, BSAD_cute, BSAD_pretty, BSAD_sexy;

    static MainPlayerprefs()
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(((TextAsset)Resources.Load("Xml/trainee")).text);

        XmlNodeList chars = doc.SelectNodes("dataroot/CharacterInfo/trainee");
        int n = 0;
        foreach (XmlNode c in chars) n = System.Math.Max(n, int.Parse(c.SelectSingleNode("Number").InnerText) + 1);
        BCD_sing = new int[n]; BCD_dance = new int[n]; BCD_variety = new int[n]; BCD_act = new int[n];
        BCD_write = new int[n]; BCD_comp = new int[n]; BCD_fan = new int[n]; BCD_age = new int[n];
        BCD_Basic_Hair = new string[n]; BCD_Basic_Clo = new string[n];
        foreach (XmlNode c in chars)
        {
            int i = int.Parse(c.SelectSingleNode("Number").InnerText);
            BCD_sing[i] = int.Parse(c.SelectSingleNode("SV_sing").InnerText);
            BCD_dance[i] = int.Parse(c.SelectSingleNode("SV_dance").InnerText);
            BCD_variety[i] = int.Parse(c.SelectSingleNode("SV_variety").InnerText);
            BCD_act[i] = int.Parse(c.SelectSingleNode("SV_act").InnerText);
            BCD_write[i] = int.Parse(c.SelectSingleNode("SV_write").InnerText);
            BCD_comp[i] = int.Parse(c.SelectSingleNode("SV_comp").InnerText);
            BCD_fan[i] = int.Parse(c.SelectSingleNode("SV_fan").InnerText);
            BCD_age[i] = int.Parse(c.SelectSingleNode("age").InnerText);
            BCD_Basic_Hair[i] = c.SelectSingleNode("NewHair").InnerText;
            BCD_Basic_Clo[i] = c.SelectSingleNode("NewClo").InnerText;
        }

        ReadItems(doc.SelectNodes("dataroot/SpHairControll/SpecialHair"), "Shnumber", out BSHD_cool, out BSHD_cute, out BSHD_pretty, out BSHD_sexy);
        ReadItems(doc.SelectNodes("dataroot/SpCloControll/SpecialClo"), "Scnumber", out BSAD_cool, out BSAD_cute, out BSAD_pretty, out BSAD_sexy);
    }

    static void ReadItems(XmlNodeList items, string number, out int[] cool, out int[] cute, out int[] pretty, out int[] sexy)
    {
        int n = 0;
        foreach (XmlNode it in items) n = System.Math.Max(n, int.Parse(it.SelectSingleNode(number).InnerText) + 1);
        cool = new int[n]; cute = new int[n]; pretty = new int[n]; sexy = new int[n];
        foreach (XmlNode it in items)
        {
            int i = int.Parse(it.SelectSingleNode(number).InnerText);
            cool[i] = int.Parse(it.SelectSingleNode("cool").InnerText);
            cute[i] = int.Parse(it.SelectSingleNode("cute").InnerText);
            pretty[i] = int.Parse(it.SelectSingleNode("pretty").InnerText);
            sexy[i] = int.Parse(it.SelectSingleNode("sexy").InnerText);
        }
    }
}
