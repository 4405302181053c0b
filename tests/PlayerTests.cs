/*
 * Tests check what the player object does when it touches tagged objects, when its buttons are
 * called and when the mouse is clicked. They read the results from PlayerPrefs, Engine.log,
 * Engine.objects and the player's own objects. Engine.Run moves time on in 0.02 s frames, so a
 * test can place a delayed effect between two points in time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the real ger_player and ClickToMove, as the example's scene joins them, through the
/// engine's stand-in. The engine's state is static, so every test starts from Engine.Reset(), and
/// the tests of this one class run one after another.
/// </summary>
public class PlayerTests {
	readonly ger_player player;

	public PlayerTests(){
		Engine.Reset();
		// Montar has already run one frame and cleared the log, so Assert.Empty sees only what the
		// test itself causes.
		player = Cena.Montar();
		// The spawn positions asserted below, (1.00, 0.00, 2.00), come from this point.
		player.boneco_lugar.transform.position = new Vector3(1, 0, 2);
	}

	GameObject Tocar(string tag){ return Cena.Tocar(player.gameObject, tag); }

	[Fact]
	public void Comida_conta_no_fim_do_quadro_no_seu_tipo(){
		PlayerPrefs.SetInt("food7", 4);
		var comida = Tocar("7");
		Assert.DoesNotContain(comida, Engine.objects);
		Assert.Contains("created estrela(Clone) at (1.00, 0.00, 2.00)", Engine.log);
		Assert.Contains("played comer", Engine.log);
		// The xp is saved when the object is touched, but the food7 count only rises from 4 to 5
		// after the next frame.
		Assert.Equal(0.0005f, PlayerPrefs.GetFloat("xp"));
		Engine.Run(Time.deltaTime);
		Assert.Equal(5, PlayerPrefs.GetInt("food7"));
		Tocar("8");
		Engine.Run(1.9f);
		// After 1.9 s the count for tag 8 is still not saved; by 2.1 s it is.
		Assert.Equal(0, player.alimento);
		Engine.Run(0.2f);
		Assert.Equal(5, PlayerPrefs.GetInt("food7"));
		Assert.Equal(1, PlayerPrefs.GetInt("food8"));
		Assert.Equal(1, player.alimento);
	}

	[Fact]
	public void Cada_comida_da_seu_xp_e_conta_no_seu_tipo(){
		Tocar("Untagged");
		Engine.Run(3);
		Assert.Empty(Engine.log);
		var sete = new[] { 9, 10, 19, 20, 29, 30, 39, 40, 49 };
		var nada = new[] { 3, 13, 23, 33, 43 };
		for(int n = 1; n <= 49; n++){
			float antes = PlayerPrefs.GetFloat("xp");
			Tocar(n.ToString());
			float esperado = sete.Contains(n) ? 0.0035f : nada.Contains(n) ? 0f : 0.0005f;
			// The xp values are floats, so the gain is compared to six decimal places.
			Assert.Equal(esperado, PlayerPrefs.GetFloat("xp") - antes, 6);
			Engine.Run(2.1f);
			Assert.Equal(1, PlayerPrefs.GetInt("food" + n));
		}
	}

	[Theory]
	[InlineData("buraco1")]
	[InlineData("buraco2")]
	public void Buraco_da_uma_moeda(string buraco){
		PlayerPrefs.SetInt("moeda", 10);
		Engine.Run(Time.deltaTime);
		Tocar(buraco);
		Assert.Equal(11, PlayerPrefs.GetInt("moeda"));
		Assert.Contains("scene load_vem", Engine.log);
	}

	[Theory]
	[InlineData("bomb", true)]
	[InlineData("Enemy", false)]
	public void Bomba_ou_inimigo_encerra(string tag, bool destruido){
		var outro = Tocar(tag);
		Assert.Equal(destruido, !Engine.objects.Contains(outro));
		Assert.Contains("created explosao(Clone) at (1.00, 0.00, 2.00)", Engine.log);
		Assert.False(player.eu.enabled);
		Assert.False(player.musica1.activeSelf);
		Assert.True(player.over1.activeSelf);
		Assert.Contains("scene load_perdeu", Engine.log);
		Assert.True(player.hero.activeSelf);
		Engine.Run(Time.deltaTime);
		Assert.False(player.hero.activeSelf);
	}

	[Fact]
	public void Vitoria_da_tres_moedas_e_volta_ao_menu(){
		PlayerPrefs.SetInt("moeda", 10);
		PlayerPrefs.SetInt("metajogo", 2);
		Engine.Run(Time.deltaTime);
		player.gameObject.SendMessage("euvenci");
		Assert.Equal(13, PlayerPrefs.GetInt("moeda"));
		Assert.Equal(0, PlayerPrefs.GetInt("metajogo"));
		Engine.Run(0.1f);
		// The menu scene loads after more than 0.1 s and no later than 0.3 s after the win.
		Assert.DoesNotContain("scene menu", Engine.log);
		Engine.Run(0.2f);
		Assert.Contains("scene menu", Engine.log);
	}

	[Fact]
	public void Sair_do_torneio_leva_aos_resultados_e_restart_a_nada(){
		player.gameObject.SendMessage("restart");
		Engine.Run(1);
		Assert.Empty(Engine.log);
		player.gameObject.SendMessage("sairtorneio");
		Engine.Run(0.1f);
		Assert.Empty(Engine.log);
		Engine.Run(0.2f);
		Assert.Equal(new[] { "scene resultados" }, Engine.log);
	}

	[Fact]
	public void Clique_move_o_jogador_ate_uma_bomba(){
		Input.Click(3, 4);
		Engine.Run(0.2f);
		// The click at (3, 4) hits the ground at (3, 0, 4), 5 units away. Ten frames at 0.1 units
		// each cover 1 unit, which gives (0.6, 0, 0.8).
		Assert.Equal("(0.60, 0.00, 0.80)", player.transform.position.ToString());
		Engine.Run(1);
		Assert.Equal("(3.00, 0.00, 4.00)", player.transform.position.ToString());
		Tocar("bomb");
		Input.Click(0, 0);
		// The bomb disabled ClickToMove, so Update no longer runs and this click does not move the
		// player.
		Engine.Run(1);
		Assert.Equal("(3.00, 0.00, 4.00)", player.transform.position.ToString());
	}
}
