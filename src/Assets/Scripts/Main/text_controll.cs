/*
 * Loads Resources/Text/text once into data, one dictionary per line after the first. The first
 * line supplies the keys, and each cell is stored under its column's header. SplitLine cuts each
 * line at commas that are not inside quotes. CustomProcess_2 gives buttons or messages an instance
 * method that does the same load.
 */
using System.Collections.Generic;
using UnityEngine;

public class text_controll : MonoBehaviour
{
    // data[row][lang], lang "1".."9"; a CSV row with fewer cells repeats its last text for the other languages
    public static List<Dictionary<string, object>> data;
    public static string G_text = "G";

    public static void CustomProcess()
    {
        // Later calls return at once, so the file is parsed only once per run.
        if (data != null) return;
        // Blank lines are dropped, so row indexes count only non-empty lines; the text is split on
        // '\n' alone, so a trailing '\r' stays in the last cell.
        string[] lines = ((TextAsset)Resources.Load("Text/text")).text.Split('\n', System.StringSplitOptions.RemoveEmptyEntries);
        string[] header = SplitLine(lines[0]);
        data = new List<Dictionary<string, object>>();
        for (int i = 1; i < lines.Length; i++)
        {
            string[] cells = SplitLine(lines[i]);
            Dictionary<string, object> row = new Dictionary<string, object>();
            for (int c = 0; c < header.Length; c++)
            {
                // For example, with nine language columns, a row with two cells puts its second
                // cell under languages "2" through "9". SplitLine always returns at least one
                // cell, so the index never goes below 0.
                row[header[c]] = cells[c < cells.Length ? c : cells.Length - 1];
            }
            data.Add(row);
        }
    }

    public void CustomProcess_2()
    {
        CustomProcess();
    }

    // comma separated, "quoted" cells may hold commas
    static string[] SplitLine(string line)
    {
        List<string> cells = new List<string>();
        System.Text.StringBuilder cell = new System.Text.StringBuilder();
        bool quoted = false;
        foreach (char ch in line)
        {
            // Quote marks only toggle the quoted state and are never kept, so a cell cannot
            // contain a literal quote.
            if (ch == '"') quoted = !quoted;
            else if (ch == ',' && !quoted) { cells.Add(cell.ToString()); cell.Clear(); }
            else cell.Append(ch);
        }
        cells.Add(cell.ToString());
        return cells.ToArray();
    }
}
