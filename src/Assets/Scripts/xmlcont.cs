/*
 * Keeps the game's save as one XML document. PlayerPrefs values are copied into a parsed
 * trainee.xml under Application.persistentDataPath, which is then written back. LoadFile parses
 * that file into the static xmlDoc, and each Load_ method selects one section's node lists from
 * it. Each Save_ method reloads its lists and copies PlayerPrefs values into matching child
 * elements, so LoadFile must run before any of them. SaveFile runs these steps in a fixed order
 * and writes once at the end. Other methods copy the bundled Xml/trainee asset to disk, read names
 * from it, or pass the root's content through DataEncryptDecrypt and back.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Xml;

/// <summary>
/// As a MonoBehaviour, each instance lives on a GameObject. The static document and lists it fills
/// are shared by every instance, while ResourcexmlDoc and the per-section lists belong to one
/// instance.
/// </summary>
public class xmlcont : MonoBehaviour
{

    /// <summary>
    /// Every disk path in this class is persistentDataPath + "/" + filename, so every load and save
    /// here reads or replaces the same file. SaveNesNames and SaveFile each declare a local with
    /// the same value that hides this field.
    /// </summary>
    string filename = "trainee.xml"; //외부 자동 저장


    TextAsset textAsset;
    TextAsset textAsset_hair;
    TextAsset textAsset_clo;
    TextAsset textAsset_GD;
    TextAsset textAsset_Sphair;
    TextAsset textAsset_Spclo;
    TextAsset textAsset_Change;

    /// <summary>
    /// Static, so one parsed save document is shared by every instance and every static reader. It
    /// stays null until LoadFile runs, and each Load_ and Save_ method dereferences it, so calling
    /// them first throws NullReferenceException.
    /// </summary>
    public static XmlDocument xmlDoc;
    /// <summary>
    /// Per-section node lists filled by the Load_ methods. Each Save_ method bounds its loop with a
    /// count list from the static fields below and reads element i from one of these, so the two
    /// must line up in order and length.
    /// </summary>
    public XmlNodeList nodes, nodes_hair, nodes_clo, nodes_GD, nodes_Sphair, node_Spclo, nodes_Change, Resource_nodes;
    /// <summary>
    /// Count lists come from GetElementsByTagName, which matches the tag anywhere in the document,
    /// not only inside one section. The Save_ loops use their Count as the bound, so a same-named
    /// tag elsewhere raises the count above the section's node list length.
    /// </summary>
    public static XmlNodeList NumOfChar, NumOfHair, NumOfClo, NumOfGD, NumOfSpHair, NumOfSpClo, NumOfChange, Resource_Num;
    /// <summary>
    /// Loop cursors: each Save_ method stores the node it is currently writing here before touching
    /// its children, so after a call these hold the last node visited.
    /// </summary>
    public static XmlNode character;
    public static XmlNode character_Hair;
    public static XmlNode character_Clo;
    public static XmlNode character_SpHair;
    public static XmlNode character_SpClo;
    public static XmlNode character_GD;
    public static XmlNode character_CH, Resource_character;
    XmlNode Change_node;
    /// <summary>
    /// A second parsed document, built from the bundled Xml/trainee asset by LoadResourceFile. It
    /// is kept apart from xmlDoc so the save file and the shipped defaults can be read side by
    /// side.
    /// </summary>
    XmlDocument ResourcexmlDoc;
    TextAsset ResourceTextAsset;
    /// <summary>
    /// Static lists over ResourcexmlDoc that mirror the save-file lists of the same section; only
    /// LoadResourceFile fills them.
    /// </summary>
    public static XmlNodeList Resource_nodes_hair, Resource_nodes_clo, Resource_nodes_Sphair, Resource_nodes_Spclo, Resource_NumOfHair, Resource_NumOfClo, Resource_NumOfSphair, Resource_NumOfSpClo;

    /// <summary>
    /// Holds the member-number string of the current group slot inside Save_trainee_Xml;
    /// CreateAndSave_Change declares its own local of the same name instead.
    /// </summary>
    string numbers;

    /// <summary>
    /// Scratch elements reused for every element created in CreateAndSave_Change and Save_GD_Xml.
    /// Each is appended to the document before the field is overwritten, so the reuse loses
    /// nothing.
    /// </summary>
    XmlElement ChangeTitle, MakeTitle;
    /// <summary>
    /// UI label that Save_GD_Xml and SaveFile overwrite before each stage; if a stage throws, the
    /// label keeps the marker of the stage that was running. It must be assigned before either
    /// method runs, or the first write throws NullReferenceException.
    /// </summary>
    public Text SaveText;

    /// <summary>
    /// Empty: nothing is loaded or saved when the component starts, only when the public methods
    /// are called.
    /// </summary>
    void Start()
    {
    }
    /// <summary>
    /// Builds a small document from scratch: an XML declaration, a CharacterInfo root, one
    /// Character child, and three counters num, num1 and num2, all set to "0".
    /// </summary>
    void CreateXml()
    {
        XmlDocument doc = new XmlDocument();
        // Appended first because a declaration is only valid as the document's first node.
        doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", "yes"));

        //create 부모 노드
        XmlNode node = doc.CreateNode(XmlNodeType.Element, "CharacterInfo", string.Empty);
        // An XmlDocument accepts just one element child, so this node becomes the document element
        // and everything else hangs beneath it.
        doc.AppendChild(node);

        //create 자식 노트
        XmlNode nodeCharacter = doc.CreateNode(XmlNodeType.Element, "Character", string.Empty);
        node.AppendChild(nodeCharacter);


        //create 노드
        XmlElement nodeSeq = doc.CreateElement("num");
        nodeSeq.InnerText = "0";
        nodeCharacter.AppendChild(nodeSeq);

        XmlElement nodeSeq1 = doc.CreateElement("num1");
        nodeSeq1.InnerText = "0";
        nodeCharacter.AppendChild(nodeSeq1);

        XmlElement nodeSeq2 = doc.CreateElement("num2");
        nodeSeq2.InnerText = "0";
        nodeCharacter.AppendChild(nodeSeq2);

        // A relative path, resolved against the process working directory, which in the editor is
        // the project folder. That places the file where Resources.Load("Character") in LoadXml
        // looks for it.
        doc.Save("./Assets/Resources/Character.xml");
        // Writes the same file that LoadFile and SaveFile use, so calling this replaces an
        // existing save with the three-counter document.
        doc.Save(Application.persistentDataPath + "/" + filename);

    }

    /// <summary>
    /// Copies the bundled Xml/trainee text asset to persistentDataPath, overwriting any existing
    /// save with the shipped defaults.
    /// </summary>
    public void SaveResourceToFile()
    {
        Debug.Log("Application.persistentDataPath" + Application.persistentDataPath);
        // Resources.Load returns null when no asset exists at Xml/trainee, and the .text read
        // below then throws NullReferenceException. The local hides the textAsset field of the
        // same name.
        TextAsset textAsset = (TextAsset)Resources.Load("Xml/trainee"); //이전 정보 로드

        XmlDocument doc = new XmlDocument();
        // Parsing before saving means malformed asset text throws XmlException here, leaving the
        // file on disk as it was.
        doc.LoadXml(textAsset.text);
                    doc.Save(Application.persistentDataPath + "/" + filename);

    }
    /// <summary>
    /// Produces the collapsed form from the shipped asset rather than from the current save. The
    /// root element's inner markup goes to DataEncryptDecrypt.encryData, and the returned string
    /// becomes the root's only content before overwriting the save file. A root holding a
    /// CharacterInfo section thus ends up as one text node holding whatever encryData returned for
    /// that markup.
    /// </summary>
    public void EncryData_ResourceXML()
    {
        TextAsset textAsset = (TextAsset)Resources.Load("Xml/trainee"); //이전 정보 로드
        XmlDocument doc = new XmlDocument();
        string path = Application.persistentDataPath + "/" + filename;
        doc.LoadXml(textAsset.text);
        // Only the root's content is transformed. The root element and the declaration stay as
        // they are, so the result is still a document that doc.Load can parse.
        XmlElement root = doc.DocumentElement;
        string saveData = DataEncryptDecrypt.encryData(root.InnerXml);

        // RemoveAll drops the root's attributes as well as its children. Setting InnerText
        // afterwards escapes any markup characters in saveData, so the string is stored as text,
        // not parsed.
        root.RemoveAll();
        root.InnerText = saveData;

        doc.Save(path);
    }
    /// <summary>
    /// The same transformation as EncryData_ResourceXML, but applied to the save already on disk,
    /// so whatever SaveFile last wrote is what gets collapsed. doc.Load throws if the file does not
    /// exist yet.
    /// </summary>
    public void EncryData_SavedXML() //자동 외부 저장
    {
        XmlDocument doc = new XmlDocument();
        string path = Application.persistentDataPath + "/" + filename;
        // Calls must alternate with DencryData_SaveXml, which undoes one pass by decoding
        // root.InnerText once.
        doc.Load(path);
        XmlElement root = doc.DocumentElement;
        string saveData = DataEncryptDecrypt.encryData(root.InnerXml);

        root.RemoveAll();
        root.InnerText = saveData;

        doc.Save(path);
    }

    /// <summary>
    /// Reverses the collapse: the root's text goes to DataEncryptDecrypt.Decrypt, and the returned
    /// string is parsed back into child elements and written over the same file. LoadFile and
    /// SaveFile need the element form, so this must run before them whenever the file on disk is
    /// collapsed.
    /// </summary>
    public void DencryData_SaveXml() //자동 외부 저장
    {
        XmlDocument doc = new XmlDocument();
        string path = Application.persistentDataPath + "/" + filename;
        doc.Load(path);
        XmlElement root = doc.DocumentElement;
        // root.InnerText concatenates all descendant text. On a file already in element form, this
        // passes Decrypt the combined values of every element rather than one encoded string.
        string saveData = DataEncryptDecrypt.Decrypt(root.InnerText);

        // The InnerXml setter parses the decoded string as a fragment. If Decrypt returns
        // something that is not well-formed markup, XmlException is thrown here and the file is
        // not rewritten.
        root.InnerXml = saveData;

        doc.Save(path);
    }

    /// <summary>
    /// Parses the save file into a fresh static xmlDoc, discarding in-memory changes not yet saved.
    /// Every Load_ and Save_ method reads from this document, so this comes first.
    /// </summary>
    public void LoadFile()
    {

        xmlDoc = new XmlDocument();

        string filePath = Application.persistentDataPath + "/" + filename;
        // Throws FileNotFoundException when no save exists yet and XmlException when the file is
        // malformed. In either case xmlDoc already holds a new empty document, not the previous
        // one.
        xmlDoc.Load(filePath);

    }
    /// <summary>
    /// Reads the shipped defaults without touching the save. It parses Xml/trainee into
    /// ResourcexmlDoc and fills the Resource_ lists with the same paths and tags as the Load_
    /// methods, so positions in the two documents can be paired. SaveNesNames relies on that
    /// pairing.
    /// </summary>
    public void LoadResourceFile()
    {

        ResourceTextAsset = (TextAsset)Resources.Load("Xml/trainee");
        ResourcexmlDoc = new XmlDocument();

        ResourcexmlDoc.LoadXml(ResourceTextAsset.text);


        // Paths are relative to the document node, so they match only when the root element is
        // named dataroot; any other root yields empty lists rather than an error.
        Resource_nodes = ResourcexmlDoc.SelectNodes("dataroot/CharacterInfo/trainee");
        // Like the other tag counts, this matches every name element in the asset, wherever it
        // sits.
        Resource_Num = ResourcexmlDoc.GetElementsByTagName("name");

        Resource_nodes_hair = ResourcexmlDoc.SelectNodes("dataroot/HairControll/gotcha_hair");
        Resource_NumOfHair = ResourcexmlDoc.GetElementsByTagName("Hnumber");

        Resource_nodes_clo = ResourcexmlDoc.SelectNodes("dataroot/CloControll/gotcha_clo");
        Resource_NumOfClo = ResourcexmlDoc.GetElementsByTagName("Cnumber");

        Resource_nodes_Sphair = ResourcexmlDoc.SelectNodes("dataroot/SpHairControll/SpecialHair");
        Resource_NumOfSphair = ResourcexmlDoc.GetElementsByTagName("Shnumber");

        Resource_nodes_Spclo = ResourcexmlDoc.SelectNodes("dataroot/SpCloControll/SpecialClo");
        Resource_NumOfSpClo = ResourcexmlDoc.GetElementsByTagName("Scnumber");


    }
    /// <summary>
    /// Each Load_ method only selects lists from xmlDoc and changes no XML. They are re-run at the
    /// start of each Save_ method so the lists point into the current document, not one replaced by
    /// a later LoadFile.
    /// </summary>
    public void Load_trainee_Xml()
    {
        nodes = xmlDoc.SelectNodes("dataroot/CharacterInfo/trainee");

        NumOfChar = xmlDoc.GetElementsByTagName("name");
    }

    public void Load_hair_Xml()
    {
        nodes_hair = xmlDoc.SelectNodes("dataroot/HairControll/gotcha_hair");
        NumOfHair = xmlDoc.GetElementsByTagName("Hnumber");
    }

    public void Load_Sphair_Xml()
    {
        nodes_Sphair = xmlDoc.SelectNodes("dataroot/SpHairControll/SpecialHair");
        NumOfSpHair = xmlDoc.GetElementsByTagName("Shnumber");
    }
    public void Load_Spclo_Xml()
    {
        node_Spclo = xmlDoc.SelectNodes("dataroot/SpCloControll/SpecialClo");
        NumOfSpClo = xmlDoc.GetElementsByTagName("Scnumber");
    }

    public void Load_clo_Xml()
    {
        nodes_clo = xmlDoc.SelectNodes("dataroot/CloControll/gotcha_clo");
        NumOfClo = xmlDoc.GetElementsByTagName("Cnumber");
    }

    /// <summary>
    /// GameData has no companion tag count; Save_GD_Xml writes only to the first match in this
    /// list.
    /// </summary>
    public void Load_GameData_Xml()
    {
        nodes_GD = xmlDoc.SelectNodes("dataroot/GameDataControll/GameData");
    }
    /// <summary>
    /// Selects the CreatAndDelete section itself, not its children; CreateAndSave_Change looks the
    /// node up again from the root element.
    /// </summary>
    public void Load_Change_Xml()
    {
        nodes_Change = xmlDoc.SelectNodes("dataroot/CreatAndDelete");
    }

    /// <summary>
    /// Copies per-character stats, health and style choices from PlayerPrefs into trainee elements.
    /// This happens once for every idol in every group and once for every trainee slot. It edits
    /// xmlDoc only; nothing reaches disk until SaveFile or another caller saves the document.
    /// </summary>
    public void Save_trainee_Xml()
    {
        Load_trainee_Xml();
        //멤버 정보
        for (int i = 0; i < PlayerPrefs.GetInt("NumOfGroups"); i++)
        {
            for (int j = 0; j < PlayerPrefs.GetInt("NumofIdols_" +i); j++)
            {
                // A missing key returns an empty string, which int.Parse below rejects with
                // FormatException; inside SaveFile, that stops the save before anything is
                // written. The key must hold a decimal integer.
                numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + j);
                // A linear scan for the trainee element whose position equals the stored number; a
                // number outside 0 to NumOfChar.Count minus 1 matches nothing and writes nothing.
                // For example, numbers "3" matches only at k = 3, so the fourth trainee element
                // receives keys such as Char_N_3_sing and IdolHair3.
                for (int k=0;k< NumOfChar.Count;k++)
                {
                    // XmlNodeList's indexer returns null past the end. This only throws when the
                    // matching k is at or beyond the trainee node count, at the first
                    // SelectSingleNode below.
                    character = nodes[k];
                    if(k==int.Parse(numbers))
                    {
                        //캐릭터의 고유 능력.
                        character.SelectSingleNode("age").InnerText = PlayerPrefs.GetInt("Me_Idol_age_" + k).ToString();
                        // Every child named in this block must already exist in the trainee
                        // element. SelectSingleNode returns null for a missing one, and the
                        // InnerText write then throws NullReferenceException. Age comes from an
                        // int key; stats come from string keys copied verbatim.
                        character.SelectSingleNode("SV_stagename").InnerText = PlayerPrefs.GetString("Me_Idol_stagename" + k);
                        character.SelectSingleNode("SV_sing").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_sing");
                        character.SelectSingleNode("SV_dance").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_dance");
                        character.SelectSingleNode("SV_variety").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_variety");
                        character.SelectSingleNode("SV_act").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_act");
                        character.SelectSingleNode("SV_write").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_write");
                        character.SelectSingleNode("SV_comp").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_comp");
                        character.SelectSingleNode("SV_cool").InnerText = PlayerPrefs.GetString("Char_N_"+k+"_cool");
                        character.SelectSingleNode("SV_cute").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_cute");
                        character.SelectSingleNode("SV_pretty").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_pretty");
                        character.SelectSingleNode("SV_sexy").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_sexy");
                        //캐릭터 매력
                        character.SelectSingleNode("SV_fan").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_fan");
                        //캐릭터 건강
                        character.SelectSingleNode("HP").InnerText = PlayerPrefs.GetFloat("Me_Idol_HP_" + k).ToString();
                        // Float values are formatted by float.ToString(), which uses the current
                        // culture's number format.
                        character.SelectSingleNode("HPmax").InnerText = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + k).ToString();
                        character.SelectSingleNode("Passion").InnerText = PlayerPrefs.GetFloat("Me_Idol_Passion_" + k).ToString();
                        //캐릭터 스타일
                        character.SelectSingleNode("NewHair").InnerText = PlayerPrefs.GetString("IdolHair"+k);
                        // Style choices are keyed by character number with no separator, so
                        // character 12 uses IdolClo12. This differs from the IdolClo_Number keys
                        // written into CreatAndDelete.
                        character.SelectSingleNode("NewClo").InnerText = PlayerPrefs.GetString("IdolClo" + k);
                        character.SelectSingleNode("NewSpHair").InnerText = PlayerPrefs.GetString("IdolSpHair" + k);
                        character.SelectSingleNode("NewSpClo").InnerText = PlayerPrefs.GetString("IdolSpClo" + k);
                    }
                }

            }
        }

        //연습생 정보
        for (int i = 0; i < PlayerPrefs.GetInt("NumofTrainees"); i++)
        { 
                // Trainee slots store their character number under Trainee_Numbers_i, followed by
                // the same parse and scan as above, with the same FormatException on an empty or
                // non-numeric value.
                string Tnumbers = PlayerPrefs.GetString("Trainee_Numbers_" + i);
                // The writes below match the member branch field for field, so a character that is
                // both a member and a trainee is written twice with identical values.
                for (int k = 0; k < NumOfChar.Count; k++)
                {
                    character = nodes[k];
                    if (k == int.Parse(Tnumbers))
                    {
                        //캐릭터의 고유 능력.
                        character.SelectSingleNode("age").InnerText = PlayerPrefs.GetInt("Me_Idol_age_" + k).ToString();
                        character.SelectSingleNode("SV_stagename").InnerText = PlayerPrefs.GetString("Me_Idol_stagename" + k);
                        character.SelectSingleNode("SV_sing").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_sing");
                        character.SelectSingleNode("SV_dance").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_dance");
                        character.SelectSingleNode("SV_variety").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_variety");
                        character.SelectSingleNode("SV_act").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_act");
                        character.SelectSingleNode("SV_write").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_write");
                        character.SelectSingleNode("SV_comp").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_comp");
                        character.SelectSingleNode("SV_cool").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_cool");
                        character.SelectSingleNode("SV_cute").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_cute");
                        character.SelectSingleNode("SV_pretty").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_pretty");
                        character.SelectSingleNode("SV_sexy").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_sexy");
                        //캐릭터 매력
                        character.SelectSingleNode("SV_fan").InnerText = PlayerPrefs.GetString("Char_N_" + k + "_fan");
                        //캐릭터 건강
                        character.SelectSingleNode("HP").InnerText = PlayerPrefs.GetFloat("Me_Idol_HP_" + k).ToString();
                        character.SelectSingleNode("HPmax").InnerText = PlayerPrefs.GetFloat("Me_Idol_HPmax_" + k).ToString();
                        character.SelectSingleNode("Passion").InnerText = PlayerPrefs.GetFloat("Me_Idol_Passion_" + k).ToString();
                        //캐릭터 스타일
                        character.SelectSingleNode("NewHair").InnerText = PlayerPrefs.GetString("IdolHair" + k);
                        character.SelectSingleNode("NewClo").InnerText = PlayerPrefs.GetString("IdolClo" + k);
                        character.SelectSingleNode("NewSpHair").InnerText = PlayerPrefs.GetString("IdolSpHair" + k);
                        character.SelectSingleNode("NewSpClo").InnerText = PlayerPrefs.GetString("IdolSpClo" + k);
                    }
                }
            
        }
    }
   /// <summary>
   /// Refreshes display text in the save from the shipped asset, then saves at once. For each
   /// trainee position it copies name, stagename_kr, hometown, hobby_kr and speciality_kr from the
   /// resource trainee at the same position. Stats and other saved values are left alone; LoadFile
   /// must have run first.
   /// </summary>
   public void SaveNesNames()
    {

        Load_trainee_Xml();
        LoadResourceFile();
        // The bound is the save's name-element count. If the resource has fewer trainee elements,
        // Resource_nodes[i] is null and the copy throws; because positions are paired, both files
        // must list characters in the same order.
        for (int i = 0; i < NumOfChar.Count; i++)
        {
            character = nodes[i];
            Resource_character = Resource_nodes[i];

            character.SelectSingleNode("name").InnerText = Resource_character.SelectSingleNode("name").InnerText;
            character.SelectSingleNode("stagename_kr").InnerText = Resource_character.SelectSingleNode("stagename_kr").InnerText;
            character.SelectSingleNode("hometown").InnerText = Resource_character.SelectSingleNode("hometown").InnerText;
            character.SelectSingleNode("hobby_kr").InnerText = Resource_character.SelectSingleNode("hobby_kr").InnerText;
            character.SelectSingleNode("speciality_kr").InnerText = Resource_character.SelectSingleNode("speciality_kr").InnerText;

        }
            string filename = "trainee.xml";
            // Writes immediately, unlike the Save_ methods, which leave saving to their caller.
            xmlDoc.Save(Application.persistentDataPath + "/" + filename);
        foreach (XmlNode item in nodes)
        {

        }
    }
    /// <summary>
    /// Rewrites the four style scores of every basic hair element from Hair_N_i_ keys indexed by
    /// position. For example, the element at i = 2 gets Hair_N_2_cool, Hair_N_2_cute,
    /// Hair_N_2_pretty and Hair_N_2_sexy. A missing key empties its element, since GetString
    /// returns an empty string by default.
    /// </summary>
    public void Save_Hair_Xml()
    {
        Load_hair_Xml();
        // The count comes from Hnumber tags anywhere in the document. If it exceeds the section,
        // nodes_hair[i] is null and the next line throws.
        for (int i = 0; i < NumOfHair.Count; i++)
        {
            character_Hair = nodes_hair[i];

            character_Hair.SelectSingleNode("cool").InnerText = PlayerPrefs.GetString("Hair_N_" + i + "_cool");
            character_Hair.SelectSingleNode("cute").InnerText = PlayerPrefs.GetString("Hair_N_" + i + "_cute");
            character_Hair.SelectSingleNode("pretty").InnerText = PlayerPrefs.GetString("Hair_N_" + i + "_pretty");
            character_Hair.SelectSingleNode("sexy").InnerText = PlayerPrefs.GetString("Hair_N_" + i + "_sexy");
        }

    }

    /// <summary>
    /// Same pattern as Save_Hair_Xml for basic clothes, using Clo_N_i_ keys and the Cnumber count.
    /// </summary>
    public void Save_Clo_Xml()
    {
        Load_clo_Xml();
        for (int i = 0; i < NumOfClo.Count; i++)
        {
            character_Clo = nodes_clo[i];

            character_Clo.SelectSingleNode("cool").InnerText = PlayerPrefs.GetString("Clo_N_" + i + "_cool");
            character_Clo.SelectSingleNode("cute").InnerText = PlayerPrefs.GetString("Clo_N_" + i + "_cute");
            character_Clo.SelectSingleNode("pretty").InnerText = PlayerPrefs.GetString("Clo_N_" + i + "_pretty");
            character_Clo.SelectSingleNode("sexy").InnerText = PlayerPrefs.GetString("Clo_N_" + i + "_sexy");

        }

    }

    /// <summary>
    /// Special hair, using SHair_N_i_ keys and the Shnumber count; the key prefix is spelled
    /// differently from SpHair in the element path.
    /// </summary>
    public void Save_SpHair_Xml()
    {
        Load_Sphair_Xml();
        for (int i = 0; i < NumOfSpHair.Count; i++)
        {
            character_SpHair = nodes_Sphair[i];

            character_SpHair.SelectSingleNode("cool").InnerText = PlayerPrefs.GetString("SHair_N_" + i + "_cool");
            character_SpHair.SelectSingleNode("cute").InnerText = PlayerPrefs.GetString("SHair_N_" + i + "_cute");
            character_SpHair.SelectSingleNode("pretty").InnerText = PlayerPrefs.GetString("SHair_N_" + i + "_pretty");
            character_SpHair.SelectSingleNode("sexy").InnerText = PlayerPrefs.GetString("SHair_N_" + i + "_sexy");


        }

    }
    /// <summary>
    /// Special clothes, using SClo_N_i_ keys and the Scnumber count over the node_Spclo list.
    /// </summary>
    public void Save_SpClo_Xml()
    {
        Load_Spclo_Xml();
        for (int i = 0; i < NumOfSpClo.Count; i++)
        {
            character_SpClo = node_Spclo[i];

            character_SpClo.SelectSingleNode("cool").InnerText = PlayerPrefs.GetString("SClo_N_" + i + "_cool");
            character_SpClo.SelectSingleNode("cute").InnerText = PlayerPrefs.GetString("SClo_N_" + i + "_cute");
            character_SpClo.SelectSingleNode("pretty").InnerText = PlayerPrefs.GetString("SClo_N_" + i + "_pretty");
            character_SpClo.SelectSingleNode("sexy").InnerText =  PlayerPrefs.GetString("SClo_N_" + i + "_sexy");


        }

    }
    /// <summary>
    /// Rebuilds the CreatAndDelete section from scratch on every save. All existing children are
    /// removed, then one element per stored value is appended, with the character or slot number
    /// built into its name. Because the section is cleared first, entries for characters no longer
    /// in any group or slot do not survive the next save.
    /// </summary>
    public void CreateAndSave_Change()
    {
        Load_Change_Xml();
        // Looked up as a direct child of the root. If the section is missing, this is null and
        // RemoveAll throws, so the save file must already contain a CreatAndDelete element.
        XmlNode ChangeXmlNode = xmlDoc.DocumentElement.SelectSingleNode("CreatAndDelete");
        // RemoveAll also clears any attributes on the section.
        ChangeXmlNode.RemoveAll();

        
        // Each idol adds 24 elements: four style strings, four SNS ownership flags defaulting to
        // 0, four SNS levels defaulting to 1, and twelve milestone flags defaulting to 0. Two
        // groups of three members give 6 × 24 = 144 elements.
        for (int i = 0; i < PlayerPrefs.GetInt("NumOfGroups"); i++)
        {
            for (int j = 0; j < PlayerPrefs.GetInt("NumofIdols_" + i); j++)
            {
                // The local string hides the field of the same name. Its text is appended to
                // element names, so it must be valid in an XML name or CreateElement throws
                // XmlException; an empty value yields names such as IdolHair_Number with no
                // suffix.
                string numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + j);

                //아이돌의 헤어.
                ChangeTitle = xmlDoc.CreateElement("IdolHair_Number" + numbers);
                // The element name and the PlayerPrefs key are the same string, such as
                // IdolHair_Number7 for character 7. Every entry in this section is therefore named
                // after the key it came from.
                ChangeTitle.InnerText = PlayerPrefs.GetString("IdolHair_Number" + numbers);
                // If the same character number sits in two member slots, its elements are appended
                // twice with identical names.
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 의상.
                ChangeTitle = xmlDoc.CreateElement("IdolClo_Number" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetString("IdolClo_Number" + numbers);
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 특별한 헤어.
                ChangeTitle = xmlDoc.CreateElement("IdolSpHair_Number" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetString("IdolSpHair_Number" + numbers);
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 특별한 의상.
                ChangeTitle = xmlDoc.CreateElement("IdolSpClo_Number" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetString("IdolSpClo_Number" + numbers);
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌 SNS 보유 유무
                ChangeTitle = xmlDoc.CreateElement("SNS_have_Insta" + numbers);
                // GetInt's second argument is used when the key was never set, so a missing
                // ownership flag is saved as 0.
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_have_Insta"+numbers,0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                ChangeTitle = xmlDoc.CreateElement("SNS_have_Face" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_have_Face" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                ChangeTitle = xmlDoc.CreateElement("SNS_have_Twi" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_have_Twi" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                ChangeTitle = xmlDoc.CreateElement("SNS_have_You" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_have_You" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 SNS 레벨
                ChangeTitle = xmlDoc.CreateElement("SNS_Insta_Lv" + numbers);
                // Levels fall back to 1 rather than 0 when the key is missing.
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_Insta_Lv" + numbers,1).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                ChangeTitle = xmlDoc.CreateElement("SNS_Face_Lv" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_Face_Lv" + numbers, 1).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                ChangeTitle = xmlDoc.CreateElement("SNS_Twi_Lv" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_Twi_Lv" + numbers, 1).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                ChangeTitle = xmlDoc.CreateElement("SNS_You_Lv" + numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("SNS_You_Lv" + numbers, 1).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);


                //아이돌의 우유 100돌파유무
                ChangeTitle = xmlDoc.CreateElement("prac100man_"+ numbers);
                // These names put an underscore before the number, unlike the style and SNS names
                // above; character 7 produces prac100man_7 and prac1man_7.
                ChangeTitle.InnerText = PlayerPrefs.GetInt("prac100man_" + numbers,0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 우유 1만돌파유무
                ChangeTitle = xmlDoc.CreateElement("prac1man_"+ numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("prac1man_" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 삼겹살 100돌파유무
                ChangeTitle = xmlDoc.CreateElement("reco100man_"+ numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("reco100man_" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 삼겹살 1만돌파유무
                ChangeTitle = xmlDoc.CreateElement("reco1man_"+ numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("reco1man_" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 소고기 100돌파유무
                ChangeTitle = xmlDoc.CreateElement("vera100man_"+ numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("vera100man_" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 소고기 1만돌파유무
                ChangeTitle = xmlDoc.CreateElement("vera1man_"+ numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("vera1man_" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 이온 100돌파유무
                ChangeTitle = xmlDoc.CreateElement("act100man_"+ numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("act100man_" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 이온 1만돌파유무
                ChangeTitle = xmlDoc.CreateElement("act1man_"+ numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("act1man_" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 초코 100돌파유무
                ChangeTitle = xmlDoc.CreateElement("write100man_"+ numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("write100man_" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 초코 1만돌파유무
                ChangeTitle = xmlDoc.CreateElement("write1man_"+ numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("write1man_" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 프로틴 100돌파유무
                ChangeTitle = xmlDoc.CreateElement("comp100man_"+ numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("comp100man_" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);

                //아이돌의 프로틴 1만돌파유무
                ChangeTitle = xmlDoc.CreateElement("comp1man_"+ numbers);
                ChangeTitle.InnerText = PlayerPrefs.GetInt("comp1man_" + numbers, 0).ToString();
                ChangeXmlNode.AppendChild(ChangeTitle);
            }
        }
        //연습생의 정보
        for (int i = 0; i < PlayerPrefs.GetInt("NumofTrainees"); i++)
        {
            //연습생의 번호.
            ChangeTitle = xmlDoc.CreateElement("Trainee_Numbers_"+ i);
            // Trainee entries are named by slot index, not character number. Slot 0 gives
            // Trainee_Numbers_0, holding the character number, and Trainee_Sex_0.
            ChangeTitle.InnerText = PlayerPrefs.GetString("Trainee_Numbers_" + i);
            ChangeXmlNode.AppendChild(ChangeTitle);

            ChangeTitle = xmlDoc.CreateElement("Trainee_Sex_" + i);
            ChangeTitle.InnerText = PlayerPrefs.GetString("Trainee_Sex_" + i);
            ChangeXmlNode.AppendChild(ChangeTitle);
        }

        //소장품
        for(int i = 0; i < PlayerPrefs.GetInt("NumofTrophy"); i++)
        {
            ChangeTitle = xmlDoc.CreateElement("TrophyInfo" + i);
            // A missing trophy key is stored as the literal text null, not as an empty element.
            ChangeTitle.InnerText = PlayerPrefs.GetString("TrophyInfo" + i, "null");
            ChangeXmlNode.AppendChild(ChangeTitle);
        }
        //토픽의 정보
        for (int i = 0; i < PlayerPrefs.GetInt("concept_count"); i++)
        {
            ChangeTitle = xmlDoc.CreateElement("TopicList_" + i);
            // Topic entries are bounded by concept_count, while Save_GD_Xml writes a fixed 40
            // Topic_ elements from differently named keys.
            ChangeTitle.InnerText = PlayerPrefs.GetInt("TopicList_" + i).ToString();
            ChangeXmlNode.AppendChild(ChangeTitle);
        }
        //나의 기본 헤어
        for (int i = 0; i < PlayerPrefs.GetInt("NumOfHair"); i++)
        {
            // The four owned-item loops take their bounds from the PlayerPrefs counters NumOfHair,
            // NumOfClo, NumOfSHair and NumOfSClo. Save_GD_Xml stores the same counters in
            // GameData.
            ChangeTitle = xmlDoc.CreateElement("MyHair_"+i);
            ChangeTitle.InnerText = PlayerPrefs.GetInt("MyHair_"+i).ToString();
            ChangeXmlNode.AppendChild(ChangeTitle);
        }
        //나의 기본 의상
        for (int i = 0; i < PlayerPrefs.GetInt("NumOfClo"); i++)
        {
            ChangeTitle = xmlDoc.CreateElement("MyClo_" + i);
            ChangeTitle.InnerText = PlayerPrefs.GetInt("MyClo_" + i).ToString();
            ChangeXmlNode.AppendChild(ChangeTitle);
        }
        //나의 스페셜 헤어
        for (int i = 0; i < PlayerPrefs.GetInt("NumOfSHair"); i++)
        {
            ChangeTitle = xmlDoc.CreateElement("MySHair_" + i);
            ChangeTitle.InnerText = PlayerPrefs.GetInt("MySHair_" + i).ToString();
            ChangeXmlNode.AppendChild(ChangeTitle);
        }
        //나의 스페셜 의상
        for (int i = 0; i < PlayerPrefs.GetInt("NumOfSClo"); i++)
        {
            ChangeTitle = xmlDoc.CreateElement("MySClo_" + i);
            ChangeTitle.InnerText = PlayerPrefs.GetInt("MySClo_" + i).ToString();
            ChangeXmlNode.AppendChild(ChangeTitle);
        }

        // CompanyTotalRS is written here as a section entry and again by Save_GD_Xml inside
        // GameData.
        ChangeTitle = xmlDoc.CreateElement("CompanyTotalRS");
        ChangeTitle.InnerText = PlayerPrefs.GetString("CompanyTotalRS");
        ChangeXmlNode.AppendChild(ChangeTitle);
    }

    /// <summary>
    /// Copies global game state from PlayerPrefs into the first GameData element: company, groups,
    /// quests, buffs, upgrades, purchases and style scores. Almost every field is written as
    /// SelectSingleNode(name).InnerText, so each named child must already exist. A missing one
    /// throws NullReferenceException and, inside SaveFile, stops the save before the file is
    /// written; five fields near the top are created on demand instead.
    /// </summary>
    public void Save_GD_Xml()
    {
        Load_GameData_Xml();
        // Only the first GameData match is used. If there is none, this is null and the first
        // write below throws.
        character_GD = nodes_GD[0];

        //스팸메일
        SaveText.text = "아-1";

        // Writes Mail_0 to Mail_10 here; Mail_11 to Mail_30 are written at the end of the method,
        // 31 elements in all.
        for (int i = 0; i < 11; i++)
        {
            character_GD.SelectSingleNode("Mail_"+i).InnerText = PlayerPrefs.GetInt("Mail_" + i).ToString();
        }
        character_GD.SelectSingleNode("cat_love").InnerText = PlayerPrefs.GetInt("cat_love").ToString();

        // Check, then create or update. If no all_sell_check exists under any GameData, one is
        // appended to the first GameData; otherwise the element in character_GD is set, so a file
        // lacking the element gains it instead of throwing. The next four blocks follow the same
        // pattern.
        XmlNodeList all_test = xmlDoc.DocumentElement.SelectNodes("GameDataControll/GameData/all_sell_check");
        if (all_test.Count < 1)
        {
            // This path starts at the root element, dataroot, so it selects the same first
            // GameData node as character_GD.
            XmlElement ParentTitle = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("GameDataControll/GameData"); //타이틀 상위 노드
            MakeTitle = xmlDoc.CreateElement("all_sell_check");
            MakeTitle.InnerText = PlayerPrefs.GetInt("all_sell_check").ToString();
            ParentTitle.AppendChild(MakeTitle);
        }
        else
        {
            character_GD.SelectSingleNode("all_sell_check").InnerText = PlayerPrefs.GetInt("all_sell_check").ToString();
        }

        XmlNodeList CompanyTotalRS_test = xmlDoc.DocumentElement.SelectNodes("GameDataControll/GameData/CompanyTotalRS");
        if (CompanyTotalRS_test.Count < 1)
        {
            XmlElement ParentTitle = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("GameDataControll/GameData"); //타이틀 상위 노드
            MakeTitle = xmlDoc.CreateElement("CompanyTotalRS");
            MakeTitle.InnerText = PlayerPrefs.GetString("CompanyTotalRS");
            ParentTitle.AppendChild(MakeTitle);
        }
        else
        {
            character_GD.SelectSingleNode("CompanyTotalRS").InnerText = PlayerPrefs.GetString("CompanyTotalRS").ToString();
        }

        XmlNodeList DontEncry_test = xmlDoc.DocumentElement.SelectNodes("GameDataControll/GameData/DontEncry");
        if (DontEncry_test.Count < 1)
        {
            XmlElement ParentTitle = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("GameDataControll/GameData"); //타이틀 상위 노드
            MakeTitle = xmlDoc.CreateElement("DontEncry");
            MakeTitle.InnerText = PlayerPrefs.GetInt("DontEncry").ToString();
            ParentTitle.AppendChild(MakeTitle);
        }
        else
        {
            character_GD.SelectSingleNode("DontEncry").InnerText = PlayerPrefs.GetInt("DontEncry").ToString();
        }

        XmlNodeList PlusTimes_test = xmlDoc.DocumentElement.SelectNodes("GameDataControll/GameData/PlusTimes");
        if (PlusTimes_test.Count < 1)
        {
            XmlElement ParentTitle = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("GameDataControll/GameData"); //타이틀 상위 노드
            MakeTitle = xmlDoc.CreateElement("PlusTimes");
            MakeTitle.InnerText = PlayerPrefs.GetInt("PlusTimes").ToString();
            ParentTitle.AppendChild(MakeTitle);
        }
        else
        {
            character_GD.SelectSingleNode("PlusTimes").InnerText = PlayerPrefs.GetInt("PlusTimes").ToString();
        }

        XmlNodeList TraineeMaxint_test = xmlDoc.DocumentElement.SelectNodes("GameDataControll/GameData/TraineeMaxint");
        if (TraineeMaxint_test.Count < 1)
        {
            XmlElement ParentTitle = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("GameDataControll/GameData"); //타이틀 상위 노드
            MakeTitle = xmlDoc.CreateElement("TraineeMaxint");
            // A missing key falls back to 30 in both branches, so a new element and an updated one
            // get the same value.
            MakeTitle.InnerText = PlayerPrefs.GetInt("TraineeMaxint", 30).ToString();
            ParentTitle.AppendChild(MakeTitle);
        }
        else
        {
            character_GD.SelectSingleNode("TraineeMaxint").InnerText = PlayerPrefs.GetInt("TraineeMaxint",30).ToString();

        }

        //튜토리얼 여부
        character_GD.SelectSingleNode("Tutorial_N").InnerText = PlayerPrefs.GetInt("Tutorial_N").ToString();
        // The element and key names differ here: living is filled from living_text, with 0 as the
        // fallback.
        character_GD.SelectSingleNode("living").InnerText = PlayerPrefs.GetString("living_text","0");

        character_GD.SelectSingleNode("alone").InnerText = PlayerPrefs.GetInt("alone",0).ToString();
        character_GD.SelectSingleNode("idol").InnerText = PlayerPrefs.GetInt("idol",0).ToString();

        // The three platform fields read keys whose names differ from their element names, falling
        // back to an empty string.
        character_GD.SelectSingleNode("google_security").InnerText = PlayerPrefs.GetString("Goolgle_SecuritySystem.01.2018", string.Empty);
        character_GD.SelectSingleNode("ios_security").InnerText = PlayerPrefs.GetString("IOS_SecuritySystem.06.2018", string.Empty);
        character_GD.SelectSingleNode("window_security").InnerText = PlayerPrefs.GetString("WINDOW_SecuritySystem.01.0.2015", string.Empty);


        


        // notice_int is filled from the notice_int_8 key, so here the element name and the key are
        // not the same.
        character_GD.SelectSingleNode("notice_int").InnerText = PlayerPrefs.GetInt("notice_int_8").ToString();

        character_GD.SelectSingleNode("Operate_year").InnerText = PlayerPrefs.GetInt("Operate_year", 0).ToString();
        character_GD.SelectSingleNode("Operate_month").InnerText = PlayerPrefs.GetInt("Operate_month", 1).ToString();
        character_GD.SelectSingleNode("NumOfGroups").InnerText = PlayerPrefs.GetInt("NumOfGroups").ToString();
        character_GD.SelectSingleNode("MadeFirstGroup").InnerText = PlayerPrefs.GetInt("MadeFirstGroup").ToString();
        character_GD.SelectSingleNode("NumofTrainees").InnerText = PlayerPrefs.GetInt("NumofTrainees").ToString();


        SaveText.text = "아-2";

        // String fields fall back to the literal text null, not an empty element, when the key is
        // missing.
        character_GD.SelectSingleNode("CompanyName").InnerText = PlayerPrefs.GetString("CompanyName","null");
        character_GD.SelectSingleNode("Company_Exp").InnerText = PlayerPrefs.GetFloat("Company_Exp",0).ToString();
        character_GD.SelectSingleNode("Company_Lv").InnerText = PlayerPrefs.GetInt("Company_Lv",1).ToString();

        // Names, fan-club names and genders are written for exactly three group slots, 0 to 2,
        // regardless of NumOfGroups. GroupName and FanClubName keys carry an underscore the
        // element names lack, so key GroupName_1 fills element GroupName1.
        character_GD.SelectSingleNode("GroupName0").InnerText =PlayerPrefs.GetString("GroupName_"+0,"null");
        character_GD.SelectSingleNode("GroupName1").InnerText = PlayerPrefs.GetString("GroupName_" + 1, "null");
        character_GD.SelectSingleNode("GroupName2").InnerText = PlayerPrefs.GetString("GroupName_" + 2, "null");

        character_GD.SelectSingleNode("FanClubName0").InnerText = PlayerPrefs.GetString("FanClubName_" + 0, "null");
        character_GD.SelectSingleNode("FanClubName1").InnerText = PlayerPrefs.GetString("FanClubName_" + 1, "null");
        character_GD.SelectSingleNode("FanClubName2").InnerText = PlayerPrefs.GetString("FanClubName_" + 2, "null");

        character_GD.SelectSingleNode("Group_Gender_0").InnerText =PlayerPrefs.GetString("Group_Gender_0", "null");
        character_GD.SelectSingleNode("Group_Gender_1").InnerText = PlayerPrefs.GetString("Group_Gender_1", "null");
        character_GD.SelectSingleNode("Group_Gender_2").InnerText = PlayerPrefs.GetString("Group_Gender_2", "null");

        character_GD.SelectSingleNode("CompanyHistory_st").InnerText = PlayerPrefs.GetString("CompanyHistory_st", ".");



        SaveText.text = "아-3";

        character_GD.SelectSingleNode("Office_N").InnerText = PlayerPrefs.GetInt("Office_N").ToString();
        character_GD.SelectSingleNode("Off_N").InnerText = PlayerPrefs.GetInt("Off_N").ToString();
        character_GD.SelectSingleNode("Reco_N").InnerText = PlayerPrefs.GetInt("Reco_N").ToString();
        character_GD.SelectSingleNode("Prac_N").InnerText = PlayerPrefs.GetInt("Prac_N").ToString();
        character_GD.SelectSingleNode("Vera_N").InnerText = PlayerPrefs.GetInt("Vera_N").ToString();
        character_GD.SelectSingleNode("Act_N").InnerText = PlayerPrefs.GetInt("Act_N").ToString();
        character_GD.SelectSingleNode("Write_N").InnerText = PlayerPrefs.GetInt("Write_N").ToString();
        character_GD.SelectSingleNode("Comp_N").InnerText = PlayerPrefs.GetInt("Comp_N").ToString();
        character_GD.SelectSingleNode("Ven_N").InnerText = PlayerPrefs.GetInt("Ven_N").ToString();

        //그룹이 여러개일때.
        for (int i = 0; i < 3; i++)
        {
            // The group loop always covers three slots and the member loop ten. The file must
            // therefore hold MemberN_0_0 through MemberN_2_9, 30 elements, plus every per-group
            // element for slots 0, 1 and 2, even when fewer groups exist.
            SaveText.text = "아-4";

            //그룹 멤버 번호
            for (int j = 0; j < 10; j++)
            {
                // Unset member slots are saved as the text null; set ones hold the same
                // character-number string that Save_trainee_Xml parses.
                string numbers = PlayerPrefs.GetString("Idol_Member_Numbers_" + i + "_" + j, "null");
                character_GD.SelectSingleNode("MemberN_" + i + "_" + j).InnerText = numbers;

                SaveText.text = "아-5";
            }


            //데뷔할때 순위가 어땠는지를 찾기 위함.
            character_GD.SelectSingleNode("Memeber_N_limit_" + i).InnerText = PlayerPrefs.GetInt("Memeber_N_limit_" + i).ToString();
            // NumofIdols_i saved here is the bound that Save_trainee_Xml and CreateAndSave_Change
            // use for group i's member loop.
            character_GD.SelectSingleNode("NumofIdols_" + i).InnerText = PlayerPrefs.GetInt("NumofIdols_" + i).ToString();
            character_GD.SelectSingleNode("GroupTitleNumber" + i).InnerText = PlayerPrefs.GetString("GroupTitleNumber" + i);
            character_GD.SelectSingleNode("NumofTitle" + i).InnerText = PlayerPrefs.GetInt("NumofTitle" + i).ToString();
            character_GD.SelectSingleNode("ResultStick_ID_" + i).InnerText = PlayerPrefs.GetString("ResultStick_ID_" + i, "null");

            // Debut year falls back to 0 and month to 1 when unset, matching Operate_year and
            // Operate_month above.
            character_GD.SelectSingleNode("year_"+i).InnerText = PlayerPrefs.GetInt("year_"+i,0).ToString();
            character_GD.SelectSingleNode("month_" + i).InnerText = PlayerPrefs.GetInt("month_" + i,1).ToString();

            //계약
            character_GD.SelectSingleNode("ContractYear" + i).InnerText = PlayerPrefs.GetInt("ContractYear" + i, 0).ToString();
            // ContractCheck falls back to 1 and ContractYear to 0.
            character_GD.SelectSingleNode("ContractCheck" + i).InnerText = PlayerPrefs.GetInt("ContractCheck" + i,1).ToString();


            //페스티벌
            character_GD.SelectSingleNode("Eventfestival" + i).InnerText = PlayerPrefs.GetInt("Eventfestival" + i).ToString();
            character_GD.SelectSingleNode("Eventfestival_b" + i).InnerText = PlayerPrefs.GetInt("Eventfestival_b" + i).ToString();

            //베라 레이스
            character_GD.SelectSingleNode("EventVera" + i).InnerText = PlayerPrefs.GetInt("EventVera" + i).ToString();
            character_GD.SelectSingleNode("EventVera_b" + i).InnerText = PlayerPrefs.GetInt("EventVera_b" + i).ToString();

            //호엠이벤트
            character_GD.SelectSingleNode("EventHomeMaster" + i).InnerText = PlayerPrefs.GetInt("EventHomeMaster" + i).ToString();
            // EventHomMaster_b pairs with EventHomeMaster above; its element and key both use the
            // shorter spelling.
            character_GD.SelectSingleNode("EventHomMaster_b" + i).InnerText = PlayerPrefs.GetInt("EventHomMaster_b" + i).ToString();
            character_GD.SelectSingleNode("FirstRank1" + i).InnerText = PlayerPrefs.GetInt("FirstRank1" + i).ToString();

            //그룹 수입
            character_GD.SelectSingleNode("all_RS_" + i).InnerText = PlayerPrefs.GetString("all_RS_" + i, "0");
            // Revenue keys mix types: all_RS_ and Group_TotalProfit_ are strings copied as they
            // are, while the new_all_ values are floats formatted with the current culture.
            character_GD.SelectSingleNode("new_all_RS_" + i).InnerText = PlayerPrefs.GetFloat("new_all_RS_" + i, 0).ToString();
            character_GD.SelectSingleNode("new_all_MS_" + i).InnerText = PlayerPrefs.GetFloat("new_all_MS_" + i, 0).ToString();
            character_GD.SelectSingleNode("new_all_YV_" + i).InnerText = PlayerPrefs.GetFloat("new_all_YV_" + i, 0).ToString();
            character_GD.SelectSingleNode("Group_TotalProfit_" + i).InnerText = PlayerPrefs.GetString("Group_TotalProfit_" + i, "0");

            //그룹 앨범,콘서트
            character_GD.SelectSingleNode("album_N" + i).InnerText = PlayerPrefs.GetInt("album_N" + i, 0).ToString();
            character_GD.SelectSingleNode("ConcertTimes_" + i).InnerText = PlayerPrefs.GetInt("ConcertTimes_" + i, 0).ToString();
        }
        SaveText.text = "아-6";


        //모든 그룹을 통한 관련
        character_GD.SelectSingleNode("TotalProfit").InnerText=PlayerPrefs.GetString("TotalProfit","0");
        // Group-wide totals follow the loop; TotalProfit is a string with 0 as the fallback.
        character_GD.SelectSingleNode("Group_N_limit").InnerText = PlayerPrefs.GetInt("Group_N_limit").ToString();
        character_GD.SelectSingleNode("SecondGroup").InnerText = PlayerPrefs.GetInt("SecondGroup").ToString();

        //특별한 아이돌 2명 번호
        character_GD.SelectSingleNode("SpecialIdol_Numbers").InnerText = PlayerPrefs.GetString("SpecialIdol_Numbers", "null");
        character_GD.SelectSingleNode("SpecialIdol_Int").InnerText = PlayerPrefs.GetInt("SpecialIdol_Int").ToString();
        character_GD.SelectSingleNode("HowManyTimesSpIdol").InnerText = PlayerPrefs.GetInt("HowManyTimesSpIdol").ToString();

        //부업
        character_GD.SelectSingleNode("PlusAbility_i").InnerText = PlayerPrefs.GetInt("PlusAbility_i").ToString();

        //키젤리
        SaveText.text = "아-7";
        character_GD.SelectSingleNode("HowManyGold").InnerText = PlayerPrefs.GetInt("HowManyGold").ToString();

        //아크육대
        character_GD.SelectSingleNode("AkYukDaeApear_0").InnerText = PlayerPrefs.GetInt("AkYukDaeApear_0").ToString();
        character_GD.SelectSingleNode("AkYukDaeApear_1").InnerText = PlayerPrefs.GetInt("AkYukDaeApear_1").ToString();
        character_GD.SelectSingleNode("AkYukDaeApear_2").InnerText = PlayerPrefs.GetInt("AkYukDaeApear_2").ToString();

        //소장품들
        character_GD.SelectSingleNode("NumofTrophy").InnerText = PlayerPrefs.GetInt("NumofTrophy").ToString();

        //토픽
        character_GD.SelectSingleNode("concept_count").InnerText = PlayerPrefs.GetInt("concept_count").ToString();
        // Topic_0 to Topic_39, a fixed 40 elements, independent of the concept_count value saved
        // just above.
        for(int i = 0; i < 40; i++) {
            SaveText.text = "아-8";
            character_GD.SelectSingleNode("Topic_"+i).InnerText = PlayerPrefs.GetInt("Topic_"+i).ToString();
        }

        //프로듀스101
        character_GD.SelectSingleNode("NumofProduce").InnerText = PlayerPrefs.GetInt("NumofProduce").ToString();
        character_GD.SelectSingleNode("topic_select_N").InnerText = PlayerPrefs.GetInt("topic_select_N").ToString();

        //8월 8일 출석체크
        character_GD.SelectSingleNode("AttendanceCheck_N").InnerText = PlayerPrefs.GetInt("AttendanceCheck_N").ToString();

        //효과의 첫번째 X축 저장
        character_GD.SelectSingleNode("effectPosicionX").InnerText = PlayerPrefs.GetFloat("effectPosicionX").ToString();

        character_GD.SelectSingleNode("AloneLv").InnerText = PlayerPrefs.GetInt("AloneLv").ToString();
        character_GD.SelectSingleNode("SavedTime").InnerText = PlayerPrefs.GetString("SavedTime", "null");


        SaveText.text = "아-9";
        character_GD.SelectSingleNode("Quest_Tq").InnerText = PlayerPrefs.GetInt("Quest_Tq").ToString();
        character_GD.SelectSingleNode("Quest_Rq").InnerText = PlayerPrefs.GetInt("Quest_Rq").ToString();

        // Tq_main_reward_Times falls back to 1.
        character_GD.SelectSingleNode("Tq_main_reward_Times").InnerText = PlayerPrefs.GetInt("Tq_main_reward_Times", 1).ToString();

        //일일퀘스트
        character_GD.SelectSingleNode("TQ_0_main_pt").InnerText = PlayerPrefs.GetFloat("TQ_0_main_pt").ToString();
        // Daily quest progress and caps: the _pt values fall back to 0, and most _max caps fall
        // back to 10.
        character_GD.SelectSingleNode("TQ_0_main_max").InnerText = PlayerPrefs.GetFloat("TQ_0_main_max",10f).ToString();

        character_GD.SelectSingleNode("TQ_0_traineePick_pt").InnerText = PlayerPrefs.GetFloat("TQ_0_traineePick_pt").ToString();

        character_GD.SelectSingleNode("TQ_1_schedule_pt").InnerText = PlayerPrefs.GetFloat("TQ_1_schedule_pt").ToString();
        character_GD.SelectSingleNode("TQ_2_concert_pt").InnerText = PlayerPrefs.GetFloat("TQ_2_concert_pt").ToString();
        character_GD.SelectSingleNode("TQ_3_Album_pt").InnerText = PlayerPrefs.GetFloat("TQ_3_Album_pt").ToString();
        character_GD.SelectSingleNode("TQ_4_Training_pt").InnerText = PlayerPrefs.GetFloat("TQ_4_Training_pt").ToString();
        character_GD.SelectSingleNode("TQ_5_Fancy_pt").InnerText = PlayerPrefs.GetFloat("TQ_5_Fancy_pt").ToString();
        character_GD.SelectSingleNode("TQ_6_companyLv_pt").InnerText = PlayerPrefs.GetFloat("TQ_6_companyLv_pt").ToString();
        character_GD.SelectSingleNode("TQ_7_companyIncome_pt").InnerText = PlayerPrefs.GetFloat("TQ_7_companyIncome_pt").ToString();
        character_GD.SelectSingleNode("TQ_8_GameAcess_pt").InnerText = PlayerPrefs.GetFloat("TQ_8_GameAcess_pt").ToString();
        character_GD.SelectSingleNode("TQ_9_adWatch_pt").InnerText = PlayerPrefs.GetFloat("TQ_9_adWatch_pt").ToString();




        character_GD.SelectSingleNode("TQ_0_traineePick_max").InnerText = PlayerPrefs.GetFloat("TQ_0_traineePick_max", 10f).ToString();
        character_GD.SelectSingleNode("TQ_1_schedule_max").InnerText = PlayerPrefs.GetFloat("TQ_1_schedule_max",10f).ToString();
        character_GD.SelectSingleNode("TQ_2_concert_max").InnerText = PlayerPrefs.GetFloat("TQ_2_concert_max",10f).ToString();
        character_GD.SelectSingleNode("TQ_3_Album_max").InnerText = PlayerPrefs.GetFloat("TQ_3_Album_max",10f).ToString();
        character_GD.SelectSingleNode("TQ_4_Training_max").InnerText = PlayerPrefs.GetFloat("TQ_4_Training_max", 10f).ToString();
        character_GD.SelectSingleNode("TQ_5_Fancy_max").InnerText = PlayerPrefs.GetFloat("TQ_5_Fancy_max",10f).ToString();
        character_GD.SelectSingleNode("TQ_6_companyLv_max").InnerText = PlayerPrefs.GetFloat("TQ_6_companyLv_max", 10f).ToString();
        // The income cap falls back to 1000000 and GameAcess below to 5; GetFloat returns these
        // only when the key was never set.
        character_GD.SelectSingleNode("TQ_7_companyIncome_max").InnerText = PlayerPrefs.GetFloat("TQ_7_companyIncome_max",1000000f).ToString();
        character_GD.SelectSingleNode("TQ_8_GameAcess_max").InnerText = PlayerPrefs.GetFloat("TQ_8_GameAcess_max", 5f).ToString();
        character_GD.SelectSingleNode("TQ_9_adWatch_max").InnerText = PlayerPrefs.GetFloat("TQ_9_adWatch_max", 10f).ToString();

        //각각의 메인 퀘스트
        //아이돌 재능 연습
        character_GD.SelectSingleNode("Complete_0_i").InnerText = PlayerPrefs.GetInt("Complete_0_i").ToString();
        // Each main quest block pairs a Complete_n_i counter with the Quest_Idol_N_ flags listed
        // under it. The numbers in those names are not contiguous, so every listed element must
        // exist under that exact name.
        character_GD.SelectSingleNode("Quest_Idol_N_6").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_6").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_9").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_9").ToString();

        //연습생 재능 연습
        character_GD.SelectSingleNode("Complete_1_i").InnerText = PlayerPrefs.GetInt("Complete_1_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_5").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_5").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_15").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_15").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_16").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_16").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_17").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_17").ToString();

        //스케줄 관리
        character_GD.SelectSingleNode("Complete_2_i").InnerText = PlayerPrefs.GetInt("Complete_2_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_7").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_7").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_11").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_11").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_22").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_22").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_23").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_23").ToString();

        //콘서트 매출 관리
        character_GD.SelectSingleNode("Complete_3_i").InnerText = PlayerPrefs.GetInt("Complete_3_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_8").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_8").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_12").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_12").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_14").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_14").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_24").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_24").ToString();

        //앨범 매출 관리
        character_GD.SelectSingleNode("Complete_4_i").InnerText = PlayerPrefs.GetInt("Complete_4_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_3").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_3").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_19").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_19").ToString();

        //트레이닝 매출 관리
        character_GD.SelectSingleNode("Complete_5_i").InnerText = PlayerPrefs.GetInt("Complete_5_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_10").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_10").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_13").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_13").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_20").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_20").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_48").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_48").ToString();

        //팬사인회 매출 관리
        character_GD.SelectSingleNode("Complete_6_i").InnerText = PlayerPrefs.GetInt("Complete_6_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_28").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_28").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_66").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_66").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_81").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_81").ToString();

        //광고 시청 관리
        character_GD.SelectSingleNode("Complete_7_i").InnerText = PlayerPrefs.GetInt("Complete_7_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_39").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_39").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_40").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_40").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_50").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_50").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_51").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_51").ToString();

        //그룹의 데뷔 관리
        character_GD.SelectSingleNode("Complete_8_i").InnerText = PlayerPrefs.GetInt("Complete_8_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_32").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_32").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_33").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_33").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_34").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_34").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_64").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_64").ToString();

        //팬 관리
        character_GD.SelectSingleNode("Complete_9_i").InnerText = PlayerPrefs.GetInt("Complete_9_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_30").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_30").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_31").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_31").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_60").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_60").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_90").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_90").ToString();

        //매상 총합 관리
        character_GD.SelectSingleNode("Complete_10_i").InnerText = PlayerPrefs.GetInt("Complete_10_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_52").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_52").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_53").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_53").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_70").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_70").ToString();

        //컴퍼니 레벨 관리
        character_GD.SelectSingleNode("Complete_11_i").InnerText = PlayerPrefs.GetInt("Complete_11_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_41").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_41").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_91").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_91").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_100").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_100").ToString();

        //선호도 관리
        character_GD.SelectSingleNode("Complete_12_i").InnerText = PlayerPrefs.GetInt("Complete_12_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_76").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_76").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_77").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_77").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_95").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_95").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_102").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_102").ToString();

        //코디 꾸미기
        character_GD.SelectSingleNode("Complete_13_i").InnerText = PlayerPrefs.GetInt("Complete_13_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_62").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_62").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_63").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_63").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_92").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_92").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_93").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_93").ToString();

        //B등급 아이돌 영입
        character_GD.SelectSingleNode("Complete_14_i").InnerText = PlayerPrefs.GetInt("Complete_14_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_0").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_0").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_1").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_1").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_18").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_18").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_143").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_143").ToString();

        //A등급 아이돌 영입
        character_GD.SelectSingleNode("Complete_15_i").InnerText = PlayerPrefs.GetInt("Complete_15_i").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_130").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_130").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_131").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_131").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_135").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_135").ToString();
        character_GD.SelectSingleNode("Quest_Idol_N_136").InnerText = PlayerPrefs.GetInt("Quest_Idol_N_136").ToString();


        //로비, 오피스 관련 효과
        SaveText.text = "아-10";
        // Buff and effect values from here are ints, except ven_speed and the timing floats that
        // follow.
        character_GD.SelectSingleNode("emotion_int").InnerText = PlayerPrefs.GetInt("emotion_int").ToString();
        character_GD.SelectSingleNode("BUFF_AD").InnerText = PlayerPrefs.GetInt("BUFF_AD").ToString();
        character_GD.SelectSingleNode("BUFF_PROFIT").InnerText = PlayerPrefs.GetInt("BUFF_PROFIT").ToString();
        character_GD.SelectSingleNode("BUFF_SPEED").InnerText = PlayerPrefs.GetInt("BUFF_SPEED").ToString();
        character_GD.SelectSingleNode("BUFF_AUTO").InnerText = PlayerPrefs.GetInt("BUFF_AUTO").ToString();
        character_GD.SelectSingleNode("BUFF_EXP").InnerText = PlayerPrefs.GetInt("BUFF_EXP").ToString();
        character_GD.SelectSingleNode("BUFF_HP").InnerText = PlayerPrefs.GetInt("BUFF_HP").ToString();
        character_GD.SelectSingleNode("ven_speed").InnerText = PlayerPrefs.GetFloat("ven_speed").ToString();

        //카페 운영 자동
        SaveText.text = "아-11";
        character_GD.SelectSingleNode("PlusOfficeS_hp").InnerText = PlayerPrefs.GetFloat("PlusOfficeS_hp").ToString();

        // Training times fall back to 5 when unset.
        character_GD.SelectSingleNode("PracTrain_time").InnerText = PlayerPrefs.GetFloat("PracTrain_time", 5f).ToString();
        character_GD.SelectSingleNode("RecoTrain_time").InnerText = PlayerPrefs.GetFloat("RecoTrain_time", 5f).ToString();
        character_GD.SelectSingleNode("VeraTrain_time").InnerText = PlayerPrefs.GetFloat("VeraTrain_time", 5f).ToString();
        character_GD.SelectSingleNode("ActTrain_time").InnerText = PlayerPrefs.GetFloat("ActTrain_time", 5f).ToString();
        character_GD.SelectSingleNode("WriteTrain_time").InnerText = PlayerPrefs.GetFloat("WriteTrain_time", 5f).ToString();
        character_GD.SelectSingleNode("CompTrain_time").InnerText = PlayerPrefs.GetFloat("CompTrain_time", 5f).ToString();

        //스킬들 업그레이드
        character_GD.SelectSingleNode("Lock_vera").InnerText = PlayerPrefs.GetInt("Lock_vera").ToString();
        character_GD.SelectSingleNode("Lock_act").InnerText = PlayerPrefs.GetInt("Lock_act").ToString();
        character_GD.SelectSingleNode("Lock_write").InnerText = PlayerPrefs.GetInt("Lock_write").ToString();
        character_GD.SelectSingleNode("Lock_comp").InnerText = PlayerPrefs.GetInt("Lock_comp").ToString();

        character_GD.SelectSingleNode("officeS_lv").InnerText = PlayerPrefs.GetInt("officeS_lv").ToString();
        character_GD.SelectSingleNode("vocalS_lv").InnerText = PlayerPrefs.GetInt("vocalS_lv").ToString();
        character_GD.SelectSingleNode("danceS_lv").InnerText = PlayerPrefs.GetInt("danceS_lv").ToString();
        character_GD.SelectSingleNode("enterS_lv").InnerText = PlayerPrefs.GetInt("enterS_lv").ToString();
        character_GD.SelectSingleNode("actingS_lv").InnerText = PlayerPrefs.GetInt("actingS_lv").ToString();
        character_GD.SelectSingleNode("lyrS_lv").InnerText = PlayerPrefs.GetInt("lyrS_lv").ToString();
        character_GD.SelectSingleNode("comS_lv").InnerText = PlayerPrefs.GetInt("comS_lv").ToString();

        character_GD.SelectSingleNode("audition_1").InnerText = PlayerPrefs.GetInt("audition_1").ToString();
        character_GD.SelectSingleNode("audition_2").InnerText = PlayerPrefs.GetInt("audition_2").ToString();

        //이벤트
        character_GD.SelectSingleNode("eventFromIdol_45").InnerText = PlayerPrefs.GetInt("eventFromIdol_45").ToString();
        character_GD.SelectSingleNode("eventFromIdol_46").InnerText = PlayerPrefs.GetInt("eventFromIdol_46").ToString();
        character_GD.SelectSingleNode("eventFromIdol_47").InnerText = PlayerPrefs.GetInt("eventFromIdol_47").ToString();
        character_GD.SelectSingleNode("eventFromIdol_48").InnerText = PlayerPrefs.GetInt("eventFromIdol_48").ToString();
        character_GD.SelectSingleNode("eventFromIdol_49").InnerText = PlayerPrefs.GetInt("eventFromIdol_49").ToString();
        character_GD.SelectSingleNode("eventFromIdol_50").InnerText = PlayerPrefs.GetInt("eventFromIdol_50").ToString();
        character_GD.SelectSingleNode("eventFromIdol_51").InnerText = PlayerPrefs.GetInt("eventFromIdol_51").ToString();
        character_GD.SelectSingleNode("eventFromIdol_52").InnerText = PlayerPrefs.GetInt("eventFromIdol_52").ToString();
        character_GD.SelectSingleNode("event_26").InnerText = PlayerPrefs.GetInt("event_26").ToString();

        //타임퍼스트
        character_GD.SelectSingleNode("time_first_check").InnerText = PlayerPrefs.GetInt("time_first_check").ToString();
        character_GD.SelectSingleNode("event_time").InnerText = PlayerPrefs.GetInt("event_time").ToString();

        //cat.heart
        character_GD.SelectSingleNode("fill_int").InnerText = PlayerPrefs.GetInt("fill_int").ToString();

        //개인 스타일
        SaveText.text = "아-12";
        character_GD.SelectSingleNode("NumOfSHair").InnerText = PlayerPrefs.GetInt("NumOfSHair").ToString();
        character_GD.SelectSingleNode("NumOfSClo").InnerText = PlayerPrefs.GetInt("NumOfSClo").ToString();

        character_GD.SelectSingleNode("NumOfHair").InnerText = PlayerPrefs.GetInt("NumOfHair").ToString();
        character_GD.SelectSingleNode("NumOfClo").InnerText = PlayerPrefs.GetInt("NumOfClo").ToString();

        character_GD.SelectSingleNode("SavedNumof_Hair").InnerText = PlayerPrefs.GetInt("SavedNumof_Hair").ToString();
        character_GD.SelectSingleNode("SavedNumof_Clo").InnerText = PlayerPrefs.GetInt("SavedNumof_Clo").ToString();
        character_GD.SelectSingleNode("SavedNumof_SpHair").InnerText = PlayerPrefs.GetInt("SavedNumof_SpHair").ToString();
        character_GD.SelectSingleNode("SavedNumof_SpClo").InnerText = PlayerPrefs.GetInt("SavedNumof_SpClo").ToString();

        //인벤토리 관련
        character_GD.SelectSingleNode("NewClo_Cool_m").InnerText = PlayerPrefs.GetInt("NewClo_Cool_m").ToString();
        character_GD.SelectSingleNode("NewClo_Cute_m").InnerText = PlayerPrefs.GetInt("NewClo_Cute_m").ToString();
        character_GD.SelectSingleNode("NewClo_Pretty_m").InnerText = PlayerPrefs.GetInt("NewClo_Pretty_m").ToString();
        character_GD.SelectSingleNode("NewClo_Sexy_m").InnerText = PlayerPrefs.GetInt("NewClo_Sexy_m").ToString();

        character_GD.SelectSingleNode("NewHair_Cool_m").InnerText = PlayerPrefs.GetInt("NewHair_Cool_m").ToString();
        character_GD.SelectSingleNode("NewHair_Cute_m").InnerText = PlayerPrefs.GetInt("NewHair_Cute_m").ToString();
        character_GD.SelectSingleNode("NewHair_Pretty_m").InnerText = PlayerPrefs.GetInt("NewHair_Pretty_m").ToString();
        character_GD.SelectSingleNode("NewHair_Sexy_m").InnerText = PlayerPrefs.GetInt("NewHair_Sexy_m").ToString();

        character_GD.SelectSingleNode("NewClo_Cool_f").InnerText = PlayerPrefs.GetInt("NewClo_Cool_f").ToString();
        character_GD.SelectSingleNode("NewClo_Cute_f").InnerText = PlayerPrefs.GetInt("NewClo_Cute_f").ToString();
        character_GD.SelectSingleNode("NewClo_Pretty_f").InnerText = PlayerPrefs.GetInt("NewClo_Pretty_f").ToString();
        character_GD.SelectSingleNode("NewClo_Sexy_f").InnerText = PlayerPrefs.GetInt("NewClo_Sexy_f").ToString();

        character_GD.SelectSingleNode("NewHair_Cool_f").InnerText = PlayerPrefs.GetInt("NewHair_Cool_f").ToString();
        character_GD.SelectSingleNode("NewHair_Cute_f").InnerText = PlayerPrefs.GetInt("NewHair_Cute_f").ToString();
        character_GD.SelectSingleNode("NewHair_Pretty_f").InnerText = PlayerPrefs.GetInt("NewHair_Pretty_f").ToString();
        character_GD.SelectSingleNode("NewHair_Sexy_f").InnerText = PlayerPrefs.GetInt("NewHair_Sexy_f").ToString();

        character_GD.SelectSingleNode("InvenNotice_m").InnerText = PlayerPrefs.GetInt("InvenNotice_m").ToString();
        character_GD.SelectSingleNode("InvenNotice_f").InnerText = PlayerPrefs.GetInt("InvenNotice_f").ToString();
        character_GD.SelectSingleNode("S_InvenNotice").InnerText = PlayerPrefs.GetInt("S_InvenNotice").ToString();


        //별자리 관련
        SaveText.text = "아-13";
        // Levels fall back to 1, and the point values below, read as floats, also fall back to 1.
        character_GD.SelectSingleNode("Reco_T_Lv").InnerText = PlayerPrefs.GetInt("Reco_T_Lv", 1).ToString();
        character_GD.SelectSingleNode("Prac_T_Lv").InnerText = PlayerPrefs.GetInt("Prac_T_Lv", 1).ToString();
        character_GD.SelectSingleNode("Vera_T_Lv").InnerText = PlayerPrefs.GetInt("Vera_T_Lv", 1).ToString();
        character_GD.SelectSingleNode("Act_T_Lv").InnerText = PlayerPrefs.GetInt("Act_T_Lv", 1).ToString();
        character_GD.SelectSingleNode("Write_T_Lv").InnerText = PlayerPrefs.GetInt("Write_T_Lv", 1).ToString();
        character_GD.SelectSingleNode("Comp_T_Lv").InnerText = PlayerPrefs.GetInt("Comp_T_Lv", 1).ToString();

        character_GD.SelectSingleNode("Reco_T_pt").InnerText = PlayerPrefs.GetFloat("Reco_T_pt", 1).ToString();
        character_GD.SelectSingleNode("Prac_T_pt").InnerText = PlayerPrefs.GetFloat("Prac_T_pt", 1).ToString();
        character_GD.SelectSingleNode("Vera_T_pt").InnerText = PlayerPrefs.GetFloat("Vera_T_pt", 1).ToString();
        character_GD.SelectSingleNode("Act_T_pt").InnerText = PlayerPrefs.GetFloat("Act_T_pt", 1).ToString();
        character_GD.SelectSingleNode("Write_T_pt").InnerText = PlayerPrefs.GetFloat("Write_T_pt", 1).ToString();
        character_GD.SelectSingleNode("Comp_T_pt").InnerText = PlayerPrefs.GetFloat("Comp_T_pt", 1).ToString();


        //음료 만들기
        character_GD.SelectSingleNode("beverage_lv").InnerText = PlayerPrefs.GetInt("beverage_lv").ToString();
        character_GD.SelectSingleNode("venT_lv").InnerText = PlayerPrefs.GetInt("venT_lv").ToString();

        character_GD.SelectSingleNode("vocalT_lv").InnerText = PlayerPrefs.GetInt("vocalT_lv").ToString();
        character_GD.SelectSingleNode("danceT_lv").InnerText = PlayerPrefs.GetInt("danceT_lv").ToString();
        character_GD.SelectSingleNode("enterT_lv").InnerText = PlayerPrefs.GetInt("enterT_lv").ToString();
        character_GD.SelectSingleNode("actingT_lv").InnerText = PlayerPrefs.GetInt("actingT_lv").ToString();
        character_GD.SelectSingleNode("lyrT_lv").InnerText = PlayerPrefs.GetInt("lyrT_lv").ToString();
        character_GD.SelectSingleNode("comT_lv").InnerText = PlayerPrefs.GetInt("comT_lv").ToString();


        //결제
        character_GD.SelectSingleNode("FirstOnce").InnerText = PlayerPrefs.GetInt("FirstOnce",0).ToString();
        character_GD.SelectSingleNode("F100event").InnerText = PlayerPrefs.GetInt("F100event",0).ToString();
        character_GD.SelectSingleNode("SHAP1000GEM").InnerText = PlayerPrefs.GetInt("SHAP1000GEM",0).ToString();

        character_GD.SelectSingleNode("buff_body").InnerText = PlayerPrefs.GetInt("buff_body",0).ToString();
        character_GD.SelectSingleNode("buff_speed").InnerText = PlayerPrefs.GetInt("buff_speed",0).ToString();
        character_GD.SelectSingleNode("buff_auto").InnerText = PlayerPrefs.GetInt("buff_auto",0).ToString();
        character_GD.SelectSingleNode("buff_exp").InnerText = PlayerPrefs.GetInt("buff_exp",0).ToString();
        character_GD.SelectSingleNode("buff_income").InnerText = PlayerPrefs.GetInt("buff_income",0).ToString();
        character_GD.SelectSingleNode("buff_ads").InnerText = PlayerPrefs.GetInt("buff_ads",0).ToString();
        character_GD.SelectSingleNode("buff_pack_1").InnerText = PlayerPrefs.GetInt("buff_pack_1",0).ToString();

        
        character_GD.SelectSingleNode("LIV51").InnerText = PlayerPrefs.GetInt("LIV51",0).ToString();
        character_GD.SelectSingleNode("LIV251").InnerText = PlayerPrefs.GetInt("LIV251",0).ToString();
        character_GD.SelectSingleNode("LIV1251").InnerText = PlayerPrefs.GetInt("LIV1251",0).ToString();

        character_GD.SelectSingleNode("ALONE51").InnerText = PlayerPrefs.GetInt("ALONE51",0).ToString();
        character_GD.SelectSingleNode("ALONE251").InnerText = PlayerPrefs.GetInt("ALONE251",0).ToString();
        character_GD.SelectSingleNode("ALONE1251").InnerText = PlayerPrefs.GetInt("ALONE1251",0).ToString();
        character_GD.SelectSingleNode("ALONE7251").InnerText = PlayerPrefs.GetInt("ALONE7251",0).ToString();
        character_GD.SelectSingleNode("ALONE9251").InnerText = PlayerPrefs.GetInt("ALONE9251",0).ToString();
        character_GD.SelectSingleNode("ALONE19251").InnerText = PlayerPrefs.GetInt("ALONE19251",0).ToString();
        character_GD.SelectSingleNode("ALONE75251").InnerText = PlayerPrefs.GetInt("ALONE75251",0).ToString();
        character_GD.SelectSingleNode("ALONE95251").InnerText = PlayerPrefs.GetInt("ALONE95251",0).ToString();
        
        character_GD.SelectSingleNode("bethebest").InnerText = PlayerPrefs.GetInt("bethebest",0).ToString();
        character_GD.SelectSingleNode("NewItemPackage").InnerText = PlayerPrefs.GetInt("NewItemPackage",0).ToString();
        
        
        character_GD.SelectSingleNode("PMLOUNSEY").InnerText = PlayerPrefs.GetInt("PMLOUNSEY",0).ToString();
        character_GD.SelectSingleNode("GSSETSIX").InnerText = PlayerPrefs.GetInt("GSSETSIX",0).ToString();
        
        character_GD.SelectSingleNode("HOJUN_7").InnerText = PlayerPrefs.GetInt("HOJUN_7",0).ToString();
        character_GD.SelectSingleNode("GSSETRA").InnerText = PlayerPrefs.GetInt("GSSETRA",0).ToString();
        character_GD.SelectSingleNode("GSSETRBA").InnerText = PlayerPrefs.GetInt("GSSETRBA",0).ToString();
        character_GD.SelectSingleNode("GSSETRSsS").InnerText = PlayerPrefs.GetInt("GSSETRSsS",0).ToString();
        character_GD.SelectSingleNode("aa").InnerText = PlayerPrefs.GetInt("aa",0).ToString();
        character_GD.SelectSingleNode("GSSETRSsS3").InnerText = PlayerPrefs.GetInt("GSSETRSsS3",0).ToString();
        character_GD.SelectSingleNode("CONGRATSDD").InnerText = PlayerPrefs.GetInt("CONGRATSDD",0).ToString();
        character_GD.SelectSingleNode("GSSETRSsSPP").InnerText = PlayerPrefs.GetInt("GSSETRSsSPP",0).ToString();
        character_GD.SelectSingleNode("THANKTARA").InnerText = PlayerPrefs.GetInt("THANKTARA",0).ToString();


        character_GD.SelectSingleNode("asDestroy").InnerText = PlayerPrefs.GetInt("asDestroy",0).ToString();
        character_GD.SelectSingleNode("csDestroy").InnerText = PlayerPrefs.GetInt("csDestroy",0).ToString();
        character_GD.SelectSingleNode("sDestroy").InnerText = PlayerPrefs.GetInt("sDestroy",0).ToString();
        character_GD.SelectSingleNode("checkintreset").InnerText = PlayerPrefs.GetInt("checkintreset",0).ToString();

        character_GD.SelectSingleNode("asDestroyAG").InnerText = PlayerPrefs.GetInt("asDestroyAG",0).ToString();
        character_GD.SelectSingleNode("csDestroyAG").InnerText = PlayerPrefs.GetInt("csDestroyAG",0).ToString();
        character_GD.SelectSingleNode("sDestroyAG").InnerText = PlayerPrefs.GetInt("sDestroyAG",0).ToString();
        character_GD.SelectSingleNode("checkintresetAG").InnerText = PlayerPrefs.GetInt("checkintresetAG",0).ToString();



        // 25 slots × 16 names give 400 elements: W_ and M_ hair and clothes, each with COOL, CUTE,
        // PRETTY and SEXY. For example, i = 3 writes W_HAIR_COOL3 through M_CLO_SEXY3, each
        // falling back to 0.
        for(int i = 0; i < 25; i++)
        {
            character_GD.SelectSingleNode("W_HAIR_COOL" + i).InnerText = PlayerPrefs.GetInt("W_HAIR_COOL" + i, 0).ToString();
            character_GD.SelectSingleNode("W_HAIR_CUTE" + i).InnerText =PlayerPrefs.GetInt("W_HAIR_CUTE" + i, 0).ToString();
            character_GD.SelectSingleNode("W_HAIR_PRETTY" + i).InnerText =PlayerPrefs.GetInt("W_HAIR_PRETTY" + i, 0).ToString();
            character_GD.SelectSingleNode("W_HAIR_SEXY" + i).InnerText =PlayerPrefs.GetInt("W_HAIR_SEXY" + i, 0).ToString();

            character_GD.SelectSingleNode("M_HAIR_COOL" +i).InnerText= PlayerPrefs.GetInt("M_HAIR_COOL"+i, 0).ToString();
            character_GD.SelectSingleNode("M_HAIR_CUTE" + i).InnerText = PlayerPrefs.GetInt("M_HAIR_CUTE" + i, 0).ToString();
            character_GD.SelectSingleNode("M_HAIR_PRETTY" + i).InnerText = PlayerPrefs.GetInt("M_HAIR_PRETTY" + i, 0).ToString();
            character_GD.SelectSingleNode("M_HAIR_SEXY" + i).InnerText =PlayerPrefs.GetInt("M_HAIR_SEXY" + i, 0).ToString();

            character_GD.SelectSingleNode("W_CLO_COOL" + i).InnerText = PlayerPrefs.GetInt("W_CLO_COOL" + i, 0).ToString();
            character_GD.SelectSingleNode("W_CLO_CUTE" + i).InnerText = PlayerPrefs.GetInt("W_CLO_CUTE" + i, 0).ToString();
            character_GD.SelectSingleNode("W_CLO_PRETTY" + i).InnerText = PlayerPrefs.GetInt("W_CLO_PRETTY" + i, 0).ToString();
            character_GD.SelectSingleNode("W_CLO_SEXY" + i).InnerText = PlayerPrefs.GetInt("W_CLO_SEXY" + i, 0).ToString();

            character_GD.SelectSingleNode("M_CLO_COOL" + i).InnerText = PlayerPrefs.GetInt("M_CLO_COOL" + i, 0).ToString();
            character_GD.SelectSingleNode("M_CLO_CUTE" + i).InnerText = PlayerPrefs.GetInt("M_CLO_CUTE" + i, 0).ToString();
            character_GD.SelectSingleNode("M_CLO_PRETTY" + i).InnerText = PlayerPrefs.GetInt("M_CLO_PRETTY" + i, 0).ToString();
            character_GD.SelectSingleNode("M_CLO_SEXY" + i).InnerText = PlayerPrefs.GetInt("M_CLO_SEXY" + i, 0).ToString();
        
        
        }
        // Continues the mail flags from Mail_11, where the first loop stopped after Mail_10; both
        // ranges share one key pattern.
        for (int i = 11; i < 31; i++)
        {
            character_GD.SelectSingleNode("Mail_" + i).InnerText = PlayerPrefs.GetInt("Mail_" + i, 0).ToString();
        }

        // Last field; once it is written without an exception, the caller can save the whole
        // document.
        character_GD.SelectSingleNode("hairband_i").InnerText = PlayerPrefs.GetInt("hairband_i", 0).ToString();
    }

    /// <summary>
    /// Runs one full save: it reloads the file, fills every section from PlayerPrefs in a fixed
    /// order, then writes the document once. Because the write comes last, an exception in any
    /// stage leaves the previous file on disk untouched. SaveText then shows the failing stage's
    /// marker and the loading bar the last percentage reached.
    /// </summary>
    public void SaveFile()
    {
        // Progress goes 20%, 40%, 60%, then 70%, and this method sets it no higher. The fill and
        // label are set through the notification_controll component on GPGS_controll.Noti, which
        // must exist.
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.2f;

        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "20%";


        SaveText.text = "가";

        // Reload first, because every Save_ step writes into xmlDoc. The file must be in element
        // form, not the collapsed form from EncryData_SavedXML, or the CreatAndDelete lookup in
        // CreateAndSave_Change throws.
        LoadFile(); //xml 로드

        //아이돌들 정보 세이브

        SaveText.text = "나";
        // Each step writes its own section, so the order of the steps mainly decides which marker
        // SaveText shows if one of them fails.
        Save_trainee_Xml();
        SaveText.text = "다";
        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.4f;

        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "40%";


        Save_Hair_Xml();
        SaveText.text = "라";
        Save_Clo_Xml();
        SaveText.text = "마";
        Save_SpHair_Xml();
        SaveText.text = "바";
        Save_SpClo_Xml();
        SaveText.text = "사";


        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.6f;

        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "60%";


        // CreatAndDelete is cleared and rebuilt before GameData is filled; both write a
        // CompanyTotalRS entry, each in its own section.
        CreateAndSave_Change();
        SaveText.text = "아";
        Save_GD_Xml();//아이돌들 정보 세이브 끝

        SaveText.text = "자";
        string filename = "trainee.xml"; //외부 저장


        // The single write of all sections; the local filename hides the field but holds the same
        // value.
        xmlDoc.Save(Application.persistentDataPath + "/" + filename);


        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingBar.fillAmount = 0.7f;

        GPGS_controll.Noti.GetComponent<notification_controll>().LoadingText.text = "70%";
    }

    /// <summary>
    /// Static, so it needs no instance. It parses the Character text asset from the Resources root,
    /// the file CreateXml saves under Assets/Resources, into a document local to this call.
    /// Resources.Load returns null if the asset is absent, and .text then throws.
    /// </summary>
    public static void LoadXml()
    {
        TextAsset textAsset = (TextAsset)Resources.Load("Character"); //이전 정보 로드 
        XmlDocument doc = new XmlDocument();

        doc.LoadXml(textAsset.text);
    }
}
