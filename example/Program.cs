// The start: does the engine's part and no more. It builds each scene, feeds a player's input, steps
// frames and prints what the player would see. The game's logic is all in src/.
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static System.Console;
using Object = UnityEngine.Object;

// Plays one scripted session through five scenes in turn. Each scene is loaded with
// SceneManager.LoadScene and then driven only as the host would: setting Input fields, calling
// Engine.Step for frames of Frame (20 ms) or longer, reporting contacts with Engine.Contact and
// clicking through Button.Click. After each action it prints values read back from components.
// Scenes.Register has to run before any load. Input.horizontal and Input.mousePosition are static
// and stay set across steps until reset, and each load clears the previous scene's objects, so a
// reference kept from one section is only meaningful until the next load.
const float Frame = 0.02f;
// Engine.Load looks a scene up by name with First, which throws if the list has no such entry, so
// the list must be filled before the first LoadScene.
Scenes.Register();

WriteLine("== Pet");
SceneManager.LoadScene("Pet");
// Kept for the whole Pet section: the game-over loop polls its gameOverCanvas and Locks reads its
// buttons list.
var pet = Object.FindObjectOfType<GameManager>();
for (int second = 1; second <= 3; second++)
{
    // One Step calls each live Update once, however long dt is, while a repeating Invoke is fired
    // as many times as its due time falls within the new Engine.time, so one-second steps can run
    // such calls several times per step.
    Engine.Step(1f);
    WriteLine($"after {second} s: {PetView()}");
}
foreach (var stat in new[] { "hp", "money" })
{
    // The objects are named "hp button" and "money button" in Scenes.Pet, and each click calls
    // ButtonsAction.StatClick with its stat; Locks is printed right after the click and again half
    // a second later, so any change in the buttons' interactable state over that time shows up.
    Click(stat + " button");
    WriteLine($"clicked {stat}: {PetView()}; buttons {Locks()}");
    Engine.Step(0.5f);
    WriteLine($"half a second on: buttons {Locks()}");
}
while (!pet.gameOverCanvas.activeSelf)
    Engine.Step(1f);
WriteLine($"game over: {PetView()}; game-over canvas shown, buttons {Locks()}");
// StaticHolder.stats is a static field, so it outlives LoadScene, which clears only the engine's
// own lists.
WriteLine("stats kept for the next run: " + string.Join(", ", StaticHolder.stats.Select(s => $"{s.Key} {s.Value}")));
Click("Restart");
// GameOverCanvas is looked up again by name instead of through pet, since a scene load inside
// Restart would replace the objects pet refers to.
WriteLine($"restarted {SceneManager.GetActiveScene().name}: {PetView()}; game-over canvas shown: {GameObject.Find("GameOverCanvas").activeSelf}");

WriteLine("== Menu");
SceneManager.LoadScene("Menu");
// One frame, so the Menu scene's behaviours get their Start before the texts are read.
Engine.Step(Frame);
WriteLine("settings: " + Settings());
Type("30", "80", "6");
WriteLine("applied 30, 80, 6: " + Settings());
// Write, not WriteLine: if the Apply handler throws on "fast", Button.Click catches it and
// Debug.Log prints its type and message on this same line.
Write("applied speed \"fast\", logged: ");
Type("30", "80", "fast");
WriteLine($"settings still: {Settings()}; kept speed {StaticHolder1.speed}");
var volume = Object.FindObjectOfType<silderVolume>();
// The stub Slider clamps to the -80..0 range set in Scenes.Menu, so -20 is kept as it is.
volume.volumeSlider.value = -20;
volume.SetVolume(); // the slider's On Value Changed
// GetFloat returns false and leaves master at 0 if nothing has set "masterVolume" on this mixer.
volume.globalMixer.GetFloat("masterVolume", out float master);
WriteLine($"volume slider at -20: mixer masterVolume {master}");
Click("Start");
WriteLine("Start: scene " + SceneManager.GetActiveScene().name);

WriteLine("== Game");
var player = Object.FindObjectOfType<NewBehaviourScript>();
var body = player.GetComponent<Rigidbody2D>();
var ground = GameObject.Find("Ground");
// The Ground object is tagged "Ground" in Scenes.Game; Contact sends the message to the behaviours
// on both objects, each with a Collision2D naming the other.
Engine.Contact(player.gameObject, ground, "OnCollisionEnter2D");
// The axis is held for exactly one frame and then cleared, because Input.horizontal would
// otherwise persist into every later step.
Input.horizontal = 1;
Engine.Step(Frame);
Input.horizontal = 0;
WriteLine($"walking right: velocity {body.velocity}, animator speedness {player.anim.GetFloat("speedness")}");
Press("Jump");
WriteLine($"jump on the ground: velocity {body.velocity}, trigger jump {player.anim.GetBool("jump")}, VerticalSpeed {player.anim.GetFloat("VerticalSpeed")}");
// The contact ends before the second jump, so that jump is made with the player off the ground.
Engine.Contact(player.gameObject, ground, "OnCollisionExit2D");
Press("Jump");
WriteLine($"jump in the air: velocity {body.velocity}");
var gm = Object.FindObjectOfType<GameManager1>();
Engine.Contact(player.gameObject, GameObject.Find("Frog"), "OnCollisionEnter2D");
// The stub removes destroyed objects only at the end of a Step, so this frame has to run before
// the enemies are counted.
Engine.Step(Frame);
WriteLine($"touched a frog: hp bar {gm.hpBar.value}, enemies left {GameObject.FindGameObjectsWithTag("Enemy").Length}");
gm.doEnemySpawn.isOn = true;
gm.UpdateDoSpawn(); // the toggle's On Value Changed
// Index 2 is the third option added in Scenes.Game, "Eagle".
gm.enemySelect.value = 2;
gm.UpdateSpawnEnemy(); // the dropdown's On Value Changed
for (int i = 0; i < 10; i++)
    Engine.Step(0.5f);
// Ten half-second steps add 5 s to Engine.time. Objects instantiated during a step get no Start or
// Update until the next one, so this extra frame lets the last spawn move.
Engine.Step(Frame);
WriteLine($"spawning {gm.spawner.enemyToSpawn} for 5 s: " + string.Join(", ", GameObject.FindGameObjectsWithTag("Enemy").Select(e => $"{e} at velocity {e.GetComponent<Rigidbody2D>().velocity}")));
WriteLine("background velocity " + GameObject.Find("Background").GetComponent<Rigidbody2D>().velocity);
var pauseCanvas = GameObject.Find("PauseCanvas");
Press("Escape");
Write($"Escape: paused {pauseCanvas.activeSelf}; ");
Press("Escape");
Write($"Escape: paused {pauseCanvas.activeSelf}; ");
// Three presses toggle the pause on and then off; the third is followed by the Resume button.
Press("Escape");
Click("Resume");
WriteLine($"Escape, resume: paused {pauseCanvas.activeSelf}");
Press("Escape");
Click("Menu");
// This frame lets the rebuilt Menu scene run Start before Settings reads its texts.
Engine.Step(Frame);
WriteLine($"Escape, menu: scene {SceneManager.GetActiveScene().name}, settings {Settings()}");
Click("Exit");
WriteLine("Exit: quit asked " + Application.quitCalled);

WriteLine("== Runner");
SceneManager.LoadScene("Runner");
Engine.Step(Frame);
// Engine.Prefab keeps prefabs out of Engine.objects, and Instantiate appends "(Clone)" to the
// name, so this lists exactly what the level placed in the scene during its first frame.
WriteLine("level filled: " + string.Join(", ", Engine.objects.Where(o => o.name.EndsWith("(Clone)")).Select(o => $"{o} at {o.transform.position}")));
WriteLine("bird moved from (0, 5, 0) to " + GameObject.Find("Bird").transform.position);
var runner = GameObject.Find("Runner");
Press("Jump");
WriteLine($"jump: velocity {runner.GetComponent<Rigidbody2D>().velocity}");
Press("S");
// Press leaves S held on its second frame, and this frame keeps it held; the next step releases
// it.
Engine.Step(Frame, "S");
Write($"holding S: {Look()}; ");
Engine.Step(Frame);
WriteLine($"let go: {Look()}");
foreach (var name in new[] { "Apple", "Cherry" })
{
    var food = GameObject.Find(name);
    // The x is taken before the contact, because the trigger's effect lands at once, without a
    // Step.
    float x = food.transform.position.x;
    Engine.Contact(runner, food, "OnTriggerEnter2D");
    WriteLine($"touched {name}: score {Find<TMP_Text>("Score").text}, {name} sent from x {x:0.##} to {food.transform.position.x:0.##}");
}
var hills = GameObject.Find("Hills").GetComponent<backmover>();
float last;
// Steps until the hills' x stops decreasing, so last holds the x just before the jump. Hills start
// at -15 in Scenes.Runner; if they do not move left at all, the loop ends after one frame.
do
{
    last = hills.transform.position.x;
    Engine.Step(Frame);
} while (hills.transform.position.x < last);
WriteLine($"hills passed x = -20 from {last:0.##} and jumped ahead to {hills.transform.position.x:0.##}, speed now {hills.speed:0.####}");
// The Pit is tagged "Respawn" and has a CircleCollider2D, so OnTriggerEnter2D receives a non-null
// Collider2D.
Engine.Contact(runner, GameObject.Find("Pit"), "OnTriggerEnter2D");
Engine.Step(Frame);
WriteLine($"fell in the pit: scene {SceneManager.GetActiveScene().name} reloaded, score {Find<TMP_Text>("Score").text}");

WriteLine("== Adventure");
SceneManager.LoadScene("Adventure");
var hero = Object.FindObjectOfType<PlayerController>();
var sound = hero.GetComponent<audio>();
var thrower = Object.FindObjectOfType<platforms>();
// The Main Camera sits at the origin, and the stub's 800x600 screen with size 5 gives 60 pixels
// per world unit around (400, 300). So (700, 450) lies 5 right and 2.5 up of the camera's point,
// (100, 450) 5 left and 2.5 up, and (60, 60) about 5.67 left and 4 down.
foreach (var (axis, mouse) in new[] { (1, new Vector3(700, 450, 0)), (-1, new Vector3(100, 450, 0)), (-1, new Vector3(60, 60, 0)) })
{
    Input.horizontal = axis;
    Engine.Step(Frame);
    Input.horizontal = 0;
    Engine.Step(Frame);
    WriteLine($"walked {axis}: velocity {hero.GetComponent<Rigidbody2D>().velocity}, facing {hero.transform.localScale.x}, walk sound playing {sound.walk.isPlaying}");
    Input.mousePosition = mouse;
    // New objects are appended to Engine.objects, so Skip(before) lists only what this Fire1
    // created.
    int before = Engine.objects.Count;
    Engine.Step(Frame, "Fire1");
    Engine.Step(Frame);
    WriteLine($"  Fire1, mouse at {mouse}: " + string.Join(", ", Engine.objects.Skip(before).Select(o => $"{o} {o.GetComponent<Rigidbody2D>().velocity}")) + $"; attack sound playing {sound.attack.isPlaying}; thrower count {thrower.count}");
}
Press("Jump");
WriteLine($"jump: velocity {hero.GetComponent<Rigidbody2D>().velocity}, jump sound playing {sound.jump.isPlaying}");
Press("M");
Write($"M: jump muted {sound.jump.mute}, attack muted {sound.attack.mute}; ");
Press("M");
WriteLine($"M again: jump muted {sound.jump.mute}, attack muted {sound.attack.mute}");
foreach (var x in new[] { 19f, 14f, 0f })
{
    hero.transform.position = new Vector3(x, 0, 0); // placed by the host, as there is no physics here
    Engine.Step(Frame);
    WriteLine($"hero {20 - x} from the waterfall: its volume {Find<AudioSource>("Waterfall").volume}");
}
Press("Submit");
Write($"Submit: sign shows {Find<SpriteRenderer>("Sign").sprite}; ");
Press("Cancel");
WriteLine($"Cancel: sign shows {Find<SpriteRenderer>("Sign").sprite}");
// FindGameObjectsWithTag returns an array copy, so destroying stools inside the loop does not
// disturb the enumeration.
foreach (var stool in GameObject.FindGameObjectsWithTag("tab"))
{
    Engine.Contact(GameObject.Find("Bag"), stool, "OnCollisionEnter2D");
    Engine.Step(Frame);
    WriteLine($"stools left in the scene: {GameObject.FindGameObjectsWithTag("tab").Length}");
}

// A frame with nothing held, then one with the button pressed.
void Press(string button)
{
    // Without the empty frame, a button held in the previous Step would still be in Input.before,
    // and GetButtonDown would report false.
    Engine.Step(Frame);
    Engine.Step(Frame, button);
}

// Going through Button.Click means a non-interactable button ignores the click, and a handler's
// exception is logged instead of thrown.
void Click(string button) => Find<Button>(button).Click();

void Type(string time, string hp, string speed)
{
    Find<TMP_InputField>("time field").text = time;
    Find<TMP_InputField>("HP field").text = hp;
    Find<TMP_InputField>("speed field").text = speed;
    Click("Apply");
}

// Sliders are found by "<stat> slider" in Scenes.Stats order, and the sprite prints as its name
// through Object.ToString.
string PetView() =>
    string.Join(", ", Scenes.Stats.Select(s => $"{s} {Find<Slider>(s + " slider").value:0.#}")) + $"; pet looks {Object.FindObjectOfType<SpriteController>().playerImage.sprite}";

string Look() => $"sprite {runner.GetComponent<SpriteRenderer>().sprite}, collider {runner.GetComponent<CircleCollider2D>().enabled}";

string Locks() => string.Join(" ", pet.buttons.Select(b => b.interactable ? "open" : "locked"));

string Settings() => $"{Find<TMP_Text>("time text").text}, {Find<TMP_Text>("HP text").text}, {Find<TMP_Text>("speed text").text}";

// GameObject.Find returns null for an unknown name, so this throws NullReferenceException; a
// missing component gives null.
static T Find<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();
