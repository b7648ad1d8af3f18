/*
 * Holds the player's saved state in one instance that survives scene loads: car fields, current
 * vehicle, cash, level flags, sound, music and quality settings and purchase flags. Awake sets the
 * shared instance, resets the level and sound defaults, reads the save file and writes it straight
 * back. Unlock_Nextlevel marks the next level, tells Game_Manager which level follows, and saves.
 * save_data and load_file copy every field to and from playerData, whose JSON lives in
 * DataFile.dat under persistentDataPath, so a new field needs a line in both methods and in
 * playerData.
 */
using UnityEngine;
using System.IO;
public class data_utility : MonoBehaviour
{
    /// <summary>
    /// Set by the first data_utility to wake; a later copy destroys its own GameObject, so other
    /// scripts read and write through this one.
    /// </summary>
    public static data_utility instance;

    [HideInInspector]
    public int redCar = 1;
    [HideInInspector]
    public int yellowCar;
    [HideInInspector]
    public int greenCar;
    [HideInInspector]
    public int blueCar;
    [HideInInspector]
    public int hammerGrey;
    [HideInInspector]
    public int hammerGreen;
    [HideInInspector]
    public int goldenCar;
    [HideInInspector]
    public int whiteCar;
    [HideInInspector]
    public int RedCarNew;
    [HideInInspector]
    public int OrangeCar;
    [HideInInspector]
    public int BlueCarNew;
    [HideInInspector]
    public int current_vehicle;
    [HideInInspector]
    public int total_cash;

    /// <summary>
    /// Level flags, 1 or 0; level1 starts at 1 and Unlock_Nextlevel sets the next one to 1.
    /// </summary>
    [HideInInspector]
    public int level1 = 1;
    [HideInInspector]
    public int level2 = 0;
    [HideInInspector]
    public int level3 = 0;
    [HideInInspector]
    public int level4 = 0;
    [HideInInspector]
    public int level5 = 0;
    [HideInInspector]
    public int level6 = 0;
    [HideInInspector]
    public int level7 = 0;
    [HideInInspector]
    public int level8 = 0;
    [HideInInspector]
    public int level9 = 0;
    [HideInInspector]
    public int level10 = 0;
    [HideInInspector]
    public int level11 = 0;
    [HideInInspector]
    public int level12 = 0;

    [HideInInspector]
    public int sound;
    [HideInInspector]
    public int music = 1;
    [HideInInspector]
    public int quality_value = 1;
    [HideInInspector]
    public bool Remove_ads = false;

    [HideInInspector]
    public bool isRespawnAllTime = false;
    [HideInInspector]
    public bool isRepositionAllTime = false;
    [HideInInspector]
    public bool isPurchasedAllLevels = false;
    [HideInInspector]
    public bool isPurchasedAllCars = false;

    void Awake()
    {
        //DontDestroyOnLoad only works for root GameObjects or components
        //on root GameObjects.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {

            DestroyImmediate(gameObject);
        }
        // Runs before loading, so with no readable file the game starts with only level1 at 1 and
        // sound and music at 1; a readable file overwrites all of these.
        level2 = level3 = level4 = level5 = level6 = level7 = level8 = level9 = level10 = level11 = level12 = 0;
		sound = music = 1;
        // Reading then saving writes the file on first run; if the file is missing or cannot be
        // parsed, save_data replaces it with the defaults above.
        load_file();
    save_data();
	}

    /// <summary>
    /// Takes the name of the level just finished: "Level3" sets level4 to 1 and
    /// Game_Manager.next_level to "Level4". "Level12" or any unlisted name matches no case, so
    /// nothing changes, but the file is still rewritten.
    /// </summary>
    public void Unlock_Nextlevel(string level_name)
    {
        switch(level_name)
        {
            case "Level1":
                level2 = 1;
                Game_Manager.next_level = "Level2";
                break;
            case "Level2":
                level3 = 1;
                Game_Manager.next_level = "Level3";
                break;
            case "Level3":
                level4 = 1;
                Game_Manager.next_level = "Level4";
                break;
            case "Level4":
                level5 = 1;
                Game_Manager.next_level = "Level5";
                break;
            case "Level5":
                level6 = 1;
                Game_Manager.next_level = "Level6";
                break;
            case "Level6":
                level7 = 1;
                Game_Manager.next_level = "Level7";
                break;
            case "Level7":
                level8 = 1;
                Game_Manager.next_level = "Level8";
                break;
            case "Level8":
                level9 = 1;
                Game_Manager.next_level = "Level9";
                break;
            case "Level9":
                level10 = 1;
                Game_Manager.next_level = "Level10";
                break;
            case "Level10":
                level11 = 1;
                Game_Manager.next_level = "Level11";
                break;
            case "Level11":
                level12 = 1;
                Game_Manager.next_level = "Level12";
                break;
        }
        // Saves through the shared instance, so the values written are those of the surviving
        // object.
        instance.save_data();
    }

    /// <summary>
    /// Copies each field into a new playerData and overwrites DataFile.dat with its JsonUtility
    /// text; no exception from the write is caught here.
    /// </summary>
    public void save_data()
    {
        playerData data = new playerData();

        data.rC_U = redCar;
        data.yC_U = yellowCar;
        data.gC_U = greenCar;
        data.bC_U = blueCar;
        data.hGy_U = hammerGrey;
        data.hGr_U = hammerGreen;
        data.goC_U = goldenCar;
        data.wtC_U = whiteCar;
        data.rCN_U = RedCarNew;
        data.oC_U = OrangeCar;
        data.bCN_U = BlueCarNew;
        data.c_car = current_vehicle;
        data.t_C = total_cash;

        data.l1 = level1;
        data.l2 = level2;
        data.l3 = level3;
        data.l4 = level4;
        data.l5 = level5;
        data.l6 = level6;
        data.l7 = level7;
        data.l8 = level8;
        data.l9 = level9;
        data.l10 = level10;
        data.l11 = level11;
        data.l12 = level12;

        data.sou = sound;
        data.mus = music;
        data.qs = quality_value;
        data.rad = Remove_ads;

        data.res = isRespawnAllTime;
        data.rep = isRepositionAllTime;
        data.pal = isPurchasedAllLevels;
        data.pacs = isPurchasedAllCars;

        File.WriteAllText(Application.persistentDataPath + "/DataFile.dat", JsonUtility.ToJson(data));
    }
   /// <summary>
   /// Replaces the fields with the file's values when it parses; a missing or unreadable file
   /// leaves every field as it is.
   /// </summary>
   public void load_file()
    {

        if (File.Exists(Application.persistentDataPath + "/DataFile.dat"))
        {
            playerData data = null;
            try
            {
                // JsonUtility builds a new playerData, so a key absent from the JSON comes back as
                // 0 or false and overwrites the current value with that.
                data = JsonUtility.FromJson<playerData>(File.ReadAllText(Application.persistentDataPath + "/DataFile.dat"));
            }
            catch (System.ArgumentException)
            {
            }
            // Reached when parsing threw ArgumentException or returned null; the fields keep their
            // in-memory values.
            if (data == null)
            {
                Debug.Log("file not readable");
                return;
            }

            redCar = data.rC_U;
            yellowCar = data.yC_U;
            greenCar = data.gC_U;
            blueCar = data.bC_U;
            hammerGrey = data.hGy_U;
            hammerGreen = data.hGr_U;
            goldenCar = data.goC_U;
            whiteCar = data.wtC_U;
            RedCarNew = data.rCN_U;
            OrangeCar = data.oC_U;
            BlueCarNew = data.bCN_U;
            current_vehicle = data.c_car;
            total_cash = data.t_C;

            level1 = data.l1;
            level2 = data.l2;
            level3 = data.l3;
            level4 = data.l4;
            level5 = data.l5;
            level6 = data.l6;
            level7 = data.l7;
            level8 = data.l8;
            level9 = data.l9;
            level10 = data.l10;
            level11 = data.l11;
            level12 = data.l12;

            sound = data.sou;
            music = data.mus;
            quality_value = data.qs;
            Remove_ads = data.rad;

            isRespawnAllTime = data.res;
            isRepositionAllTime = data.rep;
            isPurchasedAllLevels = data.pal;
            isPurchasedAllCars = data.pacs;
        }

        else
        {
            Debug.Log("file not found");
        }
    }

}
 /// <summary>
 /// Serializable copy of data_utility's fields for JsonUtility; the field names are the JSON keys,
 /// so renaming one makes an older save load that value as 0 or false.
 /// </summary>
 [System.Serializable]
class playerData
{

    public int rC_U;
    public int yC_U;
    public int gC_U;
    public int bC_U;
    public int hGy_U;
    public int hGr_U;
    public int goC_U;
    public int wtC_U;
    public int rCN_U;
    public int oC_U;
    public int bCN_U;
    public int c_car;
    public int t_C;

    public int l1;
    public int l2;
    public int l3;
    public int l4;
    public int l5;
    public int l6;
    public int l7;
    public int l8;
    public int l9;
    public int l10;
    public int l11;
    public int l12;

    public int sou;
    public int mus;
    public int qs;
    public bool rad;

    public bool res;
    public bool rep;
    public bool pal;
    public bool pacs;
}
