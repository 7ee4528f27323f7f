// The scenes that the scripts load, built in code from the game's own scripts and wired as their
// public fields ask, since the engine's scene files are not part of the project.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static readonly string[] names = { "mainmenu", "selectlevel", "garage", "level1", "level1_1", "level1_2",
		"level2", "level2_1", "level2_2", "level3", "level3_1", "level3_2", "Gameover" };

	/// <summary>
	/// Engine.Load calls this with the scene already cleared; each GameObject made here joins
	/// Engine.scene from its constructor. Any other name, such as level1_2 or level2_1, builds a
	/// race, and names starting with level3 get the second set of scripts.
	/// </summary>
	public static void Build(string name)
	{
		if (name == "mainmenu")
			MainMenu();
		else if (name == "selectlevel")
			SelectLevel();
		else if (name == "garage")
			Garage();
		else if (name == "Gameover")
			Wire(Obj("buttonscript"), typeof(buttonscript), ("t1", Obj("total", typeof(Text))));
		else
			Race(name.StartsWith("level3"));
	}

	static void MainMenu()
	{
		GameObject menu = Obj("menu", typeof(load));
		// Each object goes to the field of that name; when the field's type is not GameObject,
		// Wire passes the object's component of that type instead. loadingimage starts hidden.
		Wire(menu, typeof(menu), ("audio", Obj("listener", typeof(AudioListener))), ("soundon", Obj("soundon")),
			("soundoff", Obj("soundoff")), ("playercamera", Obj("menucamera", typeof(Camera), typeof(AudioListener))),
			("loadingimage", Hide(Obj("loadingimage"))), ("clicksound", Obj("click", typeof(AudioSource))),
			("policecarobject", Obj("policecar")), ("banner", Obj("banner", typeof(AdmobVNTIS))));
	}

	static void SelectLevel()
	{
		GameObject screen = Hide(Obj("loadingscreen"));
		GameObject[] images = { Hide(Obj("loading1")), Hide(Obj("loading2")), Hide(Obj("loading3")) };
		Wire(screen, typeof(loading), ("image1", images[0]), ("image2", images[1]), ("image3", images[2]));
		var wiring = new List<(string, object)> { ("loading1", images[0]), ("loading2", images[1]), ("loading3", images[2]),
			("loadingscreen", screen), ("music", Obj("music", typeof(AudioSource))), ("click", Obj("click", typeof(AudioSource))) };
		// Buttons level2 to level9 start not interactable, and lock i and levelname i pair with
		// button level(i+1): at i = 1, lock1 and levelname1 go with level2.
		for (int i = 1; i <= 8; i++)
		{
			GameObject button = Obj("level" + (i + 1), typeof(Selectable));
			button.GetComponent<Selectable>().interactable = false;
			wiring.Add(("level" + (i + 1), button));
			wiring.Add(("lock" + i, Obj("lock" + i)));
			wiring.Add(("levelname" + i, Obj("levelname" + i)));
		}
		Wire(Obj("selectlevel"), typeof(selectlevel), wiring.ToArray());
	}

	static void Garage()
	{
		var wiring = new List<(string, object)>();
		for (int i = 1; i <= 6; i++)
		{
			GameObject position = Obj("position" + i);
			// Positions sit at x = 4, 8, ... 24, one distinct x each, so a car's position can be
			// matched by x alone.
			position.transform.position = new Vector3(4 * i, 0, 0);
			wiring.Add(("position" + i, position));
			wiring.Add(("car" + i, Obj("car" + i)));
		}
		Wire(Obj("swap"), typeof(swap), wiring.ToArray());
		// Swaping1 is added with no fields set.
		Obj("Swaping1", typeof(Swaping1));
		Wire(Obj("buttonscript"), typeof(buttonscript), ("t1", Obj("cash", typeof(Text))));
	}

	/// <summary>A race: Player, script and othercars/enemycar2, or on level3 scenes player2, script2 and othercars2.</summary>
	static void Race(bool second)
	{
		GameObject target = Obj("target");
		GameObject camera = Obj("playercamera", typeof(Camera), typeof(AudioListener));
		GameObject car = Obj("playercar", typeof(Collider));
		// Carcollider and Cashcollider react only to an object with this tag.
		car.tag = "playercar";
		// Ten units in front of the target at the origin, which the player's script and the
		// traffic cars are given as targetCube.
		car.transform.position = new Vector3(0, 0, -10);
		Wire(car, second ? typeof(player2) : typeof(Player), ("targetCube", target), ("playercamera", camera),
			("score", Obj("score", typeof(Text))), ("explosion", Hide(Obj("explosion"))),
			("explosionsound", Obj("explosionsound", typeof(AudioSource))), ("racesound", Obj("racesound", typeof(AudioSource))));
		Wire(Obj("script"), second ? typeof(script2) : typeof(script), ("mycam", camera), ("panel", Hide(Obj("panel"))),
			("click", Obj("click", typeof(AudioSource))), ("slowspeed", Obj("slowspeed", typeof(AudioSource))),
			("highspeed", Obj("highspeed", typeof(AudioSource))), ("normalspeed", Obj("normalspeed", typeof(AudioSource))),
			("soundon", Obj("soundon")), ("soundoff", Hide(Obj("soundoff"))),
			("interstitial", Obj("interstitial", typeof(AdmobVNTIS_Interstitial))));
		// The scoring trigger, placed on the far side of the target at z = 10.
		Obj("point", typeof(pointcollider), typeof(Collider)).transform.position = new Vector3(0, 0, 10);
		GameObject traffic = Obj("traffic", typeof(Carcollider), typeof(Collider));
		traffic.transform.position = new Vector3(10, 0, 0);
		// Traffic moves at 60 and the enemy at 45; on level3 scenes both use othercars2.
		Wire(traffic, second ? typeof(othercars2) : typeof(othercars), ("targetCube", target), ("speed", 60f));
		GameObject enemy = Obj("enemy", typeof(Carcollider), typeof(Collider));
		enemy.transform.position = new Vector3(-12, 0, 0);
		Wire(enemy, second ? typeof(othercars2) : typeof(enemycar2), ("targetCube", target), ("speed", 45f));
		// Range(2, 14) gives car2 to car15, each with Carcollider and a Collider.
		Wire(Obj("cardisplay"), typeof(cardisplay), Enumerable.Range(2, 14)
			.Select(i => ("car" + i, (object)Obj("car" + i, typeof(Carcollider), typeof(Collider)))).ToArray());

		// Wire sets p to the prefab itself, and Engine.Instantiate rewrites a field holding the
		// source object to the copy, so each clone's p points to that clone.
		GameObject moneycar = Prefab("moneycar", typeof(Rigidbody), typeof(Collider), typeof(AudioSource));
		moneycar.tag = "moneycar";
		Wire(moneycar, typeof(carrun2), ("speed", 8f), ("p", moneycar));
		Wire(Obj("carRun"), typeof(carRun), ("car", moneycar), ("carpostion", Obj("carspawn")));
		// One cash prefab serves both drop points, and each drop point has its own spawn spot.
		GameObject cash = Prefab("cash", typeof(Cashcollider), typeof(Rigidbody), typeof(Collider));
		Wire(Obj("moneydrop", typeof(Collider)), typeof(moneydropcollider), ("money", cash), ("moneypostion", Obj("cashspot")));
		Wire(Obj("moneydrop2", typeof(Collider)), typeof(moneycolliderdrop2), ("money", cash), ("moneypostion", Obj("cashspot2")));
	}

	/// <summary>
	/// The constructor has already added a Transform, so these components come after it.
	/// </summary>
	static GameObject Obj(string name, params Type[] components)
	{
		GameObject g = new GameObject(name);
		foreach (Type type in components)
			g.AddComponent(type);
		return g;
	}

	/// <summary>An object kept out of the scene, for Instantiate to copy.</summary>
	static GameObject Prefab(string name, params Type[] components)
	{
		GameObject g = Obj(name, components);
		// Out of the scene, the prefab is not found by Engine.Find and gets no Awake, Start or
		// Update; only its copies do.
		Engine.scene.Remove(g);
		return g;
	}

	static GameObject Hide(GameObject g)
	{
		// During a build Engine.Print is silent, so hiding objects here prints nothing.
		g.SetActive(false);
		return g;
	}

	/// <summary>Adds a script and sets its public fields by name; an object given for a component field hands on its component of that type.</summary>
	static void Wire(GameObject g, Type script, params (string field, object value)[] wiring)
	{
		// The script is added after the object's existing components. Each field name must be a
		// public field of the script, or GetField returns null. A GameObject given for a field of
		// any other type passes that object's first component assignable to the field type, or
		// null if it has none. Other values, such as the float speeds, are set unchanged.
		Component c = g.AddComponent(script);
		foreach (var (field, value) in wiring)
		{
			FieldInfo f = script.GetField(field);
			f.SetValue(c, value is GameObject o && f.FieldType != typeof(GameObject) ? o.GetComponent(f.FieldType) : value);
		}
	}
}
