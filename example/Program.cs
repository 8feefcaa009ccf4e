// The start: does Unity's part for the game's scripts (frames, held keys, collisions, button clicks) and plays
// through the whole game on a new save, printing what each screen shows.
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// With no folder argument, a new temp folder named with "pong" holds the save. Start clears every
// object, timer, held key and PlayerPrefs value before loading screen 0, so each run begins as a
// new player.
string folder = args.Length > 0 ? args[0] : Directory.CreateTempSubdirectory("pong").FullName;
Screens.Start(folder);
// Open reads this again after each load, so every print uses the activeSave as it stands on the
// screen now loaded.
XMLFile save = LoadSaveManager.SaveMg.activeSave;

void Title(string title) => Console.WriteLine($"\n== {title} (screen {SceneManager.GetActiveScene().buildIndex})");
void Line(string text) => Console.WriteLine("   " + text);
// Build adds a MainMenu to every screen, so this finds one on any screen.
MainMenu Menu() => Object.FindObjectOfType<MainMenu>();
// LoadScene destroys every object not marked kept and then raises sceneLoaded. Build then makes
// the screen's objects, fills their empty fields and runs one 0.02 s frame, so Awake and Start
// have run by the time Open returns.
void Open(int buildIndex)
{
    Menu().OpenScene(buildIndex);
    save = LoadSaveManager.SaveMg.activeSave;
}
// A source's played list only grows, so this shows every clip that source has played since its
// screen was built, oldest first.
string Played(AudioSource source) => string.Join(", ", source.played.Select(clip => clip.name));
// An Image starts with no sprite, so a name here is one that a script assigned; otherwise this
// prints "none".
string Sprite(string name) => Screens.Get<Image>(name).sprite?.name ?? "none";
string Text(string name) => Screens.Get<TMP_Text>(name).text;
// Build gives each music object one SettingsInSlider next to its AudioSource, so this prints one
// entry per music object, then the global listener volume.
string Music() => string.Join("; ", Object.FindObjectsOfType<SettingsInSlider>().Select(music =>
    $"{music.gameObject.name} {(music.GetComponent<AudioSource>().mute ? "muted" : "on")} at volume {music.GetComponent<AudioSource>().volume:0.##}"))
    + $"; all sound at volume {AudioListener.volume}";
// There are ten lamps per side, and '#' marks an enabled one. Build disables them all when the
// game screen is built, so a new game prints "..........".
string Lamps(string side) => new string(Enumerable.Range(0, 10).Select(i => Screens.Get<Image>($"WinsManager.{side}Lamps[{i}]").enabled ? '#' : '.').ToArray());
string Score() => $"red (mine) {Screens.Get<Text>("RedPoint").text} : blue {Screens.Get<Text>("BluePoint").text}, lamps {Lamps("my")} {Lamps("enemy")}";
string Coins() => $"coins {Text("TextMoney.baseRacket[0]")}, top rackets {Text("TextMoney.topRacket[0]")}";
string Statistics() => string.Join(", ", new[] { "Goals", "LooseGoals", "KD", "Wins", "Looses", "WL" }.Select(field => Text("Statistics." + field)));
// Build makes each shop's warning image at alpha 0, so any higher value here was set by the shop
// script.
string Warning(string shop) => $"the warning at opacity {Screens.Get<Image>(shop + ".DontHaveMoney").color.a:0.##}";

// One goal in a gate; the gate hides the ball and, below 10 points, puts it back after 1 s.
void Goal(string gate)
{
    // Hit does nothing if the ball or the gate is hidden, which is why the 1.1 s wait matters.
    Screens.Hit(GameObject.Find("Ball"), GameObject.Find(gate));
    // round(1.1 / 0.02) = 55 frames. That is past the gate's 1 s delay, so the ball is back before
    // the next goal.
    Screens.Wait(1.1f);
}

// A match: a goal for each side in turn, then the 3 s before the win panel shows.
void Match(int mine, int theirs)
{
    // Each round scores red first, then blue, while each still has goals left. Match(10, 1) runs
    // 10 rounds: round 0 has both goals, rounds 1 to 9 only red, so 11 goals in all.
    for (int i = 0; i < Math.Max(mine, theirs); i++)
    {
        if (i < mine)
            Goal("RedGate");
        if (i < theirs)
            Goal("BlueGate");
    }
    // round(3 / 0.02) = 150 frames.
    Screens.Wait(3f);
}

Title("Main menu, a new save");
Line($"save file {folder}/BlockShop.save");
Line($"music: {Music()}");
Menu().ChooseMode(1);
Menu().ChooseComplexity(3);
// ChooseMode and ChooseComplexity each call Save, so the file text already holds the difficulty
// before any screen change.
Line($"mode {save.Mods} (against the computer), difficulty {save.Complexity} (hard), saved: {File.ReadAllText(folder + "/BlockShop.save").Contains("<Complexity>3</Complexity>")}");
Open(2);

Title("Game against the computer, hard");
GameObject ball = GameObject.Find("Ball");
Rigidbody2D ballBody = ball.GetComponent<Rigidbody2D>();
// Body places the ball at x 0 and the rackets at x -8 and x 8.
Rigidbody2D mine = Screens.Get<Rigidbody2D>("PlayerRacket"), computer = Screens.Get<Rigidbody2D>("ComputerRacket");
Line($"music: {Music()}");
Line($"the ball starts at {ballBody.position} with velocity {ballBody.velocity}; {Score()}");
// GetKey reads this set, so each frame's Update sees W until it is removed. 0.5 s is 25 frames.
Input.held.Add(KeyCode.W);
Screens.Wait(0.5f);
Input.held.Remove(KeyCode.W);
Line($"W held 0.5 s: my racket at {mine.position}, velocity {mine.velocity}");
Input.held.Add(KeyCode.S);
Screens.Wait(1f);
Input.held.Remove(KeyCode.S);
Line($"S held 1 s: my racket at {mine.position}, velocity {mine.velocity}");
Line($"the ball moves away from the computer: its racket at {computer.position}, velocity {computer.velocity}");
// The ball receives OnCollisionEnter2D first, then the racket.
Screens.Hit(ball, GameObject.Find("PlayerRacket"));
Screens.Wait(0.5f);
Line($"the ball bounces off my racket: velocity {ballBody.velocity}; it comes towards the computer, whose racket follows it: at {computer.position}, velocity {computer.velocity}");
Screens.Hit(ball, GameObject.Find("ComputerRacket"));
Screens.Wait(1f);
Line($"the ball bounces off the computer's racket: velocity {ballBody.velocity}; the racket goes back to the middle: at {computer.position}, velocity {computer.velocity}");
Screens.Hit(ball, GameObject.Find("TopWall"));
Screens.Wait(0.02f);
Line($"the ball bounces off the Top wall: velocity {ballBody.velocity}; kick sounds: [{Played(Screens.Get<AudioSource>("Ball.PongMusic"))}] (sounds are off on a new save)");
Screens.Hit(ball, GameObject.Find("BlueGate"));
// One frame lets the score print before the gate's 1 s return.
Screens.Wait(0.02f);
Line($"a goal in the Blue gate: {Score()}; the ball shown: {ball.activeSelf}");
Screens.Wait(1.1f);
Line($"1 s later: the ball shown: {ball.activeSelf} at {ballBody.position}, rackets at {mine.position} and {computer.position}; {Score()}");
Goal("BlueGate");
Goal("BlueGate");
// By here BlueGate has taken three goals and RedGate none, so these nine RedGate goals make the
// next RedGate hit red's tenth.
for (int i = 0; i < 9; i++)
    Goal("RedGate");
Line($"after more goals: {Score()}");
Screens.Hit(ball, GameObject.Find("RedGate"));
// Half a second is short of the 3 s waited below, so the win sequence is printed while still under
// way.
Screens.Wait(0.5f);
// Start cleared PlayerPrefs, so a key never set would read 0 here.
Line($"the tenth goal: points {PlayerPrefs.GetInt("pointRed")} : {PlayerPrefs.GetInt("pointBlue")}, lamps {Lamps("my")} {Lamps("enemy")}, the ball shown: {ball.activeSelf}");
Line($"gong: [{Played(Screens.Get<AudioSource>("WinsManager.gongSource"))}], coins won {save.baseRacket}, hard wins {save.HardMyWins}");
Line($"the win panel fades in: opacity {Screens.Get<Image>("WinPanel").color.a:0.##}, shown: {GameObject.Find("WinPanel").activeSelf}, Menu and Restart clickable: {Screens.Get<Button>("WinsManager.Menu").interactable}");
Screens.Wait(3f);
Line($"3 s later: {Score()}, the win panel shown: {GameObject.Find("WinPanel").activeSelf}, the ball shown: {ball.activeSelf}");

Title("More matches: the win panel's Restart, or its Menu and another difficulty");
// Each tuple gives my goals, their goals and difficulty. Only the last tuple changes the
// difficulty, so only it passes through the menu. Open(2) rebuilds the game screen for each match.
foreach ((int my, int their, int complexity) in new[] { (10, 8, 3), (10, 0, 3), (10, 5, 3), (10, 1, 3), (4, 10, 3), (10, 7, 1) })
{
    if (complexity != save.Complexity)
    {
        Open(0);
        Menu().ChooseComplexity(complexity);
    }
    Open(2);
    Match(my, their);
    Line($"difficulty {complexity}, {my}:{their}: coins {save.baseRacket}, wins and losses: easy {save.EasyMyWins}/{save.EasyEnemyWins}, hard {save.HardMyWins}/{save.HardEnemyWins}");
}
Open(0);
Open(4);

Title("Statistics");
Line($"Easy: {Statistics()}");
// One frame runs after each switch before the texts are read.
Object.FindObjectOfType<Statistics>().Medium();
Screens.Wait(0.02f);
Line($"Medium: {Statistics()}");
Object.FindObjectOfType<Statistics>().Hard();
Screens.Wait(0.02f);
Line($"Hard: {Statistics()}; buttons {Sprite("Statistics.easyButton")}, {Sprite("Statistics.mediumButton")}, {Sprite("Statistics.hardButton")}");
Open(0);
Open(3);

Title("Shop");
// These references stay usable only while screen 3 stays loaded, and the screen is not reloaded
// until the colour checks are done.
ShopMyColour myShop = Object.FindObjectOfType<ShopMyColour>();
ShopEnemyColour enemyShop = Object.FindObjectOfType<ShopEnemyColour>();
Line($"music: {Music()}");
Line($"{Coins()}; my shop shown {GameObject.Find("GoMyEnemyShopButton.myShop").activeSelf}, tabs {Sprite("GoMyEnemyShopButton.myButton1")}, {Sprite("GoMyEnemyShopButton.enemyButton1")}");
myShop.ClickWhiteButton();
// 0.4 s is 20 frames, then 2.5 s more is 125 frames, so the warning's opacity is shown at two
// points in time.
Screens.Wait(0.4f);
Line($"white for a top racket, with none: {Warning("ShopMyColour")}");
Screens.Wait(2.5f);
Line($"2.5 s later: {Warning("ShopMyColour")}");
myShop.ClickTopRackets();
Screens.Wait(0.02f);
Line($"a top racket for 10 coins: {Coins()}");
myShop.ClickWhiteButton();
myShop.ClickDarkYellowButton();
Screens.Wait(0.02f);
Line($"white and dark yellow bought: {Coins()}; their buttons {Sprite("ShopMyColour.ColorButtons[16]")}, {Sprite("ShopMyColour.ColorButtons[2]")}, clickable: {Screens.Get<Button>("ShopMyColour.ColorButtons[16]").interactable}");
Line($"sounds: [{Played(Screens.Get<AudioSource>("ShopMyColour.Succsess"))}]");
// The tab buttons live on screen 3 as well, so switching tabs needs no load.
Object.FindObjectOfType<GoMyEnemyShopButton>().InputEnemyButton();
Screens.Wait(0.02f);
Line($"the other racket's tab: its shop shown {GameObject.Find("GoMyEnemyShopButton.enemyShop").activeSelf}, tabs {Sprite("GoMyEnemyShopButton.myButton1")}, {Sprite("GoMyEnemyShopButton.enemyButton1")}");
enemyShop.ClickDarkRedButton();
enemyShop.ClickGreenButton();
Screens.Wait(0.4f);
Line($"dark red bought for the other racket, green too dear: {Coins()}, {Warning("ShopEnemyColour")}");

Title("Colours");
// Screen 3 holds MyColors and EnemyColors beside the shops, so colours bought above can be chosen
// without a load.
MyColors myColors = Object.FindObjectOfType<MyColors>();
myColors.ClickWhiteButton();
myColors.ClickRedButton();
Object.FindObjectOfType<EnemyColors>().ClickDarkRedButton();
Screens.Wait(0.02f);
Line($"white chosen, red not bought: sounds [{Played(Screens.Get<AudioSource>("MyColors.MusicPlay"))}] and [{Played(Screens.Get<AudioSource>("MyColors.MusicFail"))}]");
Line($"my colours: {save.numberMyColor}, outlined {Sprite("MyColors.MyButton[17]")}; white locked: {GameObject.Find("MyColors.BlockButtons[16]").activeSelf}, red locked: {GameObject.Find("MyColors.BlockButtons[6]").activeSelf}");
Line($"the other racket's colour: {save.numberEnemyColor}, outlined {Sprite("EnemyColors.EnemyButton[6]")}");
myColors.ClickDarkGreenButton();
myColors.ClickWhiteButton();
Line($"dark green is free: chosen, then white again: {save.numberMyColor}");
Open(0);
// Reloading the game screen builds ColorRackets, ColorTablo and ColorWalls anew. What they show
// therefore comes from the save as it stands after the colour choices.
Open(2);

Title("Game in the chosen colours");
Line($"rackets {Sprite("PlayerRacket")} and {Sprite("ComputerRacket")}");
// A text colour prints as RGBA with up to two decimals.
Line($"score boards {Sprite("ColorTablo.MyTablo")} (text {Screens.Get<Text>("RedPoint").color}) and {Sprite("ColorTablo.EnemyTablo")} (text {Screens.Get<Text>("BluePoint").color})");
Line($"walls {Sprite("ColorWalls.MyWall")} and {Sprite("ColorWalls.EnemyWall")}");
Open(0);
Open(1);

Title("Sound settings");
MusicSettings settings = Object.FindObjectOfType<MusicSettings>();
ClickButtons click = Object.FindObjectOfType<ClickButtons>();
click.ClickMusic();
Line($"music: {Music()}; button {Sprite("MusicSettings.buttonAudio")}, click sounds [{Played(Screens.Get<AudioSource>("ClickButtons.ClickClats"))}]");
settings.OnOffFullSounds();
// A Slider here raises no change event; only code that reads value afterwards sees it, so a frame
// runs before the next read.
Screens.Get<Slider>("MusicSettings.slider").value = 0.5f;
Screens.Wait(0.02f);
click.ClickMusic();
Line($"all sound on, slider at 0.5: {Music()}; button {Sprite("MusicSettings.buttonAudio")}, click sounds [{Played(Screens.Get<AudioSource>("ClickButtons.ClickClats"))}]");
settings.OnOffSounds();
settings.OnOffMusic();
Screens.Wait(0.02f);
Line($"sounds off, music off: {Music()}; button {Sprite("MusicSettings.buttonAudio")}");
// Calling each toggle a second time restores both settings, and the save then shows the stored
// slider and switch values.
settings.OnOffSounds();
settings.OnOffMusic();
Screens.Wait(0.02f);
Line($"both on again: {Music()}; saved: slider {save.MusicSlider}, music {save.MusicOn}, sounds {save.SoundsOn}");
// The menu's music object is new after the load, so Music() shows what it took from the saved
// settings.
Open(0);
Line($"back on the menu: {Music()}");
Open(2);

Title("A match against the computer with sounds on");
Match(10, 1);
Line($"10:1: goal and kick sounds [{Played(Screens.Get<AudioSource>("Ball.PongMusic"))}], gong [{Played(Screens.Get<AudioSource>("WinsManager.gongSource"))}], coins {save.baseRacket}");
Open(0);
// Mode 2 is saved at once, so the game screen opened next starts in two-player mode.
Menu().ChooseMode(2);
Open(2);

Title("Two players");
// LoadScene destroyed the earlier ball and racket, and Build made new objects with the same names,
// so the references are fetched again.
ball = GameObject.Find("Ball");
computer = Screens.Get<Rigidbody2D>("ComputerRacket");
AudioSource gameMusic = Screens.Get<AudioSource>("PlayMusicInGame");
Line($"music: {Music()}; game music plays [{Played(gameMusic)}]");
// Stop only clears isPlaying. The next 0.1 s, 5 frames, lets the game music script notice the clip
// has ended.
gameMusic.Stop();
Screens.Wait(0.1f);
Line($"the clip ends: game music plays [{Played(gameMusic)}]");
// Up arrow is held for 25 frames, as W was earlier.
Input.held.Add(KeyCode.UpArrow);
Screens.Wait(0.5f);
Input.held.Remove(KeyCode.UpArrow);
Line($"up arrow held 0.5 s: the other racket at {computer.position}, velocity {computer.velocity}");
Screens.Hit(ball, GameObject.Find("ComputerRacket"));
Line($"the ball bounces off the other racket: kick sounds [{Played(Screens.Get<AudioSource>("Ball.PongMusic"))}]");
Match(10, 2);
Line($"10:2: {Score()}, the ball shown: {ball.activeSelf}, the win panel shown: {GameObject.Find("WinPanel").activeSelf}; hard wins still {save.HardMyWins}");
Line($"goal sounds: [{Played(Screens.Get<AudioSource>("Ball.PongMusic"))}]");
Open(2);
// FindObjectsOfType counts only live, active objects. Objects marked kept survive LoadScene, so
// this count shows whether game music from earlier loads is still around.
Line($"restarted: {Object.FindObjectsOfType<PlayMusicInGame>().Length} game music playing");
Open(0);
Line($"the menu: {Object.FindObjectsOfType<PlayMusicInGame>().Length} game music; {Music()}");
Console.WriteLine($"\nThe save file {folder}/BlockShop.save keeps: coins {save.baseRacket}, top rackets {save.topRacket}, colours {save.numberMyColor} and {save.numberEnemyColor}, hard wins {save.HardMyWins}");
