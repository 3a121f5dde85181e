// Plays the Unity engine's part for this game: lays out the Game scene, runs a second of frames for each line
// of standard input with what it names pressed, works out what the needles touch and prints what the screen shows.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

GameObject target = null;
SceneManager.scenes["Game"] = () =>
{
    var music = new GameObject();
    music.AddComponent(new BGM { player = music.AddComponent(new AudioSource()), bgm = new AudioClip() });
    var ui = new GameObject();
    ui.AddComponent(new GameManager { ending = new GameObject(), scoreTxt = ui.AddComponent(new Text { text = "0" }) });
    var normal = new Sprite();
    ui.AddComponent(new VolCtrl { volumeImg = ui.AddComponent(new Image { sprite = normal }), normalSprite = normal, muteSprite = new Sprite() });
    ui.AddComponent(new SceneCtrl());
    target = new GameObject { tag = "target" };
    target.AddComponent(new Target { speed = 90 });
    target.AddComponent(new Collider2D());
    var effect = new GameObject { recipe = () => new GameObject() };
    var shooter = new GameObject();
    shooter.AddComponent(new Shooter
    {
        up = 10,
        player = shooter.AddComponent(new AudioSource()),
        needlePrefab = new GameObject
        {
            recipe = () =>
            {
                var needle = new GameObject { tag = "needle" };
                needle.AddComponent(new Rigidbody2D());
                needle.AddComponent(new Needle { pos = needle.transform, ps = effect });
                new GameObject().transform.parent = needle.transform;
                var fading = new GameObject();
                fading.transform.parent = needle.transform;
                fading.AddComponent(new Animator());
                return needle;
            }
        }
    });
};
SceneManager.LoadScene("Game");

for (string line; (line = Console.ReadLine()) != null;)
{
    var ui = GameManager.instance;
    if (line == "quit") ui.GetComponent<SceneCtrl>().quitApp();
    if (line.StartsWith("load ")) ui.GetComponent<SceneCtrl>().loadSecen(line[5..]);
    Input.pressed = line == "click" ? 0 : Enum.GetNames<KeyCode>().Contains(line) ? Enum.Parse<KeyCode>(line) : null;
    for (int i = 0; i < 60; i++) GameObject.Frame();

    // A needle in flight meets a stuck needle that the target has turned to its bottom, else the target.
    foreach (var needle in GameObject.all.Where(o => o.tag == "needle" && o.GetComponent<Rigidbody2D>().velocity.y > 0).ToList())
    {
        var stuck = GameObject.all.FirstOrDefault(o => o.transform.parent == target.transform
            && Math.Abs(Math.IEEERemainder(o.transform.angle + target.transform.angle, 360)) <= 10);
        if (stuck != null) needle.GetComponent<Needle>().SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = stuck });
        else needle.GetComponent<Needle>().SendMessage("OnTriggerEnter2D", target.GetComponent<Collider2D>());
    }

    ui = GameManager.instance;
    var volume = ui.GetComponent<VolCtrl>();
    Console.WriteLine($"score {ui.scoreTxt.text}, ending {ui.ending.activeSelf}, volume {BGM.instance.player.volume:0.0}, "
        + (volume.volumeImg.sprite == volume.muteSprite ? "muted" : "sound"));
}
