/*
 * Holds the game's persistent state in one XMLFile and reads or writes it as XML. Awake makes this
 * instance the static SaveMg that other scripts use and loads the file straight away, so their
 * Start and Update code depends on this object having woken first. Save rewrites the whole file
 * after each change.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;

public class LoadSaveManager : MonoBehaviour
{
    public static LoadSaveManager SaveMg;

    public XMLFile activeSave;

    private void Awake()
    {
        SaveMg = this;
        Load();
    }

    public void Save()
    {
        string path = Application.dataPath;
        XmlSerializer serializer = new XmlSerializer(typeof(XMLFile));
        // FileMode.Create truncates any existing file, so each Save writes the full state; with
        // the default saveName the file is BlockShop.save under Application.dataPath.
        FileStream stream = new FileStream(path + "/" + activeSave.saveName + ".save", FileMode.Create);
        serializer.Serialize(stream, activeSave);
        stream.Close();
    }

    public void Load()
    {
        string path = Application.dataPath;
        // With no file yet, activeSave keeps the values set in the Inspector or by the XMLFile
        // field initializers.
        if(File.Exists(path + "/" + activeSave.saveName + ".save"))
         {
                XmlSerializer serializer = new XmlSerializer(typeof(XMLFile));
                FileStream stream = new FileStream(path + "/" + activeSave.saveName + ".save", FileMode.Open);
                activeSave = serializer.Deserialize(stream) as XMLFile;
                stream.Close();
        }
    }
}

[System.Serializable]
public class XMLFile
{
    public string saveName = "BlockShop";
    public float MusicSlider;
    public bool MusicOn;
    public bool SoundsOn;
    
    public int WhoIsShop = 1;
    public int baseRacket;
    public int topRacket;
    public int numberMyColor;
    public int numberEnemyColor;
    /// <summary>
    /// Lock flags for colors 2 to 24: slot i set to 1 unlocks color i + 2.
    /// </summary>
    public int[] blockMyMassive = new int[23];
    public int[] blockEnemyMassive = new int[23];

    public int absoluteBaseRacket;
    public int absoluteTopRacket;

    public int EasyMyWins;
    public int EasyEnemyWins;
    public int MediumMyWins;
    public int MediumEnemyWins;
    public int HardMyWins;
    public int HardEnemyWins;
    public int EasyMyPoints;
    public int EasyEnemyPoints;
    public int MediumMyPoints;
    public int MediumEnemyPoints;
    public int HardMyPoints;
    public int HardEnemyPoints;

    public int Complexity;
    public int Mods;
}
