/*
 * Checks that constructing a stat object overwrites its PlayerPrefs keys, that setters add to the
 * stored values, and that getters read them back.
 */
using UnityEngine;
using Xunit;

/// <summary>Gamemanager's nested stat classes over PlayerPrefs.</summary>
public class SavedStatsTests
{
    [Fact]
    public void ConstructorResetsItsKeysSetMethodsAddAndGetMethodsRead()
    {
        Engine.Reset();
        // The constructor must replace these preset 99s.
        PlayerPrefs.SetFloat("powsun", 99);
        PlayerPrefs.SetFloat("luongmauhoisun", 99);
        var sun = new Gamemanager.sun(0, 1, 40, 15);
        Assert.Equal((0f, 15f), (sun.getpowSun(), sun.getluonghoimauSun()));
        sun.setluonghomauSun(10);
        // Two adds: 15 + 10 + 10 = 35.
        sun.setluonghomauSun(10);
        Assert.Equal(35f, sun.getluonghoimauSun());
        Assert.Equal(15f, sun.luongmauhoisun);

        var info = new Gamemanager.InforUI(300, 150, 100, 50, 50, 50, 800, 800, 0, 150, 150);
        // 150 - 200 gives -50, which is stored unclamped.
        info.setTongsokimcuong(-200);
        Assert.Equal(-50f, PlayerPrefs.GetFloat("tongsokimcuong"));
        Assert.Equal(-50f, info.getTongsokimcuong());
    }
}
