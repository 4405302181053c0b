// The host's part, as Unity would play it: it builds the player's objects in code, runs the
// engine's loop and takes what the player does from standard input, one event a line:
//   a tag ("1".."49", "buraco1", "buraco2", "bomb", "Enemy" or any other word): the player touches
//   an object with that tag;  click X Y: a left click at that screen point;
//   wait S: the loop runs for S seconds;  euvenci, sairtorneio, restart: the button that calls it.
// Every other line runs one frame. After each line it prints what happened and the player's position.
using System;
using System.Globalization;
using UnityEngine;

var jogador = Cena.Montar().gameObject;
string linha;
while((linha = Console.ReadLine()) != null){
	var partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if(partes.Length == 0) continue;
	float segundos = Time.deltaTime;
	switch(partes[0]){
		case "click":
			Input.Click(Numero(partes[1]), Numero(partes[2]));
			break;
		case "wait":
			segundos = Numero(partes[1]);
			break;
		case "euvenci": case "sairtorneio": case "restart":
			jogador.SendMessage(partes[0]);
			break;
		default:
			Cena.Tocar(jogador, partes[0]);
			break;
	}
	Engine.Run(segundos);
	Console.WriteLine("> " + linha);
	foreach(var aconteceu in Engine.log) Console.WriteLine("  " + aconteceu);
	Engine.log.Clear();
	Console.WriteLine("  position " + jogador.transform.position);
}

static float Numero(string texto) => float.Parse(texto, CultureInfo.InvariantCulture);

/// <summary>
/// The player's objects, as the scene holds them, after the first frame has started them.
/// </summary>
public static class Cena {
	public static ger_player Montar(){
		var jogador = new GameObject("jogador");
		var player = jogador.AddComponent<ger_player>();
		player.eu = jogador.AddComponent<ClickToMove>();
		player.boneco_lugar = new GameObject("boneco_lugar");
		player.hero = new GameObject("hero");
		player.estrela = new GameObject("estrela");
		player.explosao = new GameObject("explosao");
		player.musica1 = new GameObject("musica1");
		player.over1 = new GameObject("over1");
		player.over1.SetActive(false);
		player.comer = new GameObject("comer").AddComponent<AudioSource>();
		Engine.Run(Time.deltaTime);
		Engine.log.Clear();
		return player;
	}

	/// <summary>
	/// The player touches a new object with that tag, as the physics engine reports it.
	/// </summary>
	public static GameObject Tocar(GameObject jogador, string tag){
		var outro = new GameObject(tag) { tag = tag };
		jogador.SendMessage("OnTriggerEnter", outro.AddComponent<Collider>());
		return outro;
	}
}
