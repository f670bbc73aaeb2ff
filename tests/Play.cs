/*
 * Test harness: each test starts the game from a fresh engine, the scenes built by the start's
 * roster, against a fresh server stand-in in this process, and drives it with the start's own
 * commands (call, type, wait), as a player at the example would.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Example;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    static HttpListener server;
    static int port;

    // A fresh game in the named scene; without a server the game's URLs reach a closed port; blocked:
    // an account the server reports blocked.
    public static void Start(string scene = "01_Loading_Scene", bool serverUp = true, string blocked = null)
    {
        if (port == 0)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        if (server != null) server.Close();
        ServerStandIn.Service.AppVersion = "2.4";
        ServerStandIn.Service.BlockedEmails.Clear();
        if (blocked != null) ServerStandIn.Service.BlockedEmails.Add(blocked);
        ServerStandIn.Service.PaymentPaid = false;
        server = serverUp ? ServerStandIn.Service.Start(port) : null;
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + (serverUp ? port : 9));
        UnityEngine.Purchasing.StoreController.PayForTests = false;
        Engine.Reset();
        Engine.SceneRoster = Roster.Build;
        SceneManager.LoadScene(scene);
        Engine.Run(1f);
    }

    // Runs the start's command lines; fails on an answer that reports a mistake.
    public static void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            string answer = Program.Execute(line);
            Assert.True(answer == null || answer.StartsWith("= "), line + " -> " + answer);
        }
    }

    public static GameObject Find(string name)
    {
        return Program.Find(name);
    }

    public static string Text(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    public static string Scene
    {
        get { return SceneManager.GetActiveScene().name; }
    }
}
