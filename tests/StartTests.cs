/*
 * J1 start-up and version check.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void CurrentVersionGoesOnToTheLobby()
    {
        Play.Start();
        Play.Do("wait 2");
        Assert.Equal("DashBoard_Scene", Play.Scene);
    }
}
