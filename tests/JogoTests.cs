/*
 * Drives Cena frame by frame and checks its text: the serve delay, the reload past either side,
 * the hit sound, the paddle limits and the hand-over to a computer paddle.
 */
using UnityEngine;
using Xunit;

public class JogoTests
{
    Cena cena = new();

    string Quadros(int quantos, string teclas = "")
    {
        string saida = "";
        // Runs exactly quantos frames and keeps only the last output; zero gives an empty string.
        while (quantos-- > 0)
        {
            saida = cena.Quadro(teclas);
        }
        return saida;
    }

    [Fact]
    public void SacaDepoisDoDelay()
    {
        Assert.StartsWith("bola 0.0 0.0 ", Quadros(19));
        Assert.Matches("^bola -?0.5 -?0.5 ", Quadros(1));
    }

    [Theory]
    [InlineData(13f)]
    [InlineData(-13f)]
    public void ForaDoLimiteReinicia(float x)
    {
        Quadros(1);
        cena.bola.transform.position.x = x;
        Assert.EndsWith(" Jogo", Quadros(1));
    }

    [Fact]
    public void ColisaoTocaBoing()
    {
        Assert.EndsWith(" Boing", Quadros(29));
        Assert.Equal(default(Vector3), AudioSource.lastPosition);
    }

    [Theory]
    [InlineData("W", "S", " 3.5 0.0", " -3.5 0.0")]
    [InlineData("UpArrow", "DownArrow", " 0.0 3.5", " 0.0 -3.5")]
    public void RaqueteFicaNosLimites(string cima, string baixo, string noTopo, string noFundo)
    {
        // The last two numbers are the paddle heights, W/S paddle first; nine frames up, then
        // eighteen down, are expected to stop at 3.5 and -3.5.
        Assert.EndsWith(noTopo, Quadros(9, cima));
        Assert.EndsWith(noFundo, Quadros(18, baixo));
    }

    [Fact]
    public void ReturnPassaAoComputador()
    {
        Quadros(1, "Return");
        cena.bola.transform.position.y = 3f;
        Assert.EndsWith(" 0.1", Quadros(3));
        Quadros(1, "UpArrow");
        Assert.False(cena.raquetes[1].automatico);
    }
}
