/*
 * Moves a 2D ball for a two-paddle game. After a countdown it launches the rigidbody diagonally in
 * one of four random directions. It reloads the "Jogo" scene once the ball passes either
 * horizontal limit, and plays a clip at the camera's position on every collision.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BolaController : MonoBehaviour
{
    public float velocidade = 5f;
    public float limiteHorizontal = 12f;
    public Rigidbody2D meuRB;
    public Transform transformCamera;
    public AudioClip Boing;
    bool jogoIniciado;
    Vector2 minhaVelocidade;

    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// Counted down every frame in Update. The launch fires once, on the first frame this reaches
    /// zero, because jogoIniciado blocks any repeat.
    /// </summary>
    public float delay = 2f;
    // Update is called once per frame
    void Update()
    {
        delay -= Time.deltaTime;
        if (delay <= 0 && jogoIniciado == false)
        {
            jogoIniciado = true;
            // The integer Range excludes its maximum, so this picks 0 to 3, one per diagonal. The
            // resulting speed is velocidade times √2, e.g. 5 gives about 7.07.
            int escolhaDaJogada = Random.Range(0, 4);
            if (escolhaDaJogada == 0)
            {
                minhaVelocidade.x = velocidade;
                minhaVelocidade.y = velocidade;
            }
            if (escolhaDaJogada == 1)
            {
                minhaVelocidade.x = -velocidade;
                minhaVelocidade.y = velocidade;
            }
            if (escolhaDaJogada == 2)
            {
                minhaVelocidade.x = velocidade;
                minhaVelocidade.y = -velocidade;
            }
            if (escolhaDaJogada == 3)
            {
                minhaVelocidade.x = -velocidade;
                minhaVelocidade.y = -velocidade;
            }
            meuRB.velocity = minhaVelocidade;
        }

        // Loading the scene again resets this object, including delay, so the next serve waits the
        // full countdown.
        if (transform.position.x > limiteHorizontal)
        {
            SceneManager.LoadScene("Jogo");
        }

        if (transform.position.x < -limiteHorizontal)
        {
            SceneManager.LoadScene("Jogo");
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        AudioSource.PlayClipAtPoint(Boing, transformCamera.position);
  
    }
}
