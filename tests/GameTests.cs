/*
 * Each test's constructor clears PlayerPrefs in memory, marks the store unpaid, goes online and
 * rebuilds the scene. Every test therefore starts in room 1 with 0 coins. Most checks read the
 * line that Program.Press returns, so they exercise the wiring done by BuildScene together with
 * the scripts.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        AppStore.paid = false;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Program.BuildScene();
    }

    [Fact]
    public void SkipIsRefusedUnderItsPriceThenOpensTheDoor()
    {
        // A total of 99 is one below the skip price of 100, so Skip is refused. The door stays
        // closed, the coins stay 99, and the refill popup is expected to show.
        BalanceManager.Instance.AddBalance(99);
        Assert.Equal("Skip: room 1, door CLOSED, coins 99, page none, music on, refill shown, hint ", Program.Press("Skip"));

        // With exactly 100 the skip goes through: 100 - 100 leaves 0, the door opens, and the
        // saved room keys are expected to be 2 and 1.
        BalanceManager.Instance.AddBalance(100);
        Assert.StartsWith("Skip: room 1, door OPEN, coins 0,", Program.Press("Skip"));
        Assert.Equal(2, PlayerPrefs.GetInt("LastOpenedRoomID"));
        Assert.Equal(1, PlayerPrefs.GetInt("Room001State"));
    }

    [Fact]
    public void NextMovesOnOnlyThroughAnOpenDoor()
    {
        var room = GameManager.Instance.rooms[0].GetComponent<RoomController>();
        // The door is still closed, so Next1 stays in room 1.
        Assert.StartsWith("Next1: room 1,", Program.Press("Next1"));

        room.OpenDoor(true);
        // Room 2's own door starts inactive, so it reads CLOSED, and room 1's object is expected
        // to be hidden.
        Assert.StartsWith("Next1: room 2, door CLOSED", Program.Press("Next1"));
        Assert.False(room.objects[0].activeSelf);
    }

    [Fact]
    public void StoreButtonOpensTheHelpTabWithTheBalanceOrTheOfflinePage()
    {
        // Writes the balance without saving it or updating any text. The expected line and texts
        // show that opening the store hides the character and refreshes both labels to 70.
        PlayerPrefs.SetInt("Balance", 70);
        CharacterController.Instance.ShowCharacter(0, CharacterTab.MESSAGE);
        var store = GameManager.Instance.storeController;

        Assert.Equal("StoreButton: room 1, door CLOSED, coins 70, page store, music on, refill hidden, hint ", Program.Press("StoreButton"));
        Assert.True(store.helpTab.gameObject.activeSelf && !store.skipTab.gameObject.activeSelf);
        Assert.Equal("70", store.skipTab.coinsText.text);
        Assert.Equal("70", BalanceManager.Instance.balanceControllers[0].text.text);

        // Offline, the same button is expected to show the offline page.
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.Contains("page offline", Program.Press("StoreButton"));
    }

    [Fact]
    public void HelpShowsEachKindOfRoomsHintAndAFailedVideoOnlyHides()
    {
        // A failed video is expected only to hide the store, leaving the tutorial manager's
        // animator untouched.
        Program.buttons["Help"].GetComponent<StoreBuyHelpButton>().BuyTipVideo("FAILED");
        Assert.Equal(new[] { "Hide" }, GameManager.Instance.storeController.GetComponent<Animator>().triggers);
        Assert.Empty(TutorialManager.Instance.tutorialAnimator.triggers);

        // One hint per room: message 0 from the character, then room 2's animator position, then
        // room 3's video. Each pass opens the store, asks for help, opens the door and presses
        // that room's Next. In room 3, Next marks the game finished.
        foreach (string hint in new[] { "Look under the rug.", "(0, 3, -50)", "video" })
        {
            Program.Press("StoreButton");
            Assert.EndsWith("page none, music on, refill hidden, hint " + hint, Program.Press("Help"));
            GameManager.Instance.GetActiveRoom().GetComponent<RoomController>().OpenDoor(true);
            Program.Press("Next" + GameManager.Instance.GetActiveRoomId());
        }
        // One Reset per Help press.
        Assert.Equal(new[] { "Reset", "Reset", "Reset" }, TutorialManager.Instance.tutorialAnimator.triggers);
    }

    [Fact]
    public void PacksAreGrantedOnlyWhenPaidAndTheThousandPackBuysAdsFreeFirst()
    {
        // An unpaid store grants nothing.
        Assert.Contains("coins 0,", Program.Press("coins_1000_pack"));

        AppStore.paid = true;
        // The 100 pack adds 100 without removing ads. The first 1000 pack removes ads and brings
        // 1100, and the second brings 2100.
        Assert.Contains("coins 100,", Program.Press("coins_100_pack"));
        Assert.False(AdsManager.Instance.IsRemovedAds());
        Assert.Contains("coins 1100,", Program.Press("coins_1000_pack"));
        Assert.True(AdsManager.Instance.IsRemovedAds());
        Assert.Contains("coins 2100,", Program.Press("coins_1000_pack"));
    }

    [Fact]
    public void EarnCoinsAddsTheVideosReward()
    {
        // The video succeeds, so 0 + 50.
        Assert.Contains("coins 50,", Program.Press("EarnCoins"));
    }

    [Fact]
    public void SoundStartsFromTheSavedMuteAndToggles()
    {
        PlayerPrefs.SetInt("Sound", 1);
        // Rebuilding after saving Sound as 1 is expected to start muted.
        Program.BuildScene();
        var icon = Program.buttons["Sound"].GetComponent<Sound>().icon.GetComponent<tk2dSprite>();
        Assert.Equal("musicOff", icon.spriteName);
        Assert.Equal(0, AudioListener.volume);

        Assert.Contains("music on", Program.Press("Sound"));
        Assert.Equal("music", icon.spriteName);

        // The second press mutes again and saves 1.
        Assert.Contains("music off", Program.Press("Sound"));
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
    }

    [Fact]
    public void MathCircleGoesAroundTheButtonThroughTheEffect()
    {
        var storeButton = Program.buttons["StoreButton"].GetComponent<StoreButton>();
        // The effect sits 2 units above the button in the xy-plane, so the expected points lie on
        // a radius-2 circle at z 5. Points 0, 9 and 18 are 2 right, above and 2 left of the
        // button, each checked to 4 decimal places.
        storeButton.transform.position = new Vector3(2, 3, 5);
        storeButton.effect.position = new Vector3(2, 5, 5);
        storeButton.MathCircle();

        float[] expected = { 4, 3, 2, 5, 0, 3 };
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(expected[2 * i], storeButton.path[9 * i].x, 4);
            Assert.Equal(expected[2 * i + 1], storeButton.path[9 * i].y, 4);
            Assert.Equal(5, storeButton.path[9 * i].z, 4);
        }
    }
}
