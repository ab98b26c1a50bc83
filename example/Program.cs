/*
 * Builds a small scene the way the engine would load it, then presses named buttons and reports
 * the game state after each press as one line. BuildScene records every GameObject it creates,
 * wires the scripts, fills the static buttons map, and then delivers Awake, OnEnable and Start in
 * that order. Press needs BuildScene to have run first, because it reads that map and the static
 * Instance fields the scripts set in Awake. Main builds once and presses each argument in turn, so
 * state carries over between presses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The engine's part: builds the scene as Unity would load it, wakes the scripts, presses buttons.
public class Program
{
    /// <summary>
    /// Keyed by button name: Next1 to Next3, EarnCoins, StoreButton, Help, Skip, Sound and one
    /// coins_N_pack per pack. It is replaced on each BuildScene call.
    /// </summary>
    public static Dictionary<string, tk2dUIItem> buttons;
    static Sound sound;

    public static void Main(string[] args)
    {
        BuildScene();
        foreach (string name in args)
        {
            Console.WriteLine(Press(name));
        }
    }

    public static void BuildScene()
    {
        var objects = new List<GameObject>();
        buttons = new Dictionary<string, tk2dUIItem>();
        // Each object is recorded so the lifecycle messages at the end reach it. An inactive
        // object made here has only its Transform so far, so its OnDisable reaches no script.
        GameObject Create(bool active = true)
        {
            var o = new GameObject();
            o.SetActive(active);
            objects.Add(o);
            return o;
        }
        // Puts the button on the script's own object and makes that object the target, so a press
        // sends the method name to every component there, the script included.
        tk2dUIItem Button(Component script, string method)
        {
            var item = script.gameObject.AddComponent<tk2dUIItem>();
            item.target = script.gameObject;
            item.method = method;
            return item;
        }

        Camera.main = Create().AddComponent<Camera>();
        var balanceController = Create().AddComponent<BalanceController>();
        balanceController.text = balanceController.gameObject.AddComponent<tk2dTextMesh>();
        Create().AddComponent<BalanceManager>().balanceControllers = new[] { balanceController };
        Create().AddComponent<AdsManager>();
        var tutorialManager = Create().AddComponent<TutorialManager>();
        tutorialManager.tutorialAnimator = tutorialManager.gameObject.AddComponent<Animator>();
        // Starts inactive, so it gets no OnEnable, and Press shows no character hint until
        // something activates it.
        var character = Create(false).AddComponent<CharacterController>();
        character.messages = new[] { "Look under the rug.", "Read the clock.", "Watch the video." };
        character.tabs = new[] { character.gameObject.AddComponent<tk2dTextMesh>() };

        var gameManager = Create().AddComponent<GameManager>();
        gameManager.refillController = Create().AddComponent<RefillController>();
        gameManager.refillController.gameObject.AddComponent<Animator>();
        gameManager.sndCoins = new AudioClip();
        gameManager.rooms = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Only room 1 starts active, which matches GameManager's starting id of 1 (rooms[0]).
            var room = gameManager.rooms[i] = Create(i == 0);
            var roomController = room.AddComponent<RoomController>();
            roomController.tutorialMessageId = i;
            roomController.door = Create(false);
            roomController.objects = new[] { Create() };
            // Room 1 has no tutorial animator, so its hint can only come from the character. Rooms
            // 2 and 3 get one placed at (20, 3, 0).
            if (i > 0)
            {
                roomController.tutorialAnimator = Create().AddComponent<Animator>();
                roomController.tutorialAnimator.transform.position = new Vector3(20, 3, 0);
            }
            if (i == 2)
            {
                // Room 3's animator also carries VideoTutorial, whose Show trigger Press reports
                // as the hint "video".
                roomController.tutorialAnimator.gameObject.AddComponent<VideoTutorial>();
            }
            var next = room.AddComponent<SwitchLevelController>();
            // Next buttons have no target, so a press reaches only the scripts subscribed to
            // OnClick.
            next.uiItem = buttons["Next" + (i + 1)] = room.AddComponent<tk2dUIItem>();
            next.arrow = Create();
            next.roomController = roomController;
        }

        var store = gameManager.storeController = Create().AddComponent<StoreController>();
        var storeAnimator = store.gameObject.AddComponent<Animator>();
        store.normalPage = Create(false);
        store.notConnectionPage = Create(false);
        store.loadingMessage = Create(false);
        var tabs = new TipsWindowTabController[2];
        for (int i = 0; i < 2; i++)
        {
            tabs[i] = Create(false).AddComponent<TipsWindowTabController>();
            tabs[i].coinsText = tabs[i].gameObject.AddComponent<tk2dTextMesh>();
        }
        store.helpTab = tabs[0];
        store.skipTab = tabs[1];
        store.popupBackground = Create().AddComponent<Animator>();
        buttons["EarnCoins"] = Button(store, "EarnCoins");

        var storeButton = Create().AddComponent<StoreButton>();
        storeButton.uiItem = buttons["StoreButton"] = storeButton.gameObject.AddComponent<tk2dUIItem>();
        storeButton.storeAnimator = storeAnimator;
        storeButton.backgroundAnimator = store.popupBackground;
        storeButton.tabControllers = tabs;
        storeButton.effect = Create().transform;

        var help = Create().AddComponent<StoreBuyHelpButton>();
        help.tipsTabController = tabs[0];
        help.animators = new[] { storeAnimator, store.popupBackground };
        // Help and Skip both send BuyTip, but each sends it to its own object.
        buttons["Help"] = Button(help, "BuyTip");
        var skip = Create().AddComponent<StoreBuySkipButton>();
        skip.gameManager = gameManager;
        skip.animators = new[] { storeAnimator, Create().AddComponent<Animator>() };
        buttons["Skip"] = Button(skip, "BuyTip");
        foreach (int coins in new[] { 100, 300, 1000, 2500, 6000, 20000 })
        {
            var item = Create().AddComponent<StoreItemController>();
            item.productName = "coins_" + coins + "_pack";
            buttons[item.productName] = Button(item, "Click");
        }
        sound = Create().AddComponent<Sound>();
        sound.backgroundAudio = sound.gameObject.AddComponent<AudioSource>();
        sound.icon = Create();
        sound.icon.AddComponent<tk2dSprite>();
        buttons["Sound"] = Button(sound, "CheckSound");

        // Awake reaches every object before any OnEnable or Start, so each static Instance is set
        // before another script reads it. OnEnable goes only to objects that are active now, while
        // Start goes to all of them.
        objects.ForEach(o => o.SendMessage("Awake"));
        objects.FindAll(o => o.activeSelf).ForEach(o => o.SendMessage("OnEnable"));
        objects.ForEach(o => o.SendMessage("Start"));
    }

    public static string Press(string name)
    {
        // An unknown name returns a message instead of throwing.
        if (!buttons.ContainsKey(name))
        {
            return name + ": no button by that name";
        }

        buttons[name].Press();
        var game = GameManager.Instance;
        var store = game.storeController;
        // This is null in room 1, which has no tutorial animator.
        var tutorial = game.GetActiveRoom().GetComponent<RoomController>().tutorialAnimator;
        string hint = "";
        // A visible character's message wins. Otherwise the room's animator gives "video" once it
        // has a Show trigger, or else its position. With neither, the hint stays empty.
        if (CharacterController.Instance.gameObject.activeSelf)
        {
            hint = CharacterController.Instance.tabs[(int)CharacterTab.MESSAGE].text;
        }
        else if (tutorial != null)
        {
            var p = tutorial.transform.position;
            hint = tutorial.triggers.Contains("Show") ? "video" : $"({p.x}, {p.y}, {p.z})";
        }

        // The door's int is cast back to DoorState so it prints CLOSED or OPEN. The refill reads
        // as shown once its Animator has had any Show trigger.
        return $"{name}: room {game.GetActiveRoomId()}, door {(GameManager.DoorState)game.GetDoorState()}, coins {BalanceManager.Instance.GetBalance()}"
            + $", page {(store.normalPage.activeSelf ? "store" : store.notConnectionPage.activeSelf ? "offline" : "none")}"
            + $", music {(sound.backgroundAudio.isPlaying ? "on" : "off")}"
            + $", refill {(game.refillController.GetComponent<Animator>().triggers.Contains("Show") ? "shown" : "hidden")}, hint {hint}";
    }
}
