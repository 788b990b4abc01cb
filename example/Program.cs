// Does Unity's part for the scene "Jogo".
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Runs the scene one frame per input line, where each line names the held keys. Cena does the
// engine's part: it calls the controllers' Start, Update and OnCollisionEnter2D, moves the ball
// and finds paddle and wall hits.
var cena = new Cena();
while (Console.ReadLine() is string linha)
{
    Console.WriteLine(cena.Quadro(linha));
}

public class Cena
{
    public BolaController bola;
    public RaqueteController[] raquetes;

    public string Quadro(string teclas)
    {
        // A load request is reported in one frame's output, then rebuilds ball and paddles at the
        // start of the next call, which clears it.
        if (bola == null || SceneManager.requestedScene != null)
        {
            bola = new BolaController { meuRB = new(), Boing = new(), transformCamera = new() };
            raquetes = new[] { new RaqueteController { player1 = true }, new RaqueteController() };
            bola.SendMessage("Start");
            foreach (var raquete in raquetes)
            {
                raquete.transformBola = bola.transform;
                raquete.transform.position.x = raquete.player1 ? -8f : 8f;
                raquete.SendMessage("Start");
            }
        }
        SceneManager.requestedScene = null;
        AudioSource.lastClip = null;
        // An empty line splits to one empty string, so no key counts as held.
        Input.heldKeys = teclas.Split(' ');
        Time.deltaTime = 0.1f;
        bola.SendMessage("Update");
        // These refs write straight into the ball's structs; copies would lose the move and the
        // bounces.
        ref Vector3 posicao = ref bola.transform.position;
        ref Vector2 velocidade = ref bola.meuRB.velocity;
        // Nothing else moves the ball, so a velocity of 5 gives 0.5 per frame.
        posicao.x += velocidade.x * Time.deltaTime;
        posicao.y += velocidade.y * Time.deltaTime;
        string saida = $"bola {posicao.x:0.0} {posicao.y:0.0} raquetes";
        foreach (var raquete in raquetes)
        {
            raquete.SendMessage("Update");
            Vector3 lugar = raquete.transform.position;
            saida += $" {lugar.y:0.0}";
            // For the paddle at x -8, a hit needs x between -8.5 and -7.5 and y within 1.5 of the
            // paddle.
            if (Math.Abs(posicao.x - lugar.x) < 0.5f && Math.Abs(posicao.y - lugar.y) < 1.5f)
            {
                velocidade.x = -velocidade.x;
                bola.SendMessage("OnCollisionEnter2D", new Collision2D());
            }
        }
        if (Math.Abs(posicao.y) > 4.5f)
        {
            velocidade.y = -velocidade.y;
            bola.SendMessage("OnCollisionEnter2D", new Collision2D());
        }
        return saida + (AudioSource.lastClip == null ? "" : " Boing") + (SceneManager.requestedScene == null ? "" : " Jogo");
    }
}
