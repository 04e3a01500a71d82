// Tests of the back key's dialog stack, share and rate, achievements and sign-in, the gem list plates, the small
// UI parts (gold label, buttons, talk text) and the generic UI actions through the project's own code, then the
// rules they rest on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CodeStage.AntiCheat.ObscuredTypes;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test builds its own objects and save entries, drives the project's components or actions,
/// and asserts on the UI, the save, the sent events or the printed output.
/// </summary>
public class ServicesAndUiTests : EngineTest
{
	/// <summary>
	/// A default FsmOwnerDefault points at the FSM's owner, so each action built with it works on
	/// the object the runner is given.
	/// </summary>
	static FsmOwnerDefault Owner() { return new FsmOwnerDefault(); }

	/// <summary>
	/// IsNone marks an optional float as not given; actions that check it leave that value alone,
	/// as the edge test in RectSizeEdgesAndPivot relies on.
	/// </summary>
	static FsmFloat None() { return new FsmFloat { IsNone = true }; }

	/// <summary>
	/// Children keep the order they are made in, and PlateText and the plate assertions index them
	/// by that order.
	/// </summary>
	static GameObject Child(GameObject parent, string name)
	{
		GameObject c = new GameObject(name);
		// worldPositionStays is false, so the child takes its local pose under the parent instead
		// of keeping its world pose.
		c.transform.SetParent(parent.transform, false);
		return c;
	}

	// What the stand-ins of the native plug-ins were handed: they print it.
	static string Printed(Action run)
	{
		// Console.Out is process-wide, so the old writer is kept here and put back below.
		TextWriter old = Console.Out;
		StringWriter sw = new StringWriter();
		Console.SetOut(sw);
		try {
			run();
		} finally {
			// The restore is in finally, so a run that throws does not leave later output going
			// into this buffer.
			Console.SetOut(old);
		}
		return sw.ToString();
	}

	// A result saved by a run, as PushResultButton leaves it for sharing.
	static void SaveLastResult()
	{
		// The share tests expect these values back: the three personalities go to
		// GetPersonalityText, the score shows as "1234P", the league as "Gold League" and the high
		// rank as "RANK7" (or "7位" in Japanese).
		ObscuredPrefs.SetString("view_data", "{\"personalities\":[40,10,5],\"ranks\":[1,3],\"score\":1234}");
		ObscuredPrefs.SetString("league", "gold");
		ObscuredPrefs.SetInt("high_rank", 7);
	}

	static AudioManager MakeAudio(params string[] clips)
	{
		GameObject go = new GameObject("Audio");
		// A component added to an inactive object gets no Awake until the object is activated, so
		// the clip list is filled before the AudioManager first runs.
		go.SetActive(false);
		AudioManager audio = go.AddComponent<AudioManager>();
		// Clips are loaded by resource name; a name that does not resolve leaves a null entry in
		// the list.
		audio.SEList = clips.Select(n => Resources.Load<AudioClip>(n)).ToList();
		go.SetActive(true);
		return audio;
	}

	// A shop plate laid out as InfiniteScrollItemShop.UpdatePlate reads it.
	static GameObject MakePlate(GameObject parent = null)
	{
		// The layout is Body (child 0) holding Name, Icon, Stat/Text and Slot0 to Slot2 each with
		// a Text (children 0 to 5), then Equiped (child 1) and New (child 2).
		GameObject go = new GameObject("Plate");
		if (parent != null)
			go.transform.SetParent(parent.transform, false);
		// The FSM receives the INVENTORY_ID variable that the plate update writes.
		go.AddComponent<PlayMakerFSM>();
		GameObject body = Child(go, "Body");
		Child(body, "Name").AddComponent<Text>();
		Child(body, "Icon").AddComponent<Image>();
		Child(Child(body, "Stat"), "Text").AddComponent<Text>();
		for (int i = 0; i < 3; i++)
			Child(Child(body, "Slot" + i), "Text").AddComponent<Text>();
		Child(go, "Equiped");
		Child(go, "New");
		return go;
	}

	/// <summary>
	/// The walk starts at Body, so path (0) reads Name, (2, 0) reads Stat/Text and (3, 0) reads
	/// Slot0/Text; a bad index or a missing Text throws.
	/// </summary>
	static string PlateText(GameObject plate, params int[] path)
	{
		Transform t = plate.transform.GetChild(0);
		foreach (int i in path)
			t = t.GetChild(i);
		return t.GetComponent<Text>().text;
	}

	// ---- one test per job

	[Fact]
	public void BackKeyClosesTheTopDialogElseOpensTheQuitDialogOnTitle()
	{
		// Two pushes leave two dialogs on the stack, the second one on top.
		Host.Boot();
		Host.RunAction("PushDialog");
		Host.RunAction("PushDialog");
		// This is the live list, so it reflects the pushes and pops that follow.
		List<GameObject> stack = SingletonMonoBehaviour<GlobalManager>.Instance.stackDialogs;

		// The back key is read on Android only; the loop keeps portrait on every player.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// Before PLATFORM is set no event goes out, yet the orientation set just above still ends
		// up Portrait.
		Assert.Equal("KeyCode.Escape\n  events: \n", Host.PressKey("KeyCode.Escape"));
		Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);

		Environment.SetEnvironmentVariable("PLATFORM", "Android");
		// Only the top entry (index 1, pushed last) gets CLOSE_EVENT; the dialog under it gets
		// nothing.
		Assert.Equal("KeyCode.Escape\n  events: CLOSE_EVENT to PushDialog\n", Host.PressKey("KeyCode.Escape"));
		Assert.Equal(new[] { "CLOSE_EVENT" }, stack[1].GetComponent<PlayMakerFSM>().SentEvents);
		Assert.Empty(stack[0].GetComponent<PlayMakerFSM>().SentEvents);

		// With both dialogs popped and the stack empty, the next Escape opens the quit dialog
		// instead, which prints its check line.
		Host.RunAction("PopDialog");
		Host.RunAction("PopDialog");
		Assert.Contains("[MobileNativeDialog] Check: ", Printed(() => Host.PressKey("KeyCode.Escape")));
	}

	[Fact]
	public void ShareTextIsBuiltFromTheSavedResultAndRateFromTheMessages()
	{
		GameData.SetLanguage(SystemLanguage.English);
		SaveLastResult();
		GlobalManager global = SingletonMonoBehaviour<GlobalManager>.Instance;

		// The image name is joined onto persistentDataPath, as the "image:" part of the expected
		// text shows.
		string shared = Printed(() => global.Share("image.png"));
		MNDialogResult? choice = null;
		string rate = Printed(() => global.Rate(r => choice = r));

		// The English layout is the personality text, the rank line, the score, league with rank,
		// the game tag, the play link and the hashtag, in that order.
		Assert.Contains("share: <" + NpcManager.GetPersonalityText(40, 10, 5) + ">\n[G  ][F\u2212]\n1234P\nGold League RANK7\n[SLASH HERO]\n"
			+ "PLAY -> http://play.example/slashhero\n#SLASH_HERO | url:  | image: " + Application.persistentDataPath + "/image.png", shared);
		Assert.Contains("Rate this game: If you enjoy the game, please leave a review. (market://details?id=com.example.app", rate);
		// The rate callback is not called during Rate, so no answer is recorded.
		Assert.Null(choice);
	}

	[Fact]
	public void ShareButtonCapturesTheScreenThenSharesItWithASound()
	{
		GameData.SetLanguage(SystemLanguage.English);
		SaveLastResult();
		AudioManager audio = MakeAudio("common_button");
		GameObject button = new GameObject("ShareButton");

		bool finished = false;
		// nowCapture makes the action write capture.png first and then share that file; finished
		// is true only if the action completed within the run.
		string shared = Printed(() => finished = ActionRunner.Run(new PushShareButton { nowCapture = true }, button));

		Assert.True(finished);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "capture.png")));
		Assert.Contains("1234P", shared);
		Assert.Contains("image: " + Application.persistentDataPath + "/capture.png", shared);
		// The button sound is played through the AudioManager built above, so its clip must be the
		// one loaded there.
		Assert.Contains(audio.GetComponents<AudioSource>(), s => s.isPlaying && s.clip.name == "common_button");
	}

	[Fact]
	public void RefusedSignInIsLoggedAndARefusedAchievementIsSentAgain()
	{
		// Sign-in and both reports run inside one capture, so the log holds all their lines in
		// order.
		string log = Printed(() => {
			SocialManager.Auth();
			AchievementManager.ChangeName();
			AchievementManager.ChangeName();
		});

		Assert.Contains("Failed to authenticate", log);
		Assert.Contains("アチーブメント報告は失敗しました", log);
		// A refused report leaves its sent flag at 0, which is why the second ChangeName sends
		// again.
		Assert.Equal(0, ObscuredPrefs.GetInt("achievement_YOUR_ACHIEVEMENT_ID_NAMECHANGE"));
		// Split on a marker that occurs twice gives three parts, so two sends show as 3 - 1 = 2.
		Assert.Equal(2, log.Split("YOUR_ACHIEVEMENT_ID_NAMECHANGE を送信").Length - 1);
	}

	[Fact]
	public void GemPlateShowsNameStatSlotsAndClearsTheNewBadge()
	{
		GameData.SetLanguage(SystemLanguage.English);
		// One gem at inventory index 0, which the plate update reads by that index.
		SaveInventory("[[1,2,2,[1,150],[3]]]");
		GameObject plate = MakePlate();

		// inventoryID 0 selects the single saved gem.
		Assert.True(ActionRunner.Run(new UpdateGemPlate { gameObject = Owner(), inventoryID = 0 }, plate));

		// The index is stored on the plate's FSM so later plate events can tell which gem it
		// shows.
		Assert.Equal(0, plate.GetComponent<PlayMakerFSM>().FsmVariables.GetFsmInt("INVENTORY_ID").Value);
		Assert.Equal("Heal I", PlateText(plate, 0));
		// Prefix, ability value, suffix (the table's prefix loses its trailing space to the row's Trim).
		Assert.Equal("Heals HP (150% HEAL).", PlateText(plate, 2, 0));
		// The first slot shows its stat, the second the empty text, and the third slot (Body child
		// 5) is hidden.
		Assert.Equal("attack force: 3% UP", PlateText(plate, 3, 0));
		Assert.Equal("Empty slot", PlateText(plate, 4, 0));
		Assert.False(plate.transform.GetChild(0).GetChild(5).gameObject.activeSelf);
		Assert.Equal("gem_heal_1", plate.transform.GetChild(0).GetChild(1).GetComponent<Image>().sprite.name);
		// Equiped is hidden and New is shown for this gem.
		Assert.False(plate.transform.GetChild(1).gameObject.activeSelf);
		Assert.True(plate.transform.GetChild(2).gameObject.activeSelf);
		// After Clean the gem at index 0 reports NONE, so its new badge no longer applies.
		Gem.Clean();
		Assert.Equal(Gem.State.NONE, Gem.GetGemDataState(0));
	}

	[Fact]
	public void GoldLabelMyDataButtonAndGoldButtonFollowTheSave()
	{
		// The step below lets TextGold, ButtonMyData and SetupButtonEnable read the save; with
		// high_rank 3 the My Data button, made non-interactable, ends up interactable.
		ObscuredPrefs.SetInt("high_rank", 3);
		GameData.AddGold(50);
		GameObject label = new GameObject("Gold");
		Text goldText = label.AddComponent<Text>();
		label.AddComponent<TextGold>();
		GameObject myData = new GameObject("MyData");
		Button myDataButton = myData.AddComponent<Button>();
		myDataButton.interactable = false;
		myData.AddComponent<ButtonMyData>();
		GameObject buy = new GameObject("Buy");
		Button buyButton = buy.AddComponent<Button>();
		Text price = Child(buy, "Price").AddComponent<Text>();
		price.color = Color.red;
		SetupButtonEnable enable = buy.AddComponent<SetupButtonEnable>();
		// The price is 100, so 50 gold is not enough and 50 + 70 = 120 is.
		enable.useGold = 100;

		EngineLoop.Step();
		Assert.Equal("50G", goldText.text);
		Assert.True(myDataButton.interactable);
		Assert.False(buyButton.interactable);
		// While disabled, the price text takes the button's disabled colour.
		Assert.Equal(buyButton.colors.disabledColor, price.color);

		GameData.AddGold(70);
		EngineLoop.Step();
		Assert.Equal("120G", goldText.text);
		Assert.True(buyButton.interactable);
		// Once affordable, the price text gets back the red it had before.
		Assert.Equal(Color.red, price.color);
	}

	[Fact]
	public void TalkTypesEachPageThenRemovesItselfAndSendsTheEndEvent()
	{
		GameObject window = new GameObject("Talk");
		Text text = window.AddComponent<Text>();
		// The '@' ends a page, so this talk has two pages; only the last one, "Bye", is left
		// showing, and the line break after the mark is not kept.
		CallTalkEvent talk = new CallTalkEvent {
			gameObject = Owner(), cursorObject = new FsmGameObject(), str = "Hello@\nBye", eventEnd = new FsmEvent("TALK_END"),
		};

		// The run adds a TalkEvent to the window, types every page and finishes.
		Assert.True(ActionRunner.Run(talk, window));

		Assert.Equal("Bye", text.text);
		Assert.Equal(new[] { "TALK_END" }, window.GetComponent<PlayMakerFSM>().SentEvents);
		// The Unity null check shows the TalkEvent component has been removed after sending
		// TALK_END.
		Assert.True(window.GetComponent<TalkEvent>() == null);
	}

	// ---- the generic UI actions: one test per action family

	[Fact]
	public void TextIsSetAndReadBack()
	{
		GameObject go = new GameObject("Label");
		go.AddComponent<Text>();
		FsmString read = new FsmString();

		// SetText and GetText act on the same Text, so the value read back is the one written.
		Assert.True(ActionRunner.Run(new SetText { gameObject = Owner(), setVar = "Stage 3" }, go));
		Assert.True(ActionRunner.Run(new GetText { gameObject = Owner(), storeResult = read }, go));

		Assert.Equal("Stage 3", read.Value);
	}

	[Fact]
	public void TextMaterialIsSetFromAVariableAndClearedByAPathWithoutOne()
	{
		GameObject go = new GameObject("Label");
		Text text = go.AddComponent<Text>();
		// Loaded with a type, so a Material comes back.
		Material outline = Resources.Load<Material>("Materials/Outline");

		Assert.True(ActionRunner.Run(new SetTextMaterialDirect { gameObject = Owner(), material = outline }, go));
		Assert.Same(outline, text.material);
		// The untyped load finds no Material here (art comes back as a texture), so the text gets none.
		Assert.True(ActionRunner.Run(new SetTextMaterial { gameObject = Owner(), path = "Materials/Glow" }, go));
		Assert.Null(text.material);
	}

	[Fact]
	public void SliderAndScrollbarValuesAreSetAndRead()
	{
		GameObject slider = new GameObject("Slider");
		// Slider values clamp to the range, so the max is raised to 10 to let 7.5 through; the
		// scrollbar's 0 to 1 range already takes 0.25.
		slider.AddComponent<Slider>().maxValue = 10f;
		GameObject bar = new GameObject("Bar");
		bar.AddComponent<Scrollbar>();
		FsmFloat sliderRead = new FsmFloat();
		FsmVar barRead = new FsmVar { NamedVar = new FsmFloat() };

		Assert.True(ActionRunner.Run(new SetSliderValue { gameObject = Owner(), setVal = 7.5f }, slider));
		Assert.True(ActionRunner.Run(new GetSliderValue { gameObject = Owner(), storeResult = new FsmVar { NamedVar = sliderRead } }, slider));
		Assert.True(ActionRunner.Run(new SetScrollBarValue { gameObject = Owner(), value = 0.25f }, bar));
		Assert.True(ActionRunner.Run(new GetScrollBarValue { gameObject = Owner(), storeResult = barRead }, bar));

		Assert.Equal(7.5f, sliderRead.Value);
		Assert.Equal(0.25f, barRead.Value);
	}

	[Fact]
	public void RectSizeEdgesAndPivot()
	{
		// Passing RectTransform in the constructor makes the object a UI rect from the start; its
		// pivot and anchors default to the centre.
		GameObject go = new GameObject("Panel", typeof(RectTransform));
		RectTransform rt = go.GetComponent<RectTransform>();
		FsmFloat width = new FsmFloat(), height = new FsmFloat();

		Assert.True(ActionRunner.Run(new SetRectTransformWidth { gameObject = Owner(), setVar = 200f }, go));
		Assert.True(ActionRunner.Run(new SetRectTransformHeight { gameObject = Owner(), setVar = 80f }, go));
		Assert.True(ActionRunner.Run(new GetRectTransformWidth { gameObject = Owner(), storeResult = width }, go));
		Assert.True(ActionRunner.Run(new GetRectTransformHeight { gameObject = Owner(), storeResult = height }, go));
		Assert.Equal((200f, 80f), (width.Value, height.Value));

		// Pivot from the centre to the corner: the rect stays where it was.
		Assert.True(ActionRunner.Run(new RectTransformChangePivot { gameObject = Owner(), pivot = Vector2.zero }, go));
		// Moving the pivot from (0.5, 0.5) to (0, 0) shifts the position by half the size, -(200,
		// 80) / 2 = (-100, -40), so the rect keeps its place on screen.
		Assert.Equal(new Vector3(-100f, -40f, 0f), rt.localPosition);
		Assert.Equal(new Vector2(-100f, -40f), rt.offsetMin);

		// Only the edges given move; None keeps the others.
		Assert.True(ActionRunner.Run(new RectTransformSetRect { gameObject = Owner(), Left = -90f, Right = None(), Top = 50f, Bottom = None() }, go));
		Assert.Equal(new Vector2(-90f, -40f), rt.offsetMin);
		Assert.Equal(new Vector2(100f, 50f), rt.offsetMax);
	}

	[Fact]
	public void TextColourFadesOverTimeAndImageColourAtOnceWithChildren()
	{
		GameObject label = new GameObject("Label");
		Text text = label.AddComponent<Text>();
		// Alpha is None, so only red, green and blue are faded.
		UpdateTextColor fade = new UpdateTextColor {
			target = label, r = 1f, g = 0f, b = 0f, a = None(), time = 0.5f, useEstimatedTime = false, recursive = false,
			finishEvent = new FsmEvent("FADED"),
		};
		float start = Time.time;

		Assert.True(ActionRunner.Run(fade, label));
		Assert.Equal(Color.red, text.color);
		// The run steps frames until the 0.5 second fade ends, so about half a second of game time
		// passes.
		Assert.InRange(Time.time - start, 0.49f, 0.55f);
		Assert.Equal(new[] { "FADED" }, label.GetComponent<PlayMakerFSM>().SentEvents);

		GameObject icon = new GameObject("Icon");
		Image image = icon.AddComponent<Image>();
		GameObject hidden = Child(icon, "Hidden");
		Image hiddenImage = hidden.AddComponent<Image>();
		hidden.SetActive(false);
		// time 0 applies the colour at once, and recursive reaches children even when they are
		// inactive.
		UpdateImageColor tint = new UpdateImageColor {
			target = icon, r = 0f, g = 0f, b = 0f, a = 0.5f, time = 0f, useEstimatedTime = false, recursive = true,
		};

		Assert.True(ActionRunner.Run(tint, icon));
		Assert.Equal(new Color(0f, 0f, 0f, 0.5f), image.color);
		Assert.Equal(new Color(0f, 0f, 0f, 0.5f), hiddenImage.color);
	}

	[Fact]
	public void ImageSpriteComesFromAPathOrATexture()
	{
		GameObject go = new GameObject("Icon");
		Image image = go.AddComponent<Image>();

		// The path loads a texture and a sprite is made from it with pivot (0, 0).
		Assert.True(ActionRunner.Run(new ChangeImage { gameObject = Owner(), path = "Textures/Mission_1" }, go));
		Assert.Equal("Mission_1", image.sprite.name);
		Assert.Equal(Vector2.zero, image.sprite.pivot);

		Texture2D tex = new Texture2D(64, 32);
		// The direct form wraps the given texture, so the sprite covers the whole 64 x 32 texture.
		Assert.True(ActionRunner.Run(new ChangeImageDirect { gameObject = Owner(), tex = tex }, go));
		Assert.Same(tex, image.sprite.texture);
		Assert.Equal(new Rect(0, 0, 64, 32), image.sprite.rect);
	}

	[Fact]
	public void MaterialColourPingPongsBackAndTweensCanBeCancelled()
	{
		GameObject go = new GameObject("Crystal");
		Renderer renderer = go.AddComponent<MeshRenderer>();
		// The colour starts at blue, goes to white and comes back, so a finished tween leaves
		// blue.
		UpdateMaterialColor flash = new UpdateMaterialColor {
			gameObject = Owner(), useStartColor = true, startColor = Color.blue, targetColor = Color.white, time = 0.1f,
		};

		Assert.True(ActionRunner.Run(flash, go));
		Assert.True(LeanTween.isTweening(go));
		// Fifteen frames are enough for the 0.1 second tween to finish.
		EngineLoop.RunFrames(15);
		Assert.False(LeanTween.isTweening(go));
		Assert.Equal(Color.blue, renderer.material.color);

		Assert.True(ActionRunner.Run(flash, go));
		// Cancelling right after a new start stops the tween on the object straight away.
		Assert.True(ActionRunner.Run(new LeanTweenCancelObject { gameObject = Owner() }, go));
		Assert.False(LeanTween.isTweening(go));
	}

	[Fact]
	public void LineRendererGetsItsVertexCountAndPoints()
	{
		GameObject go = new GameObject("Line");
		LineRenderer line = go.AddComponent<LineRenderer>();

		// The count is set first, so index 2 exists when the point is written.
		Assert.True(ActionRunner.Run(new SetLineRenderPositionsSize { go = go, size = 3 }, go));
		Assert.True(ActionRunner.Run(new SetLineRenderPosition { go = go, index = 2, vec = new Vector3(1, 2, 3) }, go));

		Assert.Equal(3, line.positionCount);
		Assert.Equal(new Vector3(1, 2, 3), line.GetPosition(2));
	}

	[Fact]
	public void AnimatorPlaysTheNamedState()
	{
		GameObject go = new GameObject("Fairy");
		Animator animator = go.AddComponent<Animator>();

		// The key is passed on as the state name unchanged.
		Assert.True(ActionRunner.Run(new AnimatorPlay { gameObject = Owner(), key = "Happy" }, go));

		Assert.Equal("Happy", animator.playedState);
	}

	[Fact]
	public void ButtonInteractableAndGuiEnabledAreSet()
	{
		GameObject go = new GameObject("Button");
		Button button = go.AddComponent<Button>();

		Assert.True(ActionRunner.Run(new ButtonSetInteractable { gameObject = Owner(), setValue = false }, go));
		Assert.False(button.interactable);

		// SetGuiEnabled never finishes: it holds the flag while its state is active.
		Assert.False(ActionRunner.Run(new SetGuiEnabled { enabled = false }, go, 3));
		Assert.False(GUI.enabled);
		// GUI.enabled is global, so it is put back for the tests that follow.
		GUI.enabled = true;
	}

	[Fact]
	public void ActiveCheckStoresTheStateAndSendsItsEvent()
	{
		GameObject target = new GameObject("Target");
		GameObject child = Child(target, "Child");
		// Hiding the parent leaves the child's own activeSelf true.
		target.SetActive(false);
		GameObject fsm = new GameObject("Fsm");
		FsmBool active = new FsmBool();
		FsmEvent on = new FsmEvent("ON"), off = new FsmEvent("OFF");

		// It reads activeSelf: a child of a hidden parent counts as active.
		ActionRunner.Run(new IsGameObjectActive { go = child, isActive = active, eventSuccess = on, eventFailed = off }, fsm);
		Assert.True(active.Value);
		ActionRunner.Run(new IsGameObjectActive { go = target, isActive = active, eventSuccess = on, eventFailed = off }, fsm);

		Assert.False(active.Value);
		Assert.Equal(new[] { "ON", "OFF" }, fsm.GetComponent<PlayMakerFSM>().SentEvents);
	}

	[Fact]
	public void RotateAroundAPointOnceOrEveryFrame()
	{
		GameObject go = new GameObject("Blade");
		go.transform.position = new Vector3(1, 0, 0);

		// Turning (1, 0, 0) by 90 degrees about the up axis at the origin gives (0, 0, -1).
		Assert.True(ActionRunner.Run(new RotateAround { gameObject = Owner(), point = Vector3.zero, axis = Vector3.up, angle = 90f }, go));
		Vector3 p = go.transform.position;
		// Positions are rounded to 4 places because the float rotation leaves tiny errors.
		Assert.Equal((0f, 0f, -1f), ((float)Math.Round(p.x, 4), (float)Math.Round(p.y, 4), (float)Math.Round(p.z, 4)));

		// Every frame: the angle is per frame (here on enter and one frame), until the state is left.
		Assert.False(ActionRunner.Run(new RotateAround { gameObject = Owner(), point = Vector3.zero, axis = Vector3.up, angle = 90f, everyFrame = true }, go, 1));
		p = go.transform.position;
		Assert.Equal((0f, 0f, 1f), ((float)Math.Round(p.x, 4), (float)Math.Round(p.y, 4), (float)Math.Round(p.z, 4)));
	}

	[Fact]
	public void ChartTakesTheValuesAndRedrawsACornerEach()
	{
		GameObject go = new GameObject("Chart");
		Chart chart = go.AddComponent<Chart>();
		// Each float converts to an FsmFloat here, one per chart corner.
		FsmFloat[] verts = { 1f, 0.5f, 0.8f, 0.2f, 1f };

		Assert.True(ActionRunner.Run(new SetChart { gameObject = Owner(), verts = verts }, go));
		// Changing a source variable after the run does not change the chart, so the values were
		// taken over as numbers.
		verts[0].Value = 0f;

		Assert.Equal(new[] { 1f, 0.5f, 0.8f, 0.2f, 1f }, chart.verts);
		// Five corners with three vertices each give 15.
		Assert.Equal(5 * 3, chart.vertices.Count);
	}

	// ---- rules and error paths

	[Fact]
	public void AsyncCopyOfAUiObjectKeepsItsPlaceAndChildren()
	{
		GameObject source = new GameObject("Window", typeof(RectTransform));
		source.GetComponent<RectTransform>().anchoredPosition = new Vector2(30, -40);
		Child(source, "A");
		Child(source, "B");
		Transform parent = new GameObject("Root").transform;
		bool done = false;

		// The copy is made over later frames, and the callback marks when it is placed under
		// parent.
		InstantiateAsyncManager.InstantiateAsync(source, parent, () => done = true);

		// RunUntil steps at most 10 frames and is true once done is set.
		Assert.True(EngineLoop.RunUntil(() => done, 10));
		RectTransform copy = parent.GetChild(0).GetComponent<RectTransform>();
		Assert.Equal(new Vector2(30, -40), copy.anchoredPosition);
		Assert.Equal(2, copy.childCount);
	}

	[Fact]
	public void PushingAnOpenDialogAgainDoesNotStackItAndPopOnEmptyIsHarmless()
	{
		GameObject dialog = new GameObject("Dialog");
		List<GameObject> stack = SingletonMonoBehaviour<GlobalManager>.Instance.stackDialogs;

		// The second push of the same open dialog does not add a second entry.
		ActionRunner.Run(new PushDialog { gameObject = Owner() }, dialog);
		ActionRunner.Run(new PushDialog { gameObject = Owner() }, dialog);
		Assert.Single(stack);

		// The second pop runs on an empty stack and still finishes without error.
		Assert.True(ActionRunner.Run(new PopDialog(), dialog));
		Assert.True(ActionRunner.Run(new PopDialog(), dialog));
		Assert.Empty(stack);
	}

	[Fact]
	public void QuitDialogQuitsOnYesOnly()
	{
		GlobalManager global = SingletonMonoBehaviour<GlobalManager>.Instance;
		// The native dialog's answer comes back through this handler (the stand-in makes no choice).
		MethodInfo onClose = typeof(GlobalManager).GetMethod("OnDialogClose", BindingFlags.Instance | BindingFlags.NonPublic);

		onClose.Invoke(global, new object[] { MNDialogResult.NO });
		Assert.False(Application.quitRequested);
		onClose.Invoke(global, new object[] { MNDialogResult.YES });
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void JapaneseShareTextUsesTheJapaneseLayout()
	{
		GameData.SetLanguage(SystemLanguage.Japanese);
		SaveLastResult();

		string shared = Printed(() => SingletonMonoBehaviour<GlobalManager>.Instance.Share("image.png"));

		// The Japanese layout wraps the personality in 『』 and writes the rank after the league as
		// "7位".
		Assert.Contains("share: 評価『" + NpcManager.GetPersonalityText(40, 10, 5) + "』\n[G  ][F\u2212]\n1234P\nGold League7位\n", shared);
		Assert.Contains("#一閃勇者 | url: ", shared);
	}

	[Fact]
	public void SkillGetReportsEveryThresholdReachedAndSkipsTheOnesAlreadySent()
	{
		// The count starts at 49, so one more skill reaches 50; the first threshold's flag is
		// already set.
		ObscuredPrefs.SetInt("skill_get_num", 49);
		ObscuredPrefs.SetInt("achievement_YOUR_ACHIEVEMENT_ID_SKILLGET1", 1);

		// SkillGet adds one to the count and reports each threshold at or below it whose flag is
		// not set: 10 and 50 here, neither 1 (already sent) nor 100 (not reached).
		string log = Printed(AchievementManager.SkillGet);

		Assert.Equal(50, ObscuredPrefs.GetInt("skill_get_num"));
		Assert.DoesNotContain("YOUR_ACHIEVEMENT_ID_SKILLGET1 を送信", log);
		Assert.Contains("YOUR_ACHIEVEMENT_ID_SKILLGET10 を送信", log);
		Assert.Contains("YOUR_ACHIEVEMENT_ID_SKILLGET50 を送信", log);
		Assert.DoesNotContain("YOUR_ACHIEVEMENT_ID_SKILLGET100", log);
	}

	[Fact]
	public void AreaWithoutAnAchievementThrowsBeforeSendingAnything()
	{
		// Area 11 has no achievement entry, so the lookup throws KeyNotFoundException.
		Assert.Throws<KeyNotFoundException>(() => AchievementManager.AreaClear(11));
	}

	[Fact]
	public void ListRowDrawsTheGemAtItsPositionInTheFilteredList()
	{
		GameData.SetLanguage(SystemLanguage.English);
		// Three gems; the filter splits them into equipped and not equipped lists, and each row
		// shows the gem at its position in the filtered list.
		SaveInventory("[[2,0,1,[1,170],[]],[1,0,0,[1,120],[]],[3,1,0,[1,230],[]]]");
		GameObject list = new GameObject("List");
		GemItemFillter filter = list.AddComponent<GemItemFillter>();
		filter.type = GemItemFillter.ListType.NOT_EQUIPED;
		// The row is made under the object that carries the filter.
		GameObject row = MakePlate(list);
		InfiniteScrollItemShop item = row.AddComponent<InfiniteScrollItemShop>();
		// One step lets the filter and the row component run their start-up before UpdateItem is
		// called.
		EngineLoop.Step();

		// With NOT_EQUIPED the filtered ids are [1, 2], so position 1 maps to inventory id 2.
		item.UpdateItem(1);
		Assert.Equal(new[] { 1, 2 }, filter.ids);
		Assert.Equal(2, row.GetComponent<PlayMakerFSM>().FsmVariables.GetFsmInt("INVENTORY_ID").Value);
		Assert.Equal("Heal III", PlateText(row, 0));
		Assert.False(row.transform.GetChild(1).gameObject.activeSelf);

		// A position past the filtered list leaves the row as it was.
		item.UpdateItem(2);
		Assert.Equal("Heal III", PlateText(row, 0));

		filter.type = GemItemFillter.ListType.EQUIPED;
		// Flash rebuilds the filtered ids after the type change; position 0 then shows the
		// equipped gem with its Equiped badge on.
		filter.Flash();
		item.UpdateItem(0);
		Assert.Equal("Heal II", PlateText(row, 0));
		Assert.True(row.transform.GetChild(1).gameObject.activeSelf);
	}

	[Fact]
	public void TalkWithACursorKeepsTagsClosedAndWaitsForAKeyPerPage()
	{
		GameObject window = new GameObject("Talk");
		Text text = window.AddComponent<Text>();
		GameObject cursor = new GameObject("Cursor");
		int ended = 0;
		TalkEvent talk = window.AddComponent<TalkEvent>();

		// Three pages split at '@'; the first page's tags are closed around each partial text, so
		// the first letter shows as "<b>a</b>".
		talk.Talk("<b>ab</b>@cdef@gh", window, cursor, () => ended++);
		Assert.Equal("<b>a</b>", text.text);
		// The cursor stays hidden while a page is typed and is shown once the page is complete.
		Assert.False(cursor.activeSelf);
		Assert.True(EngineLoop.RunUntil(() => cursor.activeSelf, 60));
		Assert.Equal("<b>ab</b>", text.text);
		EngineLoop.RunFrames(30);
		// A finished page stays as it is until a key is pressed.
		Assert.Equal("<b>ab</b>", text.text);

		Input.Press(KeyCode.Space);
		EngineLoop.Step();
		Assert.Equal("c", text.text);
		// A key while typing shows the whole page at once.
		Input.Press(KeyCode.Space);
		EngineLoop.Step();
		// A key while typing shows the whole page at once.
		Assert.Equal("cdef", text.text);
		// A key while the page's last wait runs goes to the next page, and only that page is typed.
		Input.Press(KeyCode.Space);
		EngineLoop.Step();
		Assert.True(EngineLoop.RunUntil(() => cursor.activeSelf, 60));
		Assert.Equal("gh", text.text);
		// The end callback is not called until the last page is passed.
		Assert.Equal(0, ended);

		Input.Press(KeyCode.Space);
		EngineLoop.Step();
		// The key on the last page calls the end callback once and hides the cursor.
		Assert.Equal(1, ended);
		Assert.False(cursor.activeSelf);
	}

	[Theory]
	[InlineData("SetText")]
	[InlineData("GetSliderValue")]
	[InlineData("SetScrollBarValue")]
	[InlineData("ButtonSetInteractable")]
	public void UiActionOnAnObjectWithoutItsComponentWarnsAndFinishes(string name)
	{
		GameObject bare = new GameObject("Bare");
		// Each action needs a UI component that the bare object lacks.
		FsmStateAction action = name switch {
			"SetText" => new SetText { gameObject = Owner(), setVar = "x" },
			"GetSliderValue" => new GetSliderValue { gameObject = Owner(), storeResult = new FsmVar() },
			"SetScrollBarValue" => new SetScrollBarValue { gameObject = Owner(), value = 0.5f },
			_ => new ButtonSetInteractable { gameObject = Owner(), setValue = false },
		};

		bool finished = false;
		string log = Printed(() => finished = ActionRunner.Run(action, bare));

		// A missing component logs a warning naming the action and the object, and the action
		// still finishes.
		Assert.True(finished);
		Assert.Contains("Warning: " + name + ": InvokeMethod: Bare missing", log);
	}
}
