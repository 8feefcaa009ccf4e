// The host's part: Unity loads each screen from its scene file, which can't be had here. So each screen's
// objects are built with the game's real classes and their serialized fields filled as the scene would hold
// them; missing art and sound are blank placeholders named after their fields.
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Screens
{
    public const float FrameLength = 0.02f;

    // What a scene holds for a serialized field that nothing else links.
    static readonly Type[] placeholders =
    {
        typeof(Sprite), typeof(AudioClip), typeof(GameObject), typeof(Image), typeof(Button),
        typeof(Text), typeof(TMP_Text), typeof(Slider), typeof(Animator), typeof(AudioSource)
    };

    // A new player: no objects and no PlayerPrefs, the save in that folder, the main menu loaded.
    public static void Start(string folder)
    {
        Application.Quit();
        PlayerPrefs.DeleteAll();
        Application.dataPath = folder;
        SceneManager.sceneLoaded -= Build;
        SceneManager.sceneLoaded += Build;
        SceneManager.LoadScene(0);
    }

    // Frames of 0.02 s for that long.
    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / FrameLength); i++)
            PlayerLoop.Frame(FrameLength);
    }

    // The host tells both bodies what they hit, the first one first; a hidden body hits nothing.
    public static void Hit(GameObject body, GameObject other)
    {
        if (!body.activeSelf || !other.activeSelf)
            return;
        body.SendMessage("OnCollisionEnter2D", new Collision2D(other));
        other.SendMessage("OnCollisionEnter2D", new Collision2D(body));
    }

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

    // Screens by build index: 0 main menu, 1 settings, 2 game, 3 shop and colours, 4 statistics.
    static void Build(Scene scene)
    {
        Add<LoadSaveManager>();
        Add<ClickButtons>();
        Add<MainMenu>();
        switch (scene.buildIndex)
        {
            case 0:
                Music<PlayMusicInMenu>("MusicMenu").Play();
                break;
            case 1:
                Add<MusicSettings>();
                Music<PlayMusicInSettings>("MusicSettings").Play();
                break;
            case 2:
                Game();
                break;
            case 3:
                foreach (Component shop in new Component[] { Add<ShopMyColour>(), Add<ShopEnemyColour>() })
                {
                    Image warning = Obj<Image>(shop.GetType().Name + ".DontHaveMoney");
                    warning.color = new Color(1f, 1f, 1f, 0f);
                    shop.Set("DontHaveMoney", warning);
                }
                Add<GoMyEnemyShopButton>();
                Add<TextMoney>();
                Add<MyColors>();
                Add<EnemyColors>();
                Music<PlayMusicInSettings>("MusicSettings").Play();
                break;
            case 4:
                Add<Statistics>();
                Music<PlayMusicInSettings>("MusicSettings").Play();
                break;
        }
        foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
            Fill(script);
        PlayerLoop.Frame(FrameLength);
    }

    static void Game()
    {
        GameObject ball = Body("Ball", "Untagged", 0f);
        GameObject player = Body("PlayerRacket", "playerRacket", -8f);
        GameObject computer = Body("ComputerRacket", "computerRacket", 8f);
        new GameObject("TopWall") { tag = "Top" };
        new GameObject("DownWall") { tag = "Down" };
        Text redPoint = Obj<Text>("RedPoint"), bluePoint = Obj<Text>("BluePoint");
        ball.AddComponent<Ball>().Set("rb", ball.GetComponent<Rigidbody2D>()).Set("redPoint", redPoint).Set("bluePoint", bluePoint);
        player.AddComponent<playerRacket>().Set("rb", player.GetComponent<Rigidbody2D>());
        computer.AddComponent<computerRacket>().Set("rb", computer.GetComponent<Rigidbody2D>()).Set("ball", ball.GetComponent<Rigidbody2D>());
        GameManager game = Add<GameManager>().Set("gmball", ball).Set("ball", ball.GetComponent<Ball>())
            .Set("redRacket", player.AddComponent<racket>().Set("rb", player.GetComponent<Rigidbody2D>()))
            .Set("blueRacket", computer.AddComponent<racket>().Set("rb", computer.GetComponent<Rigidbody2D>()));
        foreach (string gate in new[] { "Red", "Blue" })
            new GameObject(gate + "Gate") { tag = gate }.AddComponent<ReStart>().Set("gmball", ball).game = game;
        GameObject winPanel = Obj<Image>("WinPanel").gameObject;
        winPanel.SetActive(false);
        Add<WinsManager>().Set("winPanel", winPanel).Set("myLamps", Lamps("my")).Set("enemyLamps", Lamps("enemy"));
        Add<ColorRackets>().Set("MyRackets", player).Set("EnemyRackets", computer);
        Add<ColorTablo>().Set("MyText", redPoint).Set("EnemyText", bluePoint);
        Add<ColorWalls>();
        Music<PlayMusicInGame>("MusicGame");
    }

    // The lamps are off when the screen loads.
    static Image[] Lamps(string side) => Enumerable.Range(0, 10).Select(i =>
    {
        Image lamp = Obj<Image>($"WinsManager.{side}Lamps[{i}]");
        lamp.enabled = false;
        return lamp;
    }).ToArray();

    static GameObject Body(string name, string tag, float x)
    {
        GameObject body = new GameObject(name) { tag = tag };
        body.AddComponent<Image>();
        body.AddComponent<Rigidbody2D>().position = new Vector2(x, 0f);
        return body;
    }

    // The music object: its source, the script that mutes it by screen and the one that sets its volume.
    static AudioSource Music<T>(string tag) where T : MonoBehaviour
    {
        GameObject music = new GameObject(typeof(T).Name) { tag = tag };
        AudioSource source = music.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = typeof(T).Name };
        music.AddComponent<T>().Set("music", source);
        music.AddComponent<SettingsInSlider>().Set("music", source);
        return source;
    }

    static T Add<T>() where T : Component => Obj<T>(typeof(T).Name);

    static T Obj<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    // Each serialized field left empty, and each empty element of an array, gets a placeholder named after it.
    static void Fill(Component script)
    {
        foreach (FieldInfo field in Serialized.Fields(script))
        {
            Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            string name = script.GetType().Name + "." + field.Name;
            if (!placeholders.Contains(type))
                continue;
            if (!field.FieldType.IsArray)
            {
                field.SetValue(script, field.GetValue(script) ?? Placeholder(type, name));
                continue;
            }
            Array array = (Array)field.GetValue(script) ?? Array.CreateInstance(type, 1);
            for (int i = 0; i < array.Length; i++)
                array.SetValue(array.GetValue(i) ?? Placeholder(type, $"{name}[{i}]"), i);
            field.SetValue(script, array);
        }
    }

    static object Placeholder(Type type, string name)
    {
        if (type == typeof(Sprite))
            return new Sprite { name = name };
        if (type == typeof(AudioClip))
            return new AudioClip { name = name };
        GameObject gameObject = new GameObject(name);
        if (type == typeof(GameObject) || type == typeof(Button))
            gameObject.AddComponent<Image>();
        if (type == typeof(GameObject))
            return gameObject;
        Component component = gameObject.AddComponent(type == typeof(TMP_Text) ? typeof(TextMeshProUGUI) : type);
        if (component is AudioSource source)
            source.clip = new AudioClip { name = name };
        return component;
    }
}
