// One test a job, through the example's scenes and the stand-in's frames and taps.
using System;
using System.IO;
using System.Globalization;
using UnityEngine;
using Xunit;

// The stand-in's state is static like the engine's.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jogos {
	/// <summary>
	/// Holds everything the scene prints. xUnit builds a new instance for each test, so counts
	/// start from that test's output alone.
	/// </summary>
	StringWriter saida = new StringWriter();

	public Jogos(){
		Console.SetOut(saida);
	}

	/// <summary>
	/// Counts occurrences by splitting on the text: "som: a som: a" splits into three parts, giving
	/// 2.
	/// </summary>
	int Vezes(string texto){
		return saida.ToString().Split(texto).Length - 1;
	}

	/// <summary>
	/// Reads the number after "campo: " up to the next comma. For example, "giro: 36, fundo: 0"
	/// with "giro" gives 36.
	/// </summary>
	static float Valor(string linha, string campo){
		string resto = linha.Substring(linha.IndexOf(campo + ": ") + campo.Length + 2);
		return float.Parse(resto.Split(',')[0], CultureInfo.InvariantCulture);
	}

	[Fact]
	public void SplashCarregaOMenuDepoisDeTresSegundos(){
		Exemplo.Montar("Splash");
		// 3 seconds is 180 frames, and the menu must not be asked for yet. The 6 frames of the
		// next wait must then ask for it.
		Exemplo.Comando("espera 3");
		Assert.Null(Application.nivel);
		Exemplo.Comando("espera 0.1");
		Assert.Equal("MenuInicial", Application.nivel);
	}

	[Fact]
	public void ConfiguracoesLigadasAteUmZeroSerGuardado(){
		Exemplo.Montar("Splash");
		// "espera 0" still runs one frame and returns the status line.
		Assert.Equal("efeitos: True, musica: True, fps: 60", Exemplo.Comando("espera 0"));
		Exemplo.Comando("efeitos 0");
		// The second Montar builds a fresh scene, so the values below come from what was stored,
		// not from the objects of the first scene.
		Exemplo.Montar("Splash");
		Assert.False(ConfiguracoesSalvas.audioEfeitos);
		Assert.True(ConfiguracoesSalvas.audioMusica);
		Exemplo.Comando("efeitos 1");
		Exemplo.Montar("Splash");
		Assert.True(ConfiguracoesSalvas.audioEfeitos);
	}

	[Fact]
	public void CoresMudamBocaBlushEVestido(){
		Exemplo.Montar("Jogo");
		// Screen height is 500, so y 40 is turned into 460 from the bottom, which the stub's GUI
		// maps back to 40 from the top.
		Assert.StartsWith("boca: bocaRoxa,", Exemplo.Comando("toque 930 40"));
		Exemplo.Comando("toque 310 420");
		Exemplo.Comando("toque 930 170");
		Exemplo.Comando("toque 460 420");
		Assert.Contains("blush: (0, 0, 1), vestido: (0.5, 0, 0.5),", Exemplo.Comando("toque 930 40"));
		// Five taps, each playing the choice sound once.
		Assert.Equal(5, Vezes("som: somEscolha"));
	}

	[Fact]
	public void CabeloTrocaOModeloPorUmClone(){
		Exemplo.Montar("Jogo");
		Exemplo.Comando("toque 600 420");
		Assert.Equal(1, Vezes("som: TroqueMeuPenteado"));
		Assert.Contains("Player: model3(Clone),", Exemplo.Comando("toque 930 170"));
		Transform clone = GameObject.FindWithTag("Player").transform;
		Assert.Equal("Personagem", clone.parent.gameObject.name);
		Assert.Equal(new Vector3(0, -1, 2), clone.position);
		Assert.DoesNotContain(Motor.cena, g => g.name == "modelo");
	}

	[Fact]
	public void PausaCarregaOMenu(){
		Exemplo.Montar("Jogo");
		Exemplo.Comando("toque 50 30");
		Assert.Equal("Menu", Application.nivel);
	}

	[Fact]
	public void VozIniciaUmaVezEElogiaACadaDezEscolhas(){
		Exemplo.Montar("Jogo");
		Exemplo.Comando("espera 1");
		for(int i = 0; i < 9; i++){
			// y runs 40, 105, 170, 235, 300 and back to 40, so all nine taps land on the x 930
			// column without praise.
			Exemplo.Comando("toque 930 " + (40 + 65 * (i % 5)));
		}
		Assert.Equal(1, Vezes("som: iniciar"));
		Assert.Equal(0, Vezes("som: HuumFicouOtimo") + Vezes("som: agoraEstouLinda"));
		Exemplo.Comando("toque 930 40");
		Assert.Equal(1, Vezes("som: HuumFicouOtimo") + Vezes("som: agoraEstouLinda"));
	}

	[Fact]
	public void BotoesGiramOPersonagem(){
		Exemplo.Montar("Jogo");
		// One second is 60 frames, turning left to 36 degrees, about 0.6 a frame. Half a second to
		// the right takes it back to 18.
		Assert.Equal(36, Valor(Exemplo.Comando("segura esquerda 1"), "giro"), 1);
		Assert.Equal(18, Valor(Exemplo.Comando("segura direita 0.5"), "giro"), 1);
	}

	[Fact]
	public void FundoRolaComOTempo(){
		Exemplo.Montar("Jogo");
		float antes = Valor(Exemplo.Comando("espera 1"), "fundo");
		// The example sets velocidade to 0.1, so one second of frames adds about 0.1 to the
		// offset.
		Assert.Equal(0.1, Valor(Exemplo.Comando("espera 1"), "fundo") - antes, 2);
	}

	[Fact]
	public void SetasSomemNasPontasDaLista(){
		Exemplo.Montar("Rolagem");
		Assert.Equal("valor: 1, cima: False, baixo: True", Exemplo.Comando("espera 1"));
		// Each "baixo" lowers the value by 0.2. Five presses go from 1 to 0, and the arrow at each
		// end hides there.
		Assert.Equal("valor: 0.8, cima: True, baixo: True", Exemplo.Comando("baixo"));
		for(int i = 0; i < 3; i++){
			Exemplo.Comando("baixo");
		}
		Assert.Equal("valor: 0, cima: True, baixo: False", Exemplo.Comando("baixo"));
		for(int i = 0; i < 4; i++){
			Exemplo.Comando("cima");
		}
		Assert.Equal("valor: 1, cima: False, baixo: True", Exemplo.Comando("cima"));
	}
}
