/*
 * Moves a paddle only along y. Player1 uses W/S and the other paddle uses the arrow keys, or the
 * paddle eases toward the ball's height in automatic mode, with the result clamped between two
 * limits. Return turns the second paddle automatic, and an arrow key hands control back.
 */
using UnityEngine;

public class RaqueteController : MonoBehaviour
{
    public float velocidade = 5f;

    public float limitePostivo = 3.5f;
    public float limiteNegativo = -3.5f;
    public bool player1;
    public bool automatico;
    public Transform transformBola;
    Vector3 minhaPosicao;
    float meuY;


    // Start is called before the first frame update
    void Start()
    {
        minhaPosicao = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // The stored y is applied before this frame's input, so movement shows one frame late.
        // Since meuY starts at 0, the paddle snaps to y = 0 on the first frame.
        minhaPosicao.y = meuY;
        transform.position = minhaPosicao;

        // Scaling by deltaTime makes keyboard speed frame-rate independent, e.g. 5 units/s at 60
        // fps is about 0.083 per frame.
        float passo = velocidade * Time.deltaTime;

        if (automatico == false)
        {
            if (player1 == true)
            {
                if (Input.GetKey(KeyCode.W))
                {
                    meuY += passo;
                }

                if (Input.GetKey(KeyCode.S))
                {
                    meuY -= passo;
                }
            }
            else
            {
                if (Input.GetKey(KeyCode.Return))
                {
                    automatico = true;
                }
                if (Input.GetKey(KeyCode.UpArrow))
                {
                    meuY += passo;
                }

                if (Input.GetKey(KeyCode.DownArrow))
                {
                    meuY -= passo;
                }
            }
        }
        else
        {

            if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow))
            {
                 automatico = false;
            }


            // Each frame covers 2% of the remaining gap, e.g. a gap of 4 moves 0.08. This is per
            // frame, so tracking speed varies with frame rate.
            meuY = Mathf.Lerp(meuY, transformBola.position.y, 0.02f);
        }




        // Clamping after every movement keeps meuY within the limits, -3.5 to 3.5 by default, in
        // both manual and automatic mode.
        if (meuY < limiteNegativo)
        {
            meuY = limiteNegativo;
        }
        if (meuY > limitePostivo)
        {
            meuY = limitePostivo;
        }
 
    }
}
