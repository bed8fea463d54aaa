using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void RestartCodeShowsOnlyTheSavedLevel()
    {
        Engine.Reset();
        var restart = new GameObject("Restart").AddComponent<RestartCode>();
        restart.AudioListener1 = new GameObject("Listener1");
        restart.AudioListener1.AddComponent<AudioListener>();
        restart.AudioListener2 = new GameObject("Listener2");
        restart.AudioListener2.AddComponent<AudioListener>().enabled = false;
        Engine.Wire(restart);
        PlayerPrefs.SetInt("Level", 3);

        Engine.Frame();

        Assert.True(restart.Lev3.activeSelf);
        Assert.False(restart.Lev1.activeSelf);
        Assert.False(restart.Lev20.activeSelf);
        Assert.False(restart.AudioListener1.GetComponent<AudioListener>().enabled);
        Assert.True(restart.AudioListener2.GetComponent<AudioListener>().enabled);
        Assert.Empty(Engine.Errors);
    }
}
