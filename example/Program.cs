// The start: plays the engine's part from a console. It builds each scene that the scripts load
// (objects, tags, components, the public Text fields) and binds each control to the script method
// that the control calls; it sets nothing that a script sets. It loads Splash, then reads one
// command a line until the end of input and prints the scene after each:
//   wait SECONDS | press CONTROL | type TEXT | slide CONTROL VALUE
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stands in for the engine. Register stores one builder per scene name in SceneHost.scenes, and
/// loading a scene runs that builder. Command turns each console line into frames or into a call
/// through controls. The controls table is the one piece of state that the builders, Command and
/// Show share.
/// </summary>
public static class Program
{
	/// <summary>The current scene's controls, each given the typed text, the value or nothing.</summary>
	public static Dictionary<string, Action<string>> controls = new Dictionary<string, Action<string>>();

	public static void Main()
	{
		// Start runs before the first Show, so the opening screen is already Splash.
		Start();
		Console.Write(Show());
		string line;
		// ReadLine gives null only at the end of input, which ends the loop; an empty line still
		// goes to Command.
		while ((line = Console.ReadLine()) != null)
		{
			Command(line);
			Console.Write(Show());
		}
	}

	public static void Start()
	{
		// Register must come first: it only stores the builders, and the load below needs the
		// Splash one to exist.
		Register();
		SceneHost.Event(() => Application.LoadLevel("Splash"));
	}

	public static void Command(string line)
	{
		// Splitting into at most two parts keeps the rest of the line whole, so slide Clue delay 8
		// gives slide and Clue delay 8.
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		// The last space in the rest, used only by press and slide to split off a trailing value.
		// In Clue delay 8 it is at index 10, so the control is Clue delay and the value is 8; it
		// is -1 when the rest is one word.
		int space = rest.LastIndexOf(' ');
		switch (words[0])
		{
			case "wait":
				// Frames of 0.1 s.
				for (int frame = (int)Math.Round(Number(rest) * 10); frame > 0; frame--)
				{
					SceneHost.Frame(0.1f);
				}
				break;
			case "type":
				// Everything after type goes to the answer control; type with nothing after it
				// sends an empty string, because Trim already removed the trailing spaces.
				Press("answer", rest);
				break;
			case "press":
			case "slide":
				// The whole rest is tried as a control name first, so names with spaces such as
				// Next clue or Set 30 questions work. Only otherwise is the last word split off as
				// the value, so press cell 1 gives cell and 1. A one-word rest that is not a
				// control is passed on with a null value, so Press can report it.
				if (controls.ContainsKey(rest) || space < 0)
				{
					Press(rest, null);
				}
				else
				{
					Press(rest.Substring(0, space), rest.Substring(space + 1));
				}
				break;
			default:
				// Also reached by an empty line, whose first word is the empty string.
				Console.WriteLine("Commands: wait SECONDS, press CONTROL, type TEXT, slide CONTROL VALUE");
				break;
		}
	}

	/// <summary>The scene, each Text as name [fontSize]: text, the grid as five rows, images, sliders and controls.</summary>
	public static string Show()
	{
		StringBuilder screen = new StringBuilder("== " + SceneHost.loadedLevel + " ==\n");
		foreach (GameObject gameObject in SceneHost.Objects())
		{
			Text text = gameObject.GetComponent<Text>();
			Image image = gameObject.GetComponent<Image>();
			Slider slider = gameObject.GetComponent<Slider>();
			GridLayoutGroup grid = gameObject.GetComponent<GridLayoutGroup>();
			// Only Text objects without a parent get a line of their own; the grid cells are
			// children of the grid and are printed below in its rows.
			if (text != null && gameObject.transform.parent == null)
			{
				screen.AppendLine(gameObject.name + " [" + text.fontSize + "]: " + text.text);
			}
			if (image != null)
			{
				screen.AppendLine(gameObject.name + ": " + (image.sprite == null ? "no sprite" : image.sprite.name));
			}
			if (slider != null)
			{
				screen.AppendLine(gameObject.name + " slider: " + slider.value);
			}
			if (grid != null)
			{
				for (int i = 0; i < grid.transform.childCount; i++)
				{
					// Each cell is padded to 17 characters and a line break follows every fifth,
					// so 25 cells make five rows. Every child of a grid must carry a Text for this
					// line to print it.
					screen.Append(grid.transform.GetChild(i).GetComponent<Text>().text.PadRight(17)).Append(i % 5 == 4 ? "\n" : "");
				}
				// Printed so that a layout result can be checked, such as 132 x 132 in the Grid
				// scene.
				screen.AppendLine("cell size: " + grid.cellSize.x + " x " + grid.cellSize.y);
			}
		}
		return screen.AppendLine("controls: " + string.Join(", ", controls.Keys)).ToString();
	}

	private static void Press(string control, string value)
	{
		// An unknown control only prints a message; no handler runs and no frame passes.
		if (!controls.ContainsKey(control))
		{
			Console.WriteLine("No control '" + control + "' here");
			return;
		}
		// After the handler, one frame of zero seconds lets the scene react before it is printed,
		// without moving game time on.
		SceneHost.Event(() => controls[control](value));
		SceneHost.Frame(0f);
	}

	private static float Number(string text)
	{
		// The invariant culture makes the dot the decimal separator whatever the machine's locale,
		// so 0.75 always parses the same way.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	private static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
	{
		// Each component gets a new object of its own, named and tagged as given; Untagged is used
		// when no tag is passed.
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		return gameObject.AddComponent<T>();
	}

	private static void Scene(string name, Action build)
	{
		// Nothing is built here. The builder is stored under the scene name and runs only when
		// that scene loads, after the controls of the previous scene are cleared.
		SceneHost.scenes[name] = () =>
		{
			controls.Clear();
			build();
		};
	}

	private static PauseGame Help()
	{
		// Shared by GridHelp and Help, which both get the help caption, the picture and a Next
		// control. The PauseGame is returned so GridHelp can call RestartGame on it before moving
		// on to Grid; Help ignores it.
		Add<Text>("help_text", "help_text");
		Add<Image>("help_image", "help_image");
		HelpHandler help = Add<HelpHandler>("HelpHandler");
		controls["Next"] = _ => help.NextFrame();
		return Add<PauseGame>("PauseGame");
	}

	private static void Status()
	{
		// Builds the clock and points display used by Grid and Question; the two Texts are named
		// time and points, the names Show prints them under.
		UpdateStatus status = Add<UpdateStatus>("UpdateStatus");
		status.timeLeft = Add<Text>("time");
		status.pointStats = Add<Text>("points");
		Add<TimeLeftSounds>("TimeLeftSounds");
		Add<QuestionTimer>("QuestionTimer");
	}

	private static void Back(string control, string level)
	{
		// The control name also names the LevelManager object, and pressing the control loads the
		// given level.
		LevelManager levels = Add<LevelManager>(control);
		controls[control] = _ => levels.LoadLevel(level);
	}

	public static void Register()
	{
		Scene("Splash", () => Add<SplashController>("SplashController"));
		Scene("Start", () =>
		{
			Add<PersistentData>("PersistentData");
			Add<GameController>("GameController");
			Add<GamePlaySettings>("GamePlaySettings");
			Add<ScoreManager>("ScoreManager");
			Add<TimeManager>("TimeManager");
			Add<Statistics>("Statistics");
			Add<GridData>("GridData");
			Add<Hi5Billing>("Hi5Billing");
			Add<ShowBackButton>("ShowBackButton");
			PlayButtonHandler play = Add<PlayButtonHandler>("Play");
			controls["Play"] = _ => play.ButtonPressed();
			Back("Help", "Help");
			Back("Settings", "Settings");
		});
		Scene("GridHelp", () =>
		{
			PauseGame pause = Help();
			// This Play differs from the Start menu's Play: it calls RestartGame before loading
			// Grid.
			LevelManager levels = Add<LevelManager>("Play");
			controls["Play"] = _ =>
			{
				pause.RestartGame();
				levels.LoadLevel("Grid");
			};
		});
		Scene("Help", () =>
		{
			Help();
			Back("Back", "Start");
		});
		Scene("Grid", () =>
		{
			AutoGridLayout layout = Add<AutoGridLayout>("grid");
			layout.m_IsColumn = true;
			// m_Column is not public, so it is set by reflection. With five columns, a 700-wide
			// panel and spacing 10, each cell comes to (700 - 4 * 10) / 5 = 132.
			typeof(AutoGridLayout).GetField("m_Column", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(layout, 5);
			layout.rectTransform.rect = new Rect(0, 0, 700, 700);
			layout.spacing = new Vector2(10, 10);
			DrawGrid grid = layout.gameObject.AddComponent<DrawGrid>();
			layout.gameObject.AddComponent<LevelManager>();
			for (int i = 1; i <= 25; i++)
			{
				// Twenty-five Texts, named cell 1 to cell 25, become children of the grid, which
				// is how Show finds them and prints them in rows.
				Add<Text>("cell " + i).transform.parent = layout.transform;
			}
			Status();
			// press cell 7 arrives here as 7 and calls CellPressed(6): typed cell numbers are
			// 1-based, the script's indexes 0-based. A value that is not a whole number makes
			// int.Parse throw.
			controls["cell"] = cell => grid.CellPressed(int.Parse(cell) - 1);
		});
		Scene("Question", () =>
		{
			Add<Text>("category", "question_category");
			Add<Image>("category image", "category_image");
			Add<Text>("clue", "TextClue");
			Add<Text>("anagram", "AnagramText");
			Add<CSVQuestionHandler>("CSVQuestionHandler");
			Add<ClueDisplayController>("ClueDisplayController");
			CheckTypedAnswer check = Add<CheckTypedAnswer>("CheckTypedAnswer");
			check.text = Add<Text>("verdict");
			NextClueButtonHandler next = Add<NextClueButtonHandler>("Next clue");
			ChangeQuestionButtonHandler change = Add<ChangeQuestionButtonHandler>("Change question");
			Status();
			Add<UpdateStats>("UpdateStats");
			Add<ComputeScore>("ComputeScore");
			Add<SwooshSound>("SwooshSound");
			// The type command always sends to this answer control, so typing has an effect only
			// in the Question scene.
			controls["answer"] = typed => check.AnswerTyped(typed);
			controls["Next clue"] = _ => next.ButtonPressed();
			controls["Change question"] = _ => change.ButtonPressed();
		});
		Scene("LevelComplete", () =>
		{
			Add<PauseGame>("PauseGame");
			Add<TimeDisplay>("TimeDisplay").text = Add<Text>("level");
			ContinueButtonHandler proceed = Add<ContinueButtonHandler>("Continue");
			controls["Continue"] = _ => proceed.ButtonPressed();
		});
		Scene("End", () =>
		{
			Add<CurrentScoreScript>("CurrentScoreScript").text = Add<Text>("score");
			Back("Menu", "Start");
		});
		Scene("TopUp", () =>
		{
			BuyButtonScript buy = Add<BuyButtonScript>("Buy");
			controls["Buy"] = _ => buy.ButtonPressed();
			Back("Back", "Start");
		});
		Scene("NoQuestionsLeft", () => Back("Back", "Start"));
		Scene("Settings", () =>
		{
			AnswerQuestionSlider points = Add<AnswerQuestionSlider>("AnswerQuestionSlider");
			points.text = Add<Text>("Answer points");
			AnswerTimeBonusSliderScript bonus = Add<AnswerTimeBonusSliderScript>("AnswerTimeBonusSliderScript");
			bonus.text = Add<Text>("Answer time bonus");
			ClueDelaySliderScript delay = Add<ClueDelaySliderScript>("ClueDelaySliderScript");
			delay.text = Add<Text>("Clue delay");
			StartingTimeSliderScript starting = Add<StartingTimeSliderScript>("StartingTimeSliderScript");
			starting.text = Add<Text>("Starting time");
			MusicVolumeScript music = Add<MusicVolumeScript>("MusicVolumeScript");
			music.text = Add<Text>("Music volume");
			Slider slider = Add<Slider>("Effects volume");
			// The effects script shares an object with its Slider. The control writes the slider
			// first and then hands slider.value on, so the printed slider and the script see the
			// same number.
			EffectsVolumeScript effects = slider.gameObject.AddComponent<EffectsVolumeScript>();
			ToggleAlwaysCorrect toggle = Add<ToggleAlwaysCorrect>("ToggleAlwaysCorrect");
			ResetScript scores = Add<ResetScript>("ResetScript");
			ResetStatsScript stats = Add<ResetStatsScript>("ResetStatsScript");
			Reset quiz = Add<Reset>("Reset");
			SetUsedFalse unused = Add<SetUsedFalse>("SetUsedFalse");
			CancelPurchase cancel = Add<CancelPurchase>("CancelPurchase");
			Add<Text>("questions left", "questions_left");
			QuestionTest test = Add<QuestionTest>("QuestionTest");
			Add<Text>("big font").gameObject.AddComponent<BigFont>();
			Add<Text>("medium font").gameObject.AddComponent<MediumFont>();
			Add<Text>("normal font").gameObject.AddComponent<NormalFont>();
			Add<Text>("small font").gameObject.AddComponent<SmallFont>();
			Add<UpdateFontSize>("UpdateFontSize").text = Add<Text>("regular font");
			// Each slide value goes through Number, so slide Clue delay 8 calls SetClueDelay(8f).
			// A slide without a value passes null, which float.Parse rejects with an exception.
			controls["Answer points"] = value => points.SetAnswerQuestionPts(Number(value));
			controls["Answer time bonus"] = value => bonus.SetAnswerTimeBonus(Number(value));
			controls["Clue delay"] = value => delay.SetClueDelay(Number(value));
			controls["Starting time"] = value => starting.SetStartingTime(Number(value));
			controls["Music volume"] = value => music.SetMusicVolume(Number(value));
			controls["Effects volume"] = value =>
			{
				slider.value = Number(value);
				effects.SetEffectsVolume(slider.value);
			};
			controls["Always correct"] = _ => toggle.Toggle();
			controls["Reset high scores"] = _ => scores.BlankHighScores();
			controls["Reset stats"] = _ => stats.BlankStats();
			controls["Reset quiz"] = _ => quiz.ResetQuiz();
			controls["Packs unused"] = _ => unused.Unused();
			controls["Cancel purchase"] = _ => cancel.Cancel();
			controls["Set 30 questions"] = _ => test.Set30Questions();
			controls["Reset questions"] = _ => test.ResetQuestions();
			for (int set = 1; set <= 3; set++)
			{
				// The copy gives each lambda its own number. The loop variable is a single
				// variable shared by all iterations, and it would be 4 by the time any Set button
				// is pressed.
				int number = set;
				controls["Set " + set] = _ => test.SetQuestionSet(number);
			}
			Back("Back", "Start");
		});
	}
}
