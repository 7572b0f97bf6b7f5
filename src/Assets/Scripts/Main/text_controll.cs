using System.Collections.Generic;
using UnityEngine;

public class text_controll : MonoBehaviour
{
    // data[row][lang], lang "1".."9"; a CSV row with fewer cells repeats its last text for the other languages
    public static List<Dictionary<string, object>> data;
    public static string G_text = "G";

    public static void CustomProcess()
    {
        if (data == null || data.Count == 0)
        {
            data = Read(((TextAsset)Resources.Load("Text/text")).text);
        }
    }

    public void CustomProcess_2()
    {
        CustomProcess();
    }

    public static List<Dictionary<string, object>> Read(string csv)
    {
        List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
        string[] lines = csv.Replace("\r", "").Split('\n');
        string[] header = SplitLine(lines[0]);
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length == 0) continue;
            string[] cells = SplitLine(lines[i]);
            Dictionary<string, object> row = new Dictionary<string, object>();
            for (int c = 0; c < header.Length; c++)
            {
                row[header[c]] = cells[c < cells.Length ? c : cells.Length - 1].Replace("\\n", "\n");
            }
            rows.Add(row);
        }
        return rows;
    }

    // comma separated, "quoted" cells may hold commas and "" for a quote
    static string[] SplitLine(string line)
    {
        List<string> cells = new List<string>();
        System.Text.StringBuilder cell = new System.Text.StringBuilder();
        bool quoted = false;
        for (int i = 0; i < line.Length; i++)
        {
            char ch = line[i];
            if (quoted)
            {
                if (ch == '"' && i + 1 < line.Length && line[i + 1] == '"') { cell.Append('"'); i++; }
                else if (ch == '"') quoted = false;
                else cell.Append(ch);
            }
            else if (ch == '"') quoted = true;
            else if (ch == ',') { cells.Add(cell.ToString()); cell.Clear(); }
            else cell.Append(ch);
        }
        cells.Add(cell.ToString());
        return cells.ToArray();
    }
}
