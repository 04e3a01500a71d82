using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CodeStage.AntiCheat.ObscuredTypes;
using HutongGames.PlayMaker;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a clean engine world with its own save folder and leaves nothing behind.
[Collection("Engine")]
public abstract class EngineTest : IDisposable
{
	protected readonly string dataPath;

	protected EngineTest()
	{
		dataPath = Path.Combine(Path.GetTempPath(), GetType().Name + "-" + Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dataPath);
		EngineLoop.Reset();
		Gem.Clean();
	}

	public virtual void Dispose()
	{
		EngineLoop.Reset();
		Gem.Clean();
		Environment.SetEnvironmentVariable("RANKING_SERVER", null);
		Environment.SetEnvironmentVariable("PLATFORM", null);
		if (Directory.Exists(dataPath))
			Directory.Delete(dataPath, true);
	}

	// Runs the action on an FSM owner the way the host does and checks that it finished.
	protected static T Run<T>(T action, GameObject on = null) where T : FsmStateAction
	{
		if (on == null)
			on = FsmOwner();
		Assert.True(ActionRunner.Run(action, on));
		return action;
	}

	// The owner the actions run on when a test names none.
	protected static GameObject FsmOwner()
	{
		return GameObject.Find("Fsm") ?? new GameObject("Fsm");
	}

	// The ranking server's stand-in on a free loopback port, with RANKING_SERVER pointing the game at it.
	protected static RankingServer StartServer()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Environment.SetEnvironmentVariable("RANKING_SERVER", "http://127.0.0.1:" + port);
		return new RankingServer(port);
	}

	protected static void RunToEnd(MonoBehaviour on, IEnumerator routine)
	{
		bool done = false;
		on.StartCoroutine(Then(on, routine, () => done = true));
		Assert.True(EngineLoop.RunUntil(() => done, 3000));
	}

	static IEnumerator Then(MonoBehaviour on, IEnumerator routine, Action end)
	{
		yield return on.StartCoroutine(routine);
		end();
	}

	// A save prepared by hand: entries are [item id, slots, state, [type, value], [enhance ids]].
	protected static void SaveInventory(string json)
	{
		ObscuredPrefs.SetString("inventory", json);
		Gem.Clean();
	}
}
