/*
 * Buys colours and top rackets on the shop screen from set coin counts and checks what is spent
 * and what the save marks as bought. It also checks how the buttons then look, the fading no-money
 * warning and the switch between my shop and the other side's. A failed buy changes nothing in the
 * save and plays no success sound.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
    static ShopMyColour MyShop => Object.FindObjectOfType<ShopMyColour>();
    /// <summary>
    /// The alpha of a shop's no-money image is above 0.9 while shown and 0 or below once faded.
    /// </summary>
    static float Warning(string shop) => Screens.Get<Image>(shop + ".DontHaveMoney").color.a;

    [Fact]
    public void ColoursAreBoughtWithCoinsOrTopRacketsAndStayMarked()
    {
        Game.NewPlayer();
        Game.Saved(save => save.baseRacket = 17);
        Game.Menu.OpenScene(3);
        MyShop.ClickGreenButton();
        // The top racket bought with coins goes on black, so after 17 coins both counts end at 0
        // while one top racket is counted as ever bought. Only the three buys in my shop play its
        // success sound.
        MyShop.ClickTopRackets();
        MyShop.ClickBlackButton();
        Object.FindObjectOfType<ShopEnemyColour>().ClickDarkRedButton();
        Assert.Equal(0, Game.Save.baseRacket);
        Assert.Equal(0, Game.Save.topRacket);
        Assert.Equal(3, Game.Played("ShopMyColour.Succsess").Length);

        Game.Menu.OpenScene(0);
        // The screen is reopened so the marks below are the ones it shows on load.
        Game.Menu.OpenScene(3);
        Assert.Equal(1, Game.Save.absoluteTopRacket);
        Assert.Equal(new[] { 1, 1, 0 }, new[] { Game.Save.blockMyMassive[0], Game.Save.blockMyMassive[14], Game.Save.blockMyMassive[5] });
        Assert.Equal(1, Game.Save.blockEnemyMassive[5]);
        // Bought slots show the BuyDark sprite and can't be clicked again. Slot 5 stays open on my
        // side though bought on the other.
        Assert.Equal("ShopMyColour.BuyDark", Game.Sprite("ShopMyColour.ColorButtons[0]"));
        Assert.False(Screens.Get<Button>("ShopMyColour.ColorButtons[0]").interactable);
        Assert.False(Screens.Get<Button>("ShopEnemyColour.ColorButtons[5]").interactable);
        Assert.True(Screens.Get<Button>("ShopMyColour.ColorButtons[5]").interactable);
    }

    [Fact]
    public void TooLittleMoneyBuysNothingAndTheWarningFadesInAndOut()
    {
        Game.NewPlayer();
        Game.Saved(save => save.baseRacket = 4);
        Game.Menu.OpenScene(3);
        MyShop.ClickGreenButton();
        // Half a second in, the warning is fully shown. After 2.5 s more it has faded out, and the
        // next failed buy shows it again.
        Screens.Wait(0.5f);
        Assert.Equal(4, Game.Save.baseRacket);
        Assert.Equal(0, Game.Save.blockMyMassive[0]);
        Assert.True(Warning("ShopMyColour") > 0.9f);

        Screens.Wait(2.5f);
        Assert.True(Warning("ShopMyColour") <= 0f);
        MyShop.ClickWhiteButton();
        Screens.Wait(0.5f);
        Assert.True(Warning("ShopMyColour") > 0.9f);
        Assert.Equal(0, Game.Save.blockMyMassive[16]);

        Screens.Wait(2.5f);
        MyShop.ClickTopRackets();
        Screens.Wait(0.5f);
        Assert.Equal(0, Game.Save.topRacket);
        Assert.True(Warning("ShopMyColour") > 0.9f);
        Assert.Empty(Game.Played("ShopMyColour.Succsess"));
    }

    [Fact]
    public void NoMoreThanEightTopRacketsAreSold()
    {
        Game.NewPlayer();
        Game.Saved(save =>
        {
            save.baseRacket = 30;
            save.absoluteTopRacket = 7;
        });
        Game.Menu.OpenScene(3);
        // At one below the limit of eight, the first buy costs 10 coins and the second is refused
        // without a warning.
        MyShop.ClickTopRackets();
        MyShop.ClickTopRackets();
        Screens.Wait(0.5f);
        Assert.Equal(20, Game.Save.baseRacket);
        Assert.Equal(1, Game.Save.topRacket);
        Assert.Equal(8, Game.Save.absoluteTopRacket);
        Assert.Equal(0f, Warning("ShopMyColour"));
        // At eight, slot 23 shows BuyWhite and is disabled in both shops, while slot 22 stays
        // open.
        Assert.Equal("ShopMyColour.BuyWhite", Game.Sprite("ShopMyColour.ColorButtons[23]"));
        Assert.False(Screens.Get<Button>("ShopMyColour.ColorButtons[23]").interactable);
        Assert.True(Screens.Get<Button>("ShopMyColour.ColorButtons[22]").interactable);
        Object.FindObjectOfType<ShopEnemyColour>().ClickTopRackets();
        Assert.False(Screens.Get<Button>("ShopEnemyColour.ColorButtons[23]").interactable);
        Assert.True(Screens.Get<Button>("ShopEnemyColour.ColorButtons[22]").interactable);
    }

    [Fact]
    public void TheTabsShowOneShopAndMarkTheirButtons()
    {
        Game.NewPlayer();
        Game.Menu.OpenScene(3);
        Assert.True(GameObject.Find("GoMyEnemyShopButton.myShop").activeSelf);
        Assert.False(GameObject.Find("GoMyEnemyShopButton.enemyShop").activeSelf);

        // Switching tabs stores 2 in WhoIsShop, where a new player starts at 1.
        Object.FindObjectOfType<GoMyEnemyShopButton>().InputEnemyButton();
        Screens.Wait(0.02f);
        Assert.False(GameObject.Find("GoMyEnemyShopButton.myShop").activeSelf);
        Assert.True(GameObject.Find("GoMyEnemyShopButton.enemyShop").activeSelf);
        Assert.Equal("GoMyEnemyShopButton.deactiveMyShop", Game.Sprite("GoMyEnemyShopButton.myButton2"));
        Assert.Equal("GoMyEnemyShopButton.activeEnemyShop", Game.Sprite("GoMyEnemyShopButton.enemyButton2"));
        Assert.Equal(2, Game.Save.WhoIsShop);
    }

    [Fact]
    public void TheMoneyIsOnScreen()
    {
        Game.NewPlayer();
        Game.Saved(save =>
        {
            save.baseRacket = 12;
            save.topRacket = 2;
        });
        Game.Menu.OpenScene(3);
        // The money texts show the saved counts as plain numbers.
        Assert.Equal("12", Game.Text("TextMoney.baseRacket[0]"));
        Assert.Equal("2", Game.Text("TextMoney.topRacket[0]"));
    }
}
