/*
 * Handles the player object's 2D collisions by tag. An enemy either breaks the carried umbrella or
 * kills the player, while coins, umbrella pickups and lightning items are collected through
 * messages. Protection lasts only while paraguasIntegrado is active. On death the helper methods
 * run in order: dying and hit sprites, shadow removal, music stop, self destruction, spawner
 * destruction.
 */
using System;
using UnityEngine;
[System.Serializable]
public class puedeMorir : MonoBehaviour
{
    public GameObject spriteMorir;
    public GameObject spriteGolpe;
    public GameObject objetoSpawner;
    public AudioClip sonidoMuerte;
    public AudioClip sonidoPierdeParaguas;
    public GameObject paraguasIntegrado;
    public GameObject audioManager;
    public GameObject efectoParaguasRoto;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter2D(Collision2D col)
    {
        // An enemy hit spends the umbrella first; the player dies only when no umbrella is active.
        if (col.gameObject.CompareTag("Enemigo"))
        {
            if (paraguasIntegrado.active)
            {
                // Deactivating the umbrella is what removes protection, so the next enemy hit
                // takes the death branch.
                paraguasIntegrado.SetActive(false);
                UnityEngine.Object.Destroy(col.gameObject);
                this.crearEfectoParaguasRoto();
                AudioSource.PlayClipAtPoint(sonidoPierdeParaguas, Vector3.zero, 10);
            }
            else
            {
                // The sprites are spawned before Destroy so they can copy this object's position
                // and scale. Destroy is deferred to the end of the frame, so detenerSpawner below
                // still runs.
                this.crearSpriteMuriendo();
                this.crearSpriteGolpe();
                this.borrarSombra();
                this.detenerMusica();
                UnityEngine.Object.Destroy(this.gameObject);
                this.detenerSpawner();
            }
        }

        if (col.gameObject.CompareTag("coin"))
        {
            // The coin handles its own capture through onCapturar, and SendMessage expects a
            // receiver on the coin by default.
            col.gameObject.SendMessage("onCapturar");
        }

        if (col.gameObject.CompareTag("Paraguas"))
        {
            UnityEngine.Object.Destroy(col.gameObject);
            // The pickup is removed, and onCapturaParaguas goes to components on this object, not
            // to the pickup.
            this.SendMessage("onCapturaParaguas");
        }

        if (col.gameObject.CompareTag("itemRayo"))
        {
            UnityEngine.Object.Destroy(col.gameObject);
            this.SendMessage("onCapturaItemRayo");
        }
    }

    public virtual void crearEfectoParaguasRoto()
    {
        GameObject efecto = UnityEngine.Object.Instantiate(efectoParaguasRoto);
        efecto.transform.position = paraguasIntegrado.transform.position;
        // A negative x scale means this object is mirrored, so the effect is mirrored too. For
        // example, an effect x scale of 1 becomes -1.
        if (this.transform.localScale.x < 0)
        {
            Vector3 escala = efecto.transform.localScale;
            escala.x = -escala.x;
            efecto.transform.localScale = escala;
        }
    }

    public virtual void detenerMusica()
    {
        // The stop message is sent only while the audio manager object is active.
        if (audioManager.active)
        {
            audioManager.SendMessage("DetenerMusicasCompletamente");
        }
    }

    public virtual void borrarSombra()
    {
        // GameObject.Find matches the exact name among active objects only.
        GameObject objeto = GameObject.Find("Protagonista Sombra");
        UnityEngine.Object.Destroy(objeto);
    }

    public virtual void crearSpriteMuriendo()
    {
        AudioSource.PlayClipAtPoint(sonidoMuerte, Vector3.zero, 10);
        // Copying the local scale keeps the dying sprite the same size and facing as this object.
        GameObject objetoParaDestruir = UnityEngine.Object.Instantiate(spriteMorir);
        objetoParaDestruir.transform.position = this.transform.position;
        objetoParaDestruir.transform.localScale = this.transform.localScale;
    }

    public virtual void crearSpriteGolpe()
    {
        GameObject objetoGolpe = UnityEngine.Object.Instantiate(spriteGolpe);
        objetoGolpe.transform.position = this.transform.position;
    }

    public virtual void detenerSpawner()
    {
        // Destroying the whole spawner object stops its scripts from running.
        UnityEngine.Object.Destroy(objetoSpawner);
    }
}
