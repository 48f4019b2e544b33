/*
 * Tests the shop scene through ShopScene: each test clicks buttons by name and compares the
 * one-line screen and which of the eight vehicle objects are active. Each test starts with no
 * prefs file and saves a score with Open. It then builds the scene, whose constructor calls Start.
 * Purchases and ad unlocks are checked both on screen and in PlayerPrefs, which reads the file
 * again on every call, so a new scene sees what the last one saved.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// One class: the prefs file and the engine's statics are shared, so these tests run one at a time.
public class ShopTests
{
    public ShopTests()
    {
        // xUnit builds a new instance for each test, so every key reads 0 when a test begins;
        // File.Delete does not throw when the file is missing.
        File.Delete("PlayerPrefs.txt");
    }

    private static ShopScene Open(int score)
    {
        // The score is saved before the scene is built because the constructor calls Start, and
        // the opening test expects the saved 12345 on screen right away.
        PlayerPrefs.SetInt("Totalscore", score);
        return new ShopScene();
    }

    private static int[] ShownVehicles(ShopScene scene)
    {
        // Eight matches the bikes array that ShopScene builds; the tests expect exactly one of
        // them to be active at a time.
        return Enumerable.Range(0, 8).Where(i => scene.shop.bikes[i].activeSelf).ToArray();
    }

    [Fact]
    public void OpeningShowsTheSavedScoreAndTheFreeVehicleAlone()
    {
        ShopScene scene = Open(12345);

        Assert.Equal("vehicle 0 | score 12345 | buttons: next back play", scene.Screen());
        Assert.Equal(new[] { 0 }, ShownVehicles(scene));
    }

    [Fact]
    public void NextShowsPriceAndBuyForAVehicleNotOwnedAndPlayForOneOwned()
    {
        // Owning car2 in advance is why vehicle 2 shows play with no price, while vehicle 1 shows
        // its price and buy.
        PlayerPrefs.SetInt("car2", 1);
        ShopScene scene = Open(0);

        Assert.Equal("vehicle 1 | score 0 | price 15,000 | buttons: next back buy", scene.Handle("next"));
        Assert.Equal(new[] { 1 }, ShownVehicles(scene));
        Assert.Equal("vehicle 2 | score 0 | buttons: next back play", scene.Handle("next"));
        Assert.Equal(new[] { 2 }, ShownVehicles(scene));
        // Eight clicks in all from vehicle 0; the test expects next to stop at vehicle 7, the last
        // of the eight.
        for (int i = 0; i < 6; i++)
            scene.Handle("next");
        Assert.Equal("vehicle 7 | score 0 | price 35,000 | buttons: next back buy", scene.Screen());
        Assert.Equal(new[] { 7 }, ShownVehicles(scene));
    }

    [Fact]
    public void BackReturnsToTheVehicleBeforeAndShowsPlayAtTheFreeOne()
    {
        ShopScene scene = Open(0);
        scene.Handle("next");
        scene.Handle("next");

        Assert.Equal("vehicle 1 | score 0 | price 15,000 | buttons: next back buy", scene.Handle("back"));
        Assert.Equal(new[] { 1 }, ShownVehicles(scene));
        Assert.Equal("vehicle 0 | score 0 | buttons: next back play", scene.Handle("back"));
        Assert.Equal(new[] { 0 }, ShownVehicles(scene));
    }

    [Fact]
    public void BuyConfirmsWhenTheScoreCoversThePriceAndSaysNotEnoughWhenNot()
    {
        ShopScene scene = Open(15000);
        scene.Handle("next");
        // A score of 15000 exactly covers the price and brings up yes and no; 14999 is one short
        // and brings up ok and video.
        Assert.Equal("vehicle 1 | score 15000 | price 15,000 | buttons: yes no", scene.Handle("buy"));

        scene = Open(14999);
        scene.Handle("next");
        Assert.Equal("vehicle 1 | score 14999 | price 15,000 | buttons: ok video", scene.Handle("buy"));
    }

    [Fact]
    public void YesTakesThePriceAndKeepsTheVehicleOwned()
    {
        ShopScene scene = Open(20000);
        scene.Handle("next");
        scene.Handle("next");
        scene.Handle("buy");

        // 20000 minus the 17,000 price leaves 3000; play replaces buy, though the price text stays
        // shown.
        Assert.Equal("vehicle 2 | score 3000 | price 17,000 | buttons: next back play", scene.Handle("yes"));
        Assert.Equal(3000, PlayerPrefs.GetInt("Totalscore"));
        Assert.Equal(1, PlayerPrefs.GetInt("car2"));
        // This scene is built without Open, so the saved file carries both the score and the
        // ownership into it.
        scene = new ShopScene();
        scene.Handle("next");
        Assert.Equal("vehicle 2 | score 3000 | buttons: next back play", scene.Handle("next"));
    }

    [Fact]
    public void NoAndOkReturnToTheMainCanvasWithNothingChanged()
    {
        ShopScene scene = Open(20000);
        scene.Handle("next");
        scene.Handle("buy");
        Assert.Equal("vehicle 1 | score 20000 | price 15,000 | buttons: next back buy", scene.Handle("no"));

        scene = Open(0);
        scene.Handle("next");
        scene.Handle("buy");
        Assert.Equal("vehicle 1 | score 0 | price 15,000 | buttons: next back buy", scene.Handle("ok"));
        Assert.Equal(0, PlayerPrefs.GetInt("car1"));
    }

    [Fact]
    public void AFinishedAdUnlocksTheVehicleForNothing()
    {
        ShopScene scene = Open(100);
        scene.Handle("next");
        scene.Handle("buy");
        // This result holds for the next Show only; after that Show answers Failed again, which
        // the following test relies on.
        Advertisement.nextResult = ShowResult.Finished;

        Assert.Equal("vehicle 1 | score 100 | price 15,000 | buttons: next back play", scene.Handle("video"));
        Assert.Equal(1, PlayerPrefs.GetInt("car1"));
        Assert.Equal(100, PlayerPrefs.GetInt("Totalscore"));
    }

    [Fact]
    public void AnAdNotFinishedLeavesTheVehicleLocked()
    {
        ShopScene scene = Open(0);
        scene.Handle("next");
        scene.Handle("buy");

        Assert.Equal("vehicle 1 | score 0 | price 15,000 | buttons: next back buy", scene.Handle("video"));
        Assert.Equal(0, PlayerPrefs.GetInt("car1"));
    }

    [Fact]
    public void PlayLoadsTheLevelWithTheShownVehicleAndEscapeTheMainMenu()
    {
        PlayerPrefs.SetInt("car3", 1);
        ShopScene scene = Open(0);
        for (int i = 0; i < 3; i++)
            scene.Handle("next");
        scene.Handle("play");
        Assert.Equal("MadLevel", Application.loadedLevelName);
        Assert.Equal(3, inappurchase.count);

        // The constructor sets loadedLevelName back to null, so the assert below sees only the
        // load caused by escape.
        scene = new ShopScene();
        scene.Handle("escape");
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }
}
